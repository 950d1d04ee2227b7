namespace SATProcessCore.Properties
{
    /// <summary>
    /// Textos del módulo SATProcessCore.
    /// </summary>
    public static class Resources
    {
        /// <summary>Nombre del archivo de configuración del servicio (el que lee CLS_Configuration_BAL).</summary>
        public static string ConfigMonitorSatFileName => "SATProcessService.xml";
    }
}
