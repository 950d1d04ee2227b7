namespace SATProcessCore.EntityObjects.Management
{
    /// <summary>
    /// Configuración de la instalación: si es la central y, si no lo es, la conexión a la central.
    /// </summary>
    public class ProjectConfig
    {
        public bool IsCentral { get; set; }
        public bool Monitored { get; set; }
        public bool HasSatProcess { get; set; }
        public string CentralConnectionString { get; set; }
        public string Version { get; set; }
    }
}
