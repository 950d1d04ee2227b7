namespace SATProcessCore.EntityObjects
{
    /// <summary>
    /// Configuración general de un proyecto (su base eBook): los directorios donde se descargan sus comprobantes.
    /// </summary>
    public class CLS_GeneralConfig_Info
    {
        #region Properties

        public string FolderFacturasEmitidas { get; set; }
        public string FolderFacturasRecibidas { get; set; }
        public string DownloadZipPath { get; set; }

        #endregion
    }
}
