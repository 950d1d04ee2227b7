using System;

namespace LORVAVEX.MINETRA.CoreFoundation.CHK_NET.EntityObjects
{
    /// <summary>
    /// Un módulo (satélite) instalado en la base de un proyecto, con su licencia: clave de programa, número de serie
    /// (vacío en periodo de prueba), fecha de expiración y si la licencia está habilitada.
    /// </summary>
    public class CLS_SatelliteInfo
    {
        #region Properties

        public string ProgramCode { get; set; }
        public string SerialKey { get; set; }
        public DateTime ExpirationDate { get; set; }
        public bool LicenseEnabled { get; set; }

        #endregion
    }
}
