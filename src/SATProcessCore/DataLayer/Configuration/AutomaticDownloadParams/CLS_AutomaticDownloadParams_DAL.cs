using NASA.PROCNASA.DataAccess;
using NASA.PROCNASA.GLOBAL;
using SATProcessCore.EntityObjects.AutomaticDownloadParams;
using System;
using System.Data;

namespace SATProcessCore.DataLayer.Configuration.AutomaticDownloadParams
{
    /// <summary>
    /// Los parámetros de la descarga automática (tabla AutomaticDownloadParams de la base central; "" es la de esta instalación).
    /// </summary>
    public class CLS_AutomaticDownloadParams_DAL
    {
        #region Fields

        private readonly string connectionString;

        #endregion

        #region Constructors

        public CLS_AutomaticDownloadParams_DAL(string connectionString)
        {
            this.connectionString = connectionString;
        }

        #endregion

        #region Methods

        /// <summary>Los parámetros guardados; null si no hay.</summary>
        public CLS_AutomaticDownloadParams_Info findOne()
        {
            DataTable table = SqlHelper.ExecuteDataTable(string.IsNullOrWhiteSpace(connectionString) ? CONFIG.SystemConnectionString : connectionString,
                @"SELECT ""Id"", ""LimiteCfdi"" FROM ""AutomaticDownloadParams"" ORDER BY ""Id"" LIMIT 1");

            if (table.Rows.Count == 0)
                return null;

            return new CLS_AutomaticDownloadParams_Info
            {
                Id = Convert.ToInt32(table.Rows[0]["Id"]),
                LimiteCfdi = Convert.ToInt32(table.Rows[0]["LimiteCfdi"])
            };
        }

        #endregion
    }
}
