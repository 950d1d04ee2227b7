namespace SATProcessCore.EntityObjects.AutomaticDownloadParams
{
    /// <summary>
    /// Los parámetros de la descarga automática: LimiteCfdi es el total de UUIDs que se pueden descargar al día del portal del SAT.
    /// </summary>
    public class CLS_AutomaticDownloadParams_Info
    {
        public int Id { get; set; }
        public int LimiteCfdi { get; set; }
    }
}
