namespace SATProcessCore.BusinessLayer.Permissions
{
    /// <summary>
    /// Bitácora de la descarga de visores (tabla BitacoraVisores de la base del proyecto).
    /// </summary>
    public class BitacoraVisoresBAL : SchedulingDocumentLogBAL
    {
        public BitacoraVisoresBAL(string connectionString) : base(connectionString, "BitacoraVisores", "Date")
        {
        }
    }
}
