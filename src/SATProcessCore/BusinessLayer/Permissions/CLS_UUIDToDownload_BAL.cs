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

        #endregion
    }
}
