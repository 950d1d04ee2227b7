using System.ComponentModel;

namespace SATProcessCore.EntityObjects.Enums.Historics
{
    /// <summary>
    /// Etapa del proceso histórico de un mes (detalle de un análisis). El servicio lleva cada mes de Pendiente a
    /// Analizado (o Detenido si falla); al resolver sus incidencias el mes pasa a Importación.
    /// </summary>
    public enum eHistoricStep
    {
        [Description("Pendiente")]
        Pending = 0,

        [Description("Analizado")]
        Analyzed = 1,

        [Description("Importación")]
        Import = 2,

        [Description("Detenido")]
        Stopped = 3
    }
}
