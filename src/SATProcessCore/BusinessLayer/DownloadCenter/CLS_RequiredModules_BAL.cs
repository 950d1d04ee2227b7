/*
 * Lists the module names linked to one document key in the RequiredModules table, one entity per
 * row.
 */
using NASA.PROCNASA.DataAccess;
using NASA.PROCNASA.GLOBAL;
using SATProcessCore.BusinessLayer.DownloadCenter.Interfaces;
using SATProcessCore.EntityObjects.DownloadCenter;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace SATProcessCore.BusinessLayer.DownloadCenter
{
    /// <summary>
    /// Los módulos con que se puede descargar cada tipo de documento (tabla RequiredModules de la base central).
    /// </summary>
    public class CLS_RequiredModules_BAL : IRequiredModules
    {
        #region Fields

        private readonly string connectionString;

        #endregion

        #region Constructors

        public CLS_RequiredModules_BAL(string connectionString)
        {
            // A blank or null argument falls back to CONFIG.SystemConnectionString.
            this.connectionString = string.IsNullOrWhiteSpace(connectionString) ? CONFIG.SystemConnectionString : connectionString;
        }

        #endregion

        #region Methods

        public List<CLS_RequiredModules_Info> GetEntityObjectByDocumentKey(string documentKey)
        {
            try
            {
                // The key is upper-cased on both sides, so case does not matter. Rows come back
                // sorted by ModuleName, and a key with no rows gives an empty list, not null.
                DataTable table = SqlHelper.ExecuteDataTable(connectionString,
                    @"SELECT ""DocumentKey"", ""ModuleName"" FROM ""RequiredModules"" WHERE upper(""DocumentKey"") = upper(@key) ORDER BY ""ModuleName""",
                    SqlHelper.Parameter("key", documentKey));

                // Each entity keeps the DocumentKey as stored, which may differ in case from the
                // argument.
                return table.Rows.Cast<DataRow>().Select(row => new CLS_RequiredModules_Info
                {
                    DocumentKey = row["DocumentKey"].ToString(),
                    ModuleName = row["ModuleName"].ToString()
                }).ToList();
            }
            catch (Exception ex)
            {
                // The failure is rethrown with the method name put in front of the original
                // message.
                throw new Exception("GetEntityObjectByDocumentKey: " + ex.Message);
            }
        }

        #endregion
    }
}
