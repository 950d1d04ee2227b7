/*
 * Reads the document-type catalog from the DocumentTypes table and returns its key and name pairs
 * sorted by name.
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
    /// Catálogo de tipos de documento (tabla DocumentTypes de la base central).
    /// </summary>
    public class CLS_DocumentType_BAL : IDocumentType
    {
        #region Fields

        private readonly string connectionString;

        #endregion

        #region Constructors

        public CLS_DocumentType_BAL(string connectionString)
        {
            // A blank or null argument falls back to CONFIG.SystemConnectionString.
            this.connectionString = string.IsNullOrWhiteSpace(connectionString) ? CONFIG.SystemConnectionString : connectionString;
        }

        #endregion

        #region Methods

        public List<CLS_DocumentType_Info> GetEntityObjects()
        {
            try
            {
                // There is no filter, so every type comes back in Name order; an empty table gives
                // an empty list.
                DataTable table = SqlHelper.ExecuteDataTable(connectionString,
                    @"SELECT ""DocumentKey"", ""Name"" FROM ""DocumentTypes"" ORDER BY ""Name""");

                // ToString turns a DBNull name into "" rather than null.
                return table.Rows.Cast<DataRow>().Select(row => new CLS_DocumentType_Info
                {
                    DocumentKey = row["DocumentKey"].ToString(),
                    Name = row["Name"].ToString()
                }).ToList();
            }
            catch (Exception ex)
            {
                // The failure is rethrown as a plain Exception whose message is the method name
                // and then the original message.
                throw new Exception("GetEntityObjects: " + ex.Message);
            }
        }

        #endregion
    }
}
