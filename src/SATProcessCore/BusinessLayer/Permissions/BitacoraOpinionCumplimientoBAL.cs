using NASA.PROCNASA.DataAccess;
using NASA.PROCNASA.GLOBAL;
using System;
using System.Data;

namespace SATProcessCore.BusinessLayer.Permissions
{
    /// <summary>
    /// Bitácora de la descarga de la opinión de cumplimiento (tabla BitacoraOpinionCumplimiento de la base del proyecto).
    /// </summary>
    public class BitacoraOpinionCumplimientoBAL
    {
        #region Fields

        private readonly string connectionString;

        #endregion

        #region Constructors

        public BitacoraOpinionCumplimientoBAL(string connectionString)
        {
            this.connectionString = string.IsNullOrWhiteSpace(connectionString) ? CONFIG.SystemConnectionString : connectionString;
        }

        #endregion

        #region Methods

        /// <summary>Los pasos del documento programado: NUM_DOC, RFC, Date, ErrorMessage, DescriptionStep, NumberAttempt, LogType.</summary>
        public DataTable GetLogBySchedulingDocumentId(int schedulingDocumentId)
        {
            try
            {
                return SqlHelper.ExecuteDataTable(connectionString,
                    @"SELECT CAST(""SchedulingDocumentId"" AS numeric) AS ""NUM_DOC"", ""RFC"", ""Date"", ""ErrorMessage"", ""DescriptionStep"",
                             CAST(""NumberAttempt"" AS double precision) AS ""NumberAttempt"", ""LogType""
                      FROM ""BitacoraOpinionCumplimiento"" WHERE ""SchedulingDocumentId"" = @doc ORDER BY ""Id""",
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
