using System;

namespace SATProcessCore.EntityObjects.Historics
{
    /// <summary>
    /// Una ejecución del proceso histórico. Status indica que la ejecución terminó y SendedEmail que el servicio
    /// envió su aviso; mientras alguno falte la ejecución sigue abierta.
    /// </summary>
    public class CLS_HistoricalExecutionLog_Info
    {
        public int ID { get; set; }
        public DateTime ExecutionDate { get; set; }
        public string WhoExecuted { get; set; }
        public bool Status { get; set; }
        public bool SendedEmail { get; set; }
    }
}
