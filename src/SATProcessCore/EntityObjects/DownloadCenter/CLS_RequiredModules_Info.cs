namespace SATProcessCore.EntityObjects.DownloadCenter
{
    /// <summary>
    /// Un módulo con el que se puede descargar un tipo de documento (basta con que uno esté vigente).
    /// </summary>
    public class CLS_RequiredModules_Info
    {
        #region Properties

        public string DocumentKey { get; set; }
        public string ModuleName { get; set; }

        #endregion
    }
}
