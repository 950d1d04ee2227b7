/*
 * Reads project rows from the Projects table of the central database
 * (CONFIG.SystemConnectionString) and turns each row into a CLS_ProjectInfo. Each stored eBook
 * connection string is split into server, user, password and database. Both public methods share
 * one column list and one row mapper. Each rethrows any failure as a plain Exception that keeps
 * only the original message, prefixed with the method name.
 */
using LORVAVEX.MINETRA.CoreFoundation.CHK_NET.EntityObjects;
using NASA.PROCNASA.GLOBAL;
using Npgsql;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace NASA.PROCNASA.DataAccess
{
    /// <summary>
    /// Los proyectos dados de alta en el sistema (tabla Projects de la base central), con los datos de conexión de su libro eBook.
    /// </summary>
    public class CLS_Project
    {
        #region Fields

        /// <summary>
        /// Ends with a space so that a WHERE or ORDER BY clause can be appended directly.
        /// </summary>
        private const string ProjectColumns = @"SELECT ""Id"", ""Name"", ""Key"", ""EbookConnectionString"" FROM ""Projects"" ";

        #endregion

        #region Methods

        /// <summary>El proyecto; null si no está dado de alta.</summary>
        public CLS_ProjectInfo GetProjectFromSys(int projectId)
        {
            try
            {
                DataTable table = SqlHelper.ExecuteDataTable(CONFIG.SystemConnectionString, ProjectColumns + @"WHERE ""Id"" = @id",
                    SqlHelper.Parameter("id", projectId));

                // If more than one row matches the id, only the first is used.
                return table.Rows.Count == 0 ? null : ToProjectInfo(table.Rows[0]);
            }
            catch (Exception ex)
            {
                throw new Exception("GetProjectFromSys: " + ex.Message);
            }
        }

        /// <summary>Todos los proyectos dados de alta, por nombre.</summary>
        public List<CLS_ProjectInfo> GetProjectsFromSys()
        {
            try
            {
                return SqlHelper.ExecuteDataTable(CONFIG.SystemConnectionString, ProjectColumns + @"ORDER BY ""Name""")
                    .Rows.Cast<DataRow>().Select(ToProjectInfo).ToList();
            }
            catch (Exception ex)
            {
                throw new Exception("GetProjectsFromSys: " + ex.Message);
            }
        }

        private static CLS_ProjectInfo ToProjectInfo(DataRow row)
        {
            // A missing or DBNull connection string becomes empty, which parses into a builder
            // with no host.
            NpgsqlConnectionStringBuilder ebook = new NpgsqlConnectionStringBuilder(row["EbookConnectionString"] as string ?? "");

            // EbookServer is rebuilt as "host,port", so host h with port 5432 gives "h,5432". This
            // is the form that SqlHelper.BuildSQLConnectionString splits apart. With no host,
            // EbookServer is empty.
            return new CLS_ProjectInfo
            {
                Id = Convert.ToInt32(row["Id"]),
                ConfigurationName = row["Name"].ToString(),
                ProjectKey = row["Key"] as string,
                EbookServer = string.IsNullOrEmpty(ebook.Host) ? "" : ebook.Host + "," + ebook.Port,
                EbookUser = ebook.Username,
                EbookPassword = ebook.Password,
                EbookDatabase = ebook.Database
            };
        }

        #endregion
    }
}
