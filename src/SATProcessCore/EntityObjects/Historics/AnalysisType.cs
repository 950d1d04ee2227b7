using System.ComponentModel;

namespace SATProcessCore.EntityObjects.Historics
{
    /// <summary>
    /// Modo de un análisis histórico (AnalysisMode) y análisis que se ejecuta (ExecutedAnalysis).
    /// </summary>
    public enum AnalysisType
    {
        [Description("Emitidos y recibidos")]
        Both = 0,

        [Description("Todos los procesados")]
        AllProcessed = 1
    }
}
