namespace SATProcessCore.EntityObjects.Configuration.Service
{
    /// <summary>
    /// La configuración del servicio SATProcess (su archivo de configuración).
    /// </summary>
    public class CLS_Configuration_Info
    {
    }
}
