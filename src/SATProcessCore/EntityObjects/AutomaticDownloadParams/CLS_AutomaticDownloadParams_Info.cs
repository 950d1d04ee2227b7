namespace SATProcessCore.EntityObjects.AutomaticDownloadParams
{
    /// <summary>
    /// Los parámetros de la descarga automática (tabla AutomaticDownloadParams de la base central, o SATProcessWS).
    /// </summary>
    public class CLS_AutomaticDownloadParams_Info : IAutomaticDownloadParamsInfo
    {
        #region Properties

        public int LimiteCfdi { get; set; }
        public int LimiteSolicitud { get; set; }
        public int TotalDivisiones { get; set; }

        #endregion
    }
}
