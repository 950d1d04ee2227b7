/*
 * Reads and saves entries of the "HistoricalExecutionLog" table, always on
 * CONFIG.SystemConnectionString rather than a connection supplied by the caller. Both readers
 * append a clause to one shared column list and pass the resulting table to ToInfo. ToInfo maps
 * only the first row, or returns null when there are no rows. Save inserts when the ID is zero and
 * updates otherwise, returning the ID given by RETURNING.
 */
using NASA.PROCNASA.DataAccess;
using NASA.PROCNASA.GLOBAL;
using SATProcessCore.EntityObjects.Historics;
using System;
using System.Data;

namespace SATProcessCore.BusinessLayer.Historics
{
    /// <summary>
    /// Bitácora de las ejecuciones del proceso histórico (base central).
    /// </summary>
    public class CLS_HistoricalExecutionLog_BAL
    {
        #region Fields

        /// <summary>
        /// The trailing space lets each reader append its ORDER BY or WHERE clause directly.
        /// </summary>
        private const string SelectSql = @"SELECT ""ID"", ""ExecutionDate"", ""WhoExecuted"", ""Status"", ""SendedEmail"" FROM ""HistoricalExecutionLog"" ";

        #endregion

        #region Methods

        /// <summary>La ejecución más reciente; null si nunca se ejecutó.</summary>
        public CLS_HistoricalExecutionLog_Info GetLastEntityObject()
        {
            try
            {
                // "Most recent" here means the highest ID, not the latest ExecutionDate.
                return ToInfo(SqlHelper.ExecuteDataTable(CONFIG.SystemConnectionString, SelectSql + @"ORDER BY ""ID"" DESC LIMIT 1"));
            }
            catch (Exception ex)
            {
                throw new Exception("GetLastEntityObject: " + ex.Message);
            }
        }

        /// <summary>
        /// Returns the entry with this ID, or null when no such row exists.
        /// </summary>
        public CLS_HistoricalExecutionLog_Info GetEntityObject(int id)
        {
            try
            {
                return ToInfo(SqlHelper.ExecuteDataTable(CONFIG.SystemConnectionString, SelectSql + @"WHERE ""ID"" = @id",
                    SqlHelper.Parameter("id", id)));
            }
            catch (Exception ex)
            {
                throw new Exception("GetEntityObject: " + ex.Message);
            }
        }

        /// <summary>Agrega la ejecución (ID 0) o la actualiza; devuelve su ID.</summary>
        public int Save(CLS_HistoricalExecutionLog_Info info)
        {
            try
            {
                // An ID of 0 inserts a row; any other ID updates that row. The "id" parameter is
                // passed in both cases but only the UPDATE uses it.
                string sql = info.ID == 0
                    ? @"INSERT INTO ""HistoricalExecutionLog"" (""ExecutionDate"", ""WhoExecuted"", ""Status"", ""SendedEmail"")
                        VALUES (@date, @who, @status, @email) RETURNING ""ID"""
                    : @"UPDATE ""HistoricalExecutionLog"" SET ""ExecutionDate"" = @date, ""WhoExecuted"" = @who, ""Status"" = @status,
                        ""SendedEmail"" = @email WHERE ""ID"" = @id RETURNING ""ID""";

                return Convert.ToInt32(SqlHelper.ExecuteScalar(CONFIG.SystemConnectionString, sql,
                    SqlHelper.Parameter("id", info.ID), SqlHelper.Parameter("date", info.ExecutionDate),
                    SqlHelper.Parameter("who", info.WhoExecuted), SqlHelper.Parameter("status", info.Status),
                    SqlHelper.Parameter("email", info.SendedEmail)));
            }
            catch (Exception ex)
            {
                throw new Exception("Save: " + ex.Message);
            }
        }

        /// <summary>
        /// Maps only the first row of the table. An empty table gives null, which is how both
        /// readers report that no entry was found. Status and SendedEmail must be non-null, because
        /// Convert.ToBoolean throws on a DBNull.
        /// </summary>
        private static CLS_HistoricalExecutionLog_Info ToInfo(DataTable table)
        {
            if (table.Rows.Count == 0)
                return null;

            DataRow row = table.Rows[0];
            return new CLS_HistoricalExecutionLog_Info
            {
                ID = Convert.ToInt32(row["ID"]),
                ExecutionDate = Convert.ToDateTime(row["ExecutionDate"]),
                WhoExecuted = row["WhoExecuted"].ToString(),
                Status = Convert.ToBoolean(row["Status"]),
                SendedEmail = Convert.ToBoolean(row["SendedEmail"])
            };
        }

        #endregion
    }
}
