using System.ComponentModel;

namespace SATProcessCore.EntityObjects.Enums.DownloadCenter
{
    /// <summary>
    /// Estatus de un documento programado y de cada empresa del documento (columnas Status, DownloadStatus y
    /// VerificationStatus). Los monitores listan las descripciones en orden de valor: el valor es la posición.
    /// Los nombres de una misma situación son un solo valor.
    /// </summary>
    public enum eStatus
    {
        /// <summary>Programado: espera su fecha de ejecución.</summary>
        [Description("Programado")]
        Scheduling = 0,
        Pendiente = Scheduling,
        Standby = Scheduling,
        Active = Scheduling,

        [Description("En proceso")]
        InProcess = 1,
        InProgress = InProcess,

        [Description("Finalizado")]
        Completed = 2,
        Finished = Completed,

        [Description("Error")]
        Error = 3,

        /// <summary>Interrumpido antes de terminar.</summary>
        [Description("Abortado")]
        Aborted = 4
    }
}
