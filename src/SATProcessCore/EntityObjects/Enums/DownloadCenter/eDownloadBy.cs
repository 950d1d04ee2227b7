namespace SATProcessCore.EntityObjects.Enums.DownloadCenter
{
    /// <summary>
    /// Criterio de descarga de un documento programado (campo CriterioDescarga/MetodoDescarga de su plantilla).
    /// </summary>
    public enum eDownloadBy
    {
        RangoFechas = 0,
        UUIDs = 1
    }
}
