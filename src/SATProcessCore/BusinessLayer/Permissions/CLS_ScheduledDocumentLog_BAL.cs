/*
 * Reads the step log of one scheduled document from ScheduledDocumentLog, optionally only rows
 * with LogType 3, ordered by Id. The one query method uses the connection fixed in the constructor
 * and rethrows any failure with its own name before the message.
 */
using NASA.PROCNASA.DataAccess;
using NASA.PROCNASA.GLOBAL;
using System;
using System.Data;

namespace SATProcessCore.BusinessLayer.Permissions
{
    /// <summary>
    /// Bitácora de ejecución de los documentos programados de CFDI y metadatos (tabla ScheduledDocumentLog de la base central).
    /// </summary>
    public class CLS_ScheduledDocumentLog_BAL
    {
        #region Fields

        private readonly string connectionString;

        #endregion

        #region Constructors

        public CLS_ScheduledDocumentLog_BAL(string connectionString)
        {
            // A null, empty or whitespace argument falls back to CONFIG.SystemConnectionString, so
            // the connection is chosen once per instance.
            this.connectionString = string.IsNullOrWhiteSpace(connectionString) ? CONFIG.SystemConnectionString : connectionString;
        }

        #endregion

        #region Methods

        /// <summary>Los pasos del documento programado: NUM_DOC, RFC, Request, StartDate, EndDate, ErrorMessage, DescriptionStep, NumberAttempt, LogType.</summary>
        public DataTable GetLogBySchedulingDocumentId(int schedulingDocumentId, bool onlyErrors)
        {
            try
            {
                // When onlyErrors is false, NOT @errors is true and every row passes; when true,
                // only LogType 3 rows remain. The casts make NUM_DOC a numeric column and
                // NumberAttempt a double column in the DataTable.
                return SqlHelper.ExecuteDataTable(connectionString,
                    @"SELECT CAST(""SchedulingDocumentId"" AS numeric) AS ""NUM_DOC"", ""RFC"", ""Request"", ""StartDate"", ""EndDate"", ""ErrorMessage"", ""DescriptionStep"",
                             CAST(""NumberAttempt"" AS double precision) AS ""NumberAttempt"", ""LogType""
                      FROM ""ScheduledDocumentLog"" WHERE ""SchedulingDocumentId"" = @doc AND (NOT @errors OR ""LogType"" = 3) ORDER BY ""Id""",
                    SqlHelper.Parameter("doc", schedulingDocumentId), SqlHelper.Parameter("errors", onlyErrors));
            }
            catch (Exception ex)
            {
                throw new Exception("GetLogBySchedulingDocumentId: " + ex.Message);
            }
        }

        #endregion
    }
}
