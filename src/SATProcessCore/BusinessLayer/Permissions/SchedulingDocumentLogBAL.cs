/*
 * Reads the step log of one scheduled document from a log table chosen by a subclass, which also
 * names the date column to return. LogUUIDsBAL and LogVerificationCancelledBAL pass their own
 * table and ExecutionStartDate. Rows come back ordered by Id, and any failure is rethrown with the
 * method name before its message.
 */
using NASA.PROCNASA.DataAccess;
using NASA.PROCNASA.GLOBAL;
using System;
using System.Data;

namespace SATProcessCore.BusinessLayer.Permissions
{
    /// <summary>
    /// Bitácora de los pasos de un documento programado, en la tabla de bitácora de su tipo de documento.
    /// </summary>
    public abstract class SchedulingDocumentLogBAL
    {
        #region Fields

        private readonly string connectionString;
        /// <summary>
        /// table and dateColumn are spliced, quoted, into the SQL text rather than bound as
        /// parameters; their values come only from the subclass constructors.
        /// </summary>
        private readonly string table;
        private readonly string dateColumn;

        #endregion

        #region Constructors

        protected SchedulingDocumentLogBAL(string connectionString, string table, string dateColumn)
        {
            this.connectionString = string.IsNullOrWhiteSpace(connectionString) ? CONFIG.SystemConnectionString : connectionString;
            this.table = table;
            this.dateColumn = dateColumn;
        }

        #endregion

        #region Methods

        /// <summary>Los pasos del documento programado: NUM_DOC, RFC, la fecha, ErrorMessage, DescriptionStep, NumberAttempt, LogType.</summary>
        public DataTable GetLogBySchedulingDocumentId(int schedulingDocumentId)
        {
            try
            {
                // The date column keeps its own name, such as ExecutionStartDate, so callers read
                // it by the name the subclass gave.
                return SqlHelper.ExecuteDataTable(connectionString,
                    $@"SELECT CAST(""SchedulingDocumentId"" AS numeric) AS ""NUM_DOC"", ""RFC"", ""{dateColumn}"", ""ErrorMessage"", ""DescriptionStep"",
                             CAST(""NumberAttempt"" AS double precision) AS ""NumberAttempt"", ""LogType""
                      FROM ""{table}"" WHERE ""SchedulingDocumentId"" = @doc ORDER BY ""Id""",
                    SqlHelper.Parameter("doc", schedulingDocumentId));
            }
            catch (Exception ex)
            {
                throw new Exception("GetLogBySchedulingDocumentId: " + ex.Message);
            }
        }

        #endregion
    }
}
