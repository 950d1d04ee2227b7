namespace SATProcessCore.BusinessLayer.Permissions
{
    /// <summary>
    /// Bitácora de la verificación de cancelados (tabla LogVerificationCancelled de la base central).
    /// </summary>
    public class LogVerificationCancelledBAL : SchedulingDocumentLogBAL
    {
        public LogVerificationCancelledBAL(string connectionString) : base(connectionString, "LogVerificationCancelled", "ExecutionStartDate")
        {
        }
    }
}
