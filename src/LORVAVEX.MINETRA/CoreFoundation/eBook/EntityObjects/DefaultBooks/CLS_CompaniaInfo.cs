namespace LORVAVEX.MINETRA.CoreFoundation.eBook.EntityObjects.DefaultBooks
{
    /// <summary>
    /// Datos de la empresa de un proyecto, guardados en su base eBook (tabla Compania).
    /// </summary>
    public class CLS_CompaniaInfo
    {
        #region Properties

        public string Rfc { get; set; }
        public string RazonSocial { get; set; }
        public string NombreComercial { get; set; }

        #endregion
    }
}
