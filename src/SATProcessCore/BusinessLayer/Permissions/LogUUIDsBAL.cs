namespace SATProcessCore.BusinessLayer.Permissions
{
    /// <summary>
    /// Bitácora de la descarga por lista de UUIDs (tabla LogUUIDs de la base central).
    /// </summary>
    public class LogUUIDsBAL : SchedulingDocumentLogBAL
    {
        public LogUUIDsBAL(string connectionString) : base(connectionString, "LogUUIDs", "ExecutionStartDate")
        {
        }
    }
}
