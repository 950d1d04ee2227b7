namespace LORVAVEX.MINETRA.CoreFoundation.CHK_NET.EntityObjects
{
    /// <summary>
    /// Un proyecto dado de alta en el sistema: su nombre, su clave y el servidor, usuario y base de su libro eBook.
    /// </summary>
    public class CLS_ProjectInfo
    {
        #region Properties

        public int Id { get; set; }
        public string ConfigurationName { get; set; }
        public string ProjectKey { get; set; }
        /// <summary>
        /// EbookServer, EbookUser, EbookPassword and EbookDatabase together build the project's
        /// connection string when it is registered with SATProcessWS.
        /// </summary>
        public string EbookServer { get; set; }
        public string EbookUser { get; set; }
        public string EbookPassword { get; set; }
        public string EbookDatabase { get; set; }

        #endregion
    }
}
