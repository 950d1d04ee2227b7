/*
 * Reads and writes the automatic download parameters: the CFDI limit, the request limit and the
 * number of divisions. findOne and save work on a one-row table in the central database.
 * downloadParametersByWS gets the values from the SATProcessWS client, which it reaches through
 * CLS_ProjectManager_BAL. Both read paths return the same info type, or null when there are no
 * parameters. Every method rethrows a failure with its own name at the start of the message.
 */
using NASA.PROCNASA.DataAccess;
using NASA.PROCNASA.GLOBAL;
using SATProcessCore.BusinessLayer.Management;
using SATProcessCore.EntityObjects.AutomaticDownloadParams;
using SATProcessCore.SATProcessWS;
using System;
using System.Data;

namespace SATProcessCore.DataLayer.Configuration.AutomaticDownloadParams
{
    /// <summary>
    /// Los parámetros de la descarga automática: los de esta instalación (tabla AutomaticDownloadParams de la base
    /// central) y los que asigna SATProcessWS.
    /// </summary>
    public class CLS_AutomaticDownloadParams_DAL : IAutomaticDownloadParamsDAL
    {
        #region Fields

        private readonly string connectionString;

        #endregion

        #region Constructors

        public CLS_AutomaticDownloadParams_DAL(string connectionString)
        {
            // A null, empty or whitespace-only string falls back to CONFIG.SystemConnectionString,
            // so passing "" targets the central database.
            this.connectionString = string.IsNullOrWhiteSpace(connectionString) ? CONFIG.SystemConnectionString : connectionString;
        }

        #endregion

        #region Methods

        /// <summary>Los parámetros guardados en la instalación; null si no hay.</summary>
        public IAutomaticDownloadParamsInfo findOne()
        {
            try
            {
                // Ordering by Id descending with LIMIT 1 takes the most recently inserted row if
                // the table ever holds more than one.
                DataTable table = SqlHelper.ExecuteDataTable(connectionString,
                    @"SELECT ""LimiteCfdi"", ""LimiteSolicitud"", ""TotalDivisiones"" FROM ""AutomaticDownloadParams"" ORDER BY ""Id"" DESC LIMIT 1");

                // An empty table means nothing has been saved yet, so callers get null rather than
                // zeros.
                if (table.Rows.Count == 0)
                    return null;

                DataRow row = table.Rows[0];
                // A NULL column makes Convert.ToInt32 throw on DBNull, and the catch below wraps
                // that exception.
                return new CLS_AutomaticDownloadParams_Info
                {
                    LimiteCfdi = Convert.ToInt32(row["LimiteCfdi"]),
                    LimiteSolicitud = Convert.ToInt32(row["LimiteSolicitud"]),
                    TotalDivisiones = Convert.ToInt32(row["TotalDivisiones"])
                };
            }
            catch (Exception ex)
            {
                // Only the message is carried forward, with the method name in front, so the
                // caller can tell which step failed.
                throw new Exception("findOne: " + ex.Message);
            }
        }

        /// <summary>Los parámetros que asigna SATProcessWS; null si no asigna ninguno.</summary>
        public IAutomaticDownloadParamsInfo downloadParametersByWS()
        {
            try
            {
                // A new CLS_ProjectManager_BAL is built on each call to reach the service client.
                CLS_DownloadParameters_Info parameters = new CLS_ProjectManager_BAL().SATProcessWS.GetDownloadParameters();

                // The service type is copied field by field into CLS_AutomaticDownloadParams_Info,
                // so both sources come back as the same interface, and a null reply stays null.
                return parameters == null ? null : new CLS_AutomaticDownloadParams_Info
                {
                    LimiteCfdi = parameters.LimiteCfdi,
                    LimiteSolicitud = parameters.LimiteSolicitud,
                    TotalDivisiones = parameters.TotalDivisiones
                };
            }
            catch (Exception ex)
            {
                throw new Exception("downloadParametersByWS: " + ex.Message);
            }
        }

        /// <summary>Guarda los parámetros como los de la instalación (reemplaza los anteriores).</summary>
        public void save(IAutomaticDownloadParamsInfo parameters)
        {
            try
            {
                // The DELETE comes before the INSERT in the same command text, so after a
                // successful call the table holds only the row just written, which findOne then
                // reads. A null argument fails inside the try and is rethrown with the "save:"
                // prefix.
                SqlHelper.ExecuteNonQuery(connectionString,
                    @"DELETE FROM ""AutomaticDownloadParams"";
                      INSERT INTO ""AutomaticDownloadParams"" (""LimiteCfdi"", ""LimiteSolicitud"", ""TotalDivisiones"") VALUES (@cfdi, @requests, @divisions)",
                    SqlHelper.Parameter("cfdi", parameters.LimiteCfdi), SqlHelper.Parameter("requests", parameters.LimiteSolicitud),
                    SqlHelper.Parameter("divisions", parameters.TotalDivisiones));
            }
            catch (Exception ex)
            {
                throw new Exception("save: " + ex.Message);
            }
        }

        #endregion
    }
}
