/*
 * Reads the general-configuration row from the GeneralConfig table of the database given to the
 * constructor and maps its three folder paths into a CLS_GeneralConfig_Info. Failures are rethrown
 * as a plain Exception carrying the method name and the original message.
 */
using NASA.PROCNASA.DataAccess;
using SATProcessCore.EntityObjects;
using System;
using System.Data;

namespace SATProcessCore.BusinessLayer
{
    /// <summary>
    /// Configuración general de un proyecto (tabla GeneralConfig de su base eBook).
    /// </summary>
    public class CLS_GeneralConfig_BAL
    {
        #region Fields

        private readonly string connectionString;

        #endregion

        #region Constructors

        public CLS_GeneralConfig_BAL(string connectionString)
        {
            this.connectionString = connectionString;
        }

        #endregion

        #region Methods

        /// <summary>Los directorios de descarga del proyecto; vacíos si no los tiene configurados.</summary>
        public CLS_GeneralConfig_Info GetGeneralConfigInfo()
        {
            try
            {
                // Only the row with the lowest Id is read, so any extra rows in the table have no
                // effect.
                DataTable table = SqlHelper.ExecuteDataTable(connectionString,
                    @"SELECT ""FolderFacturasEmitidas"", ""FolderFacturasRecibidas"", ""DownloadZipPath"" FROM ""GeneralConfig"" ORDER BY ""Id"" LIMIT 1");

                // An empty table yields an info object whose paths keep their defaults rather than
                // null, so callers need no null check.
                if (table.Rows.Count == 0)
                    return new CLS_GeneralConfig_Info();

                DataRow row = table.Rows[0];
                // The as-casts turn DBNull columns into null instead of throwing.
                return new CLS_GeneralConfig_Info
                {
                    FolderFacturasEmitidas = row["FolderFacturasEmitidas"] as string,
                    FolderFacturasRecibidas = row["FolderFacturasRecibidas"] as string,
                    DownloadZipPath = row["DownloadZipPath"] as string
                };
            }
            catch (Exception ex)
            {
                throw new Exception("GetGeneralConfigInfo: " + ex.Message);
            }
        }

        #endregion
    }
}
