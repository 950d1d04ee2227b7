namespace LORVAVEX.MINETRA.CoreFoundation.eBook.EntityObjects.DefaultBooks
{
    /// <summary>
    /// Datos de la empresa de una base eBook.
    /// </summary>
    public class CLS_CompaniaInfo
    {
        public string RazonSocial { get; set; }
        public string NombreComercial { get; set; }
    }
}
