namespace SATProcessCore.EntityObjects.DownloadCenter
{
    /// <summary>
    /// Un tipo de documento que el servicio sabe descargar (tabla DocumentTypes).
    /// </summary>
    public class CLS_DocumentType_Info
    {
        #region Properties

        public string DocumentKey { get; set; }
        public string Name { get; set; }

        #endregion
    }
}
