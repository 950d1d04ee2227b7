using NASA.PROCNASA.DataAccess;
using NASA.PROCNASA.GLOBAL;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SATProcessCore.BusinessLayer.Permissions
{
    /// <summary>
    /// La lista de UUIDs que descarga un documento programado por UUID (tabla UUIDToDownload).
    /// </summary>
    public class CLS_UUIDToDownload_BAL
    {
        #region Fields

        private readonly string connectionString;

        #endregion

        #region Constructors

        public CLS_UUIDToDownload_BAL(string connectionString)
        {
            this.connectionString = string.IsNullOrWhiteSpace(connectionString) ? CONFIG.SystemConnectionString : connectionString;
        }

        #endregion

        #region Methods

        /// <summary>Guarda los UUIDs de la plantilla, una vez cada uno, sin espacios y en mayúsculas.</summary>
        public void BulkInsertUUIDs(int templateFieldsId, List<string> uuids)
        {
            try
            {
                string[] values = uuids.Select(u => u.Trim().ToUpperInvariant()).Where(u => u.Length > 0).Distinct().ToArray();
                if (values.Length == 0)
                    return;

                SqlHelper.ExecuteNonQuery(connectionString,
                    @"INSERT INTO ""UUIDToDownload"" (""IdTemplateFields"", ""UUID"") SELECT @template, unnest(@uuids)",
                    SqlHelper.Parameter("template", templateFieldsId), SqlHelper.Parameter("uuids", values));
            }
            catch (Exception ex)
            {
                throw new Exception("BulkInsertUUIDs: " + ex.Message);
            }
        }

        /// <summary>
        /// Los UUIDs de los documentos que se ejecutan hoy, ya descargados (true) o aún por descargar (false).
        /// </summary>
        public int GetUUIDsToDownloadToDay(bool downloaded)
        {
            try
            {
                return Convert.ToInt32(SqlHelper.ExecuteScalar(connectionString,
                    @"SELECT count(*) FROM ""UUIDToDownload"" u
                      JOIN ""DownloadCenterTemplateFields"" t ON t.""Id"" = u.""IdTemplateFields""
                      JOIN ""SchedulingDocuments"" d ON d.""NUM_DOC"" = t.""IdDocumentoProgramado""
                      WHERE d.""ExecutionDate"" >= current_date AND d.""ExecutionDate"" < current_date + 1 AND u.""Downloaded"" = @downloaded",
                    SqlHelper.Parameter("downloaded", downloaded)));
            }
            catch (Exception ex)
            {
                throw new Exception("GetUUIDsToDownloadToDay: " + ex.Message);
            }
        }

        #endregion
    }
}
