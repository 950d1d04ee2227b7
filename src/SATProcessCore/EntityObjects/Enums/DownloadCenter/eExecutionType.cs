using System.ComponentModel;

namespace SATProcessCore.EntityObjects.Enums.DownloadCenter
{
    /// <summary>
    /// Tipo de ejecución de un documento programado (columna ExecutionType); el valor es la posición en las listas.
    /// </summary>
    public enum eExecutionType
    {
        /// <summary>Una sola vez, al momento de guardarlo.</summary>
        [Description("Única")]
        Unica = 0,
        Immediate = Unica,

        /// <summary>Se repite según su programación (secuencia).</summary>
        [Description("Recurrente")]
        Recurrente = 1,
        Project = Recurrente,

        /// <summary>Generado desde el cuadre diario.</summary>
        [Description("Diaria")]
        Daily = 2
    }
}
