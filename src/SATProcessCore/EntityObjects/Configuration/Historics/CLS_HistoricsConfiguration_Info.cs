using System.Collections.Generic;

namespace SATProcessCore.EntityObjects.Configuration.Historics
{
    /// <summary>
    /// Configuración del proceso histórico (base central). Sin configuración guardada se entrega la de omisión
    /// (IsDefaultConfiguration), inactiva y sin proyectos.
    /// </summary>
    public class CLS_HistoricsConfiguration_Info
    {
        public bool Active { get; set; }
        public bool IsDefaultConfiguration { get; set; }
        public List<CLS_HistoricProject_Info> HistoricProjects { get; set; } = new List<CLS_HistoricProject_Info>();
    }
}
