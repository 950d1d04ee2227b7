namespace SATProcessCore.BusinessLayer.Permissions
{
    /// <summary>
    /// Bitácora de la descarga de la opinión de cumplimiento (tabla BitacoraOpinionCumplimiento de la base del proyecto).
    /// </summary>
    public class BitacoraOpinionCumplimientoBAL : SchedulingDocumentLogBAL
    {
        public BitacoraOpinionCumplimientoBAL(string connectionString) : base(connectionString, "BitacoraOpinionCumplimiento", "Date")
        {
        }
    }
}
