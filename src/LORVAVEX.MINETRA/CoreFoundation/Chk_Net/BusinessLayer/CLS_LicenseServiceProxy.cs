using LicenseServer;
using System;

namespace LORVAVEX.MINETRA.CoreFoundation.Chk_Net.BusinessLayer
{
    /// <summary>
    /// Cliente del servidor de licencias del fabricante: pregunta si la licencia (número de serie) de un módulo está vigente.
    /// Aquí el servidor es el sustituto de stubs/LicenseServer, que siempre responde que la licencia está desactivada.
    /// </summary>
    public class CLS_LicenseServiceProxy
    {
        #region Methods

        /// <summary>Verifica que el servidor de licencias responda.</summary>
        public void LicenseServiceActive()
        {
            try
            {
                if (!LicenseService.IsRunning())
                    throw new Exception("El servidor de licencias no responde.");
            }
            catch (Exception ex)
            {
                throw new Exception("LicenseServiceActive: " + ex.Message);
            }
        }

        /// <summary>La respuesta del servidor sobre la licencia del módulo: contiene "DESACTIVA" si no está vigente.</summary>
        public string VerifyLicenseExpiration(string programCode, string serialKey)
        {
            try
            {
                return LicenseService.VerifyLicenseExpiration(programCode, serialKey);
            }
            catch (Exception ex)
            {
                throw new Exception("VerifyLicenseExpiration: " + ex.Message);
            }
        }

        #endregion
    }
}
