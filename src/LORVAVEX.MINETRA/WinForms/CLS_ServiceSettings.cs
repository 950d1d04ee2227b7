using NASA.PROCNASA.DataAccess;
using NASA.PROCNASA.GLOBAL;
using System;

namespace LORVAVEX.MINETRA.WinForms
{
    /// <summary>
    /// Datos del servicio SATProcess que guarda la base central (tabla ServiceSettings).
    /// </summary>
    public static class CLS_ServiceSettings
    {
        #region Properties

        /// <summary>Cuándo arrancó el servicio por última vez; DateTime.MinValue si nunca ha arrancado.</summary>
        public static DateTime ServiceStartDate
        {
            get
            {
                try
                {
                    object value = SqlHelper.ExecuteScalar(CONFIG.SystemConnectionString, @"SELECT max(""ServiceStartDate"") FROM ""ServiceSettings""");
                    return value == null ? DateTime.MinValue : Convert.ToDateTime(value);
                }
                catch (Exception ex)
                {
                    throw new Exception("ServiceStartDate: " + ex.Message);
                }
            }
        }

        #endregion
    }
}
