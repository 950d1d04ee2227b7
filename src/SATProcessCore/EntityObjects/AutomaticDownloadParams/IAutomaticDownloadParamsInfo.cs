namespace SATProcessCore.EntityObjects.AutomaticDownloadParams
{
    /// <summary>
    /// Los parámetros de la descarga automática que asigna SATProcessWS: CFDIs por día, vencimiento de una solicitud
    /// (horas) y en cuántas partes se divide una solicitud.
    /// </summary>
    public interface IAutomaticDownloadParamsInfo
    {
        int LimiteCfdi { get; }
        int LimiteSolicitud { get; }
        int TotalDivisiones { get; }
    }
}
