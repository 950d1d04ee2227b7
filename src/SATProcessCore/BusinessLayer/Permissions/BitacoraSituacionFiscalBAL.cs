namespace SATProcessCore.BusinessLayer.Permissions
{
    /// <summary>
    /// Bitácora de la descarga de la constancia de situación fiscal (tabla BitacoraSituacionFiscal de la base del proyecto).
    /// </summary>
    public class BitacoraSituacionFiscalBAL : SchedulingDocumentLogBAL
    {
        public BitacoraSituacionFiscalBAL(string connectionString) : base(connectionString, "BitacoraSituacionFiscal", "Date")
        {
        }
    }
}
