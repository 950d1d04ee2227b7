/*
 * Serves the monitors and the scheduler with the documents in SchedulingDocuments, their
 * companies, and the recurring programming in ScheduledTasks. Most readers pass a WHERE fragment
 * to Query, which fills the DocumentColumns template in one of two shapes: one row per document
 * with the document's status, or one row per company with that company's status. Date ranges come
 * from Dates as whole days. Save inserts a document without its companies, which are stored
 * separately under the returned NUM_DOC. DeletePendingBySchedulingKey removes pending documents
 * and ScheduledTasks rows together.
 */
using NASA.PROCNASA.DataAccess;
using NASA.PROCNASA.GLOBAL;
using Npgsql;
using SATProcessCore.BusinessLayer.DownloadCenter.Interfaces;
using SATProcessCore.EntityObjects.DownloadCenter;
using SATProcessCore.EntityObjects.Enums.DownloadCenter;
using ServerZeroCore.EntityObjects;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace SATProcessCore.BusinessLayer.DownloadCenter
{
    /// <summary>
    /// Documentos programados (tabla SchedulingDocuments de la base central) y la programación de los recurrentes
    /// (ScheduledTasks). Las consultas de los monitores devuelven NUM_DOC, Name, Rfc, DocumentKey, SchedulingKey,
    /// ExecutionDate, ExecutionType, Status, DownloadStatus, VerificationStatus, Information, FechaInicial, FechaFinal,
    /// StartDate, EndDate, ProgressPorcentage y CompanyId: una fila por documento o, las "Group", una por empresa.
    /// </summary>
    public class CLS_SchedulingDocument_BAL : ISchedulingDocument
    {
        #region Fields

        private readonly string connectionString;

        /// <summary>
        /// This is a string.Format template: {0} is the Rfc expression, {1} is the alias whose
        /// status, date and progress columns are read, and {2} is the CompanyId expression, all
        /// filled by Query. The LATERAL subquery takes only the lowest-Id template row of each
        /// document, so a document still gives one row, and LEFT JOIN ... ON true keeps documents
        /// without a template row, with null FechaInicial and FechaFinal. The text must contain no
        /// other braces, because string.Format would treat them as format items.
        /// </summary>
        private const string DocumentColumns =
            @"SELECT CAST(d.""NUM_DOC"" AS numeric) AS ""NUM_DOC"", COALESCE(t.""Name"", d.""DocumentKey"") AS ""Name"", {0} AS ""Rfc"",
                     d.""DocumentKey"", d.""SchedulingKey"", d.""ExecutionDate"", d.""ExecutionType"", {1}.""Status"", {1}.""DownloadStatus"",
                     {1}.""VerificationStatus"", {1}.""Information"", f.""FechaInicial"", f.""FechaFinal"", {1}.""StartDate"", {1}.""EndDate"",
                     {1}.""ProgressPorcentage"", {2} AS ""CompanyId""
              FROM ""SchedulingDocuments"" d
              LEFT JOIN ""DocumentTypes"" t ON t.""DocumentKey"" = d.""DocumentKey""
              LEFT JOIN LATERAL (SELECT ""FechaInicial"", ""FechaFinal"" FROM ""DownloadCenterTemplateFields""
                                 WHERE ""IdDocumentoProgramado"" = d.""NUM_DOC"" ORDER BY ""Id"" LIMIT 1) f ON true ";

        /// <summary>
        /// In the per-document shape, the typed null casts keep the Rfc and CompanyId columns
        /// present with fixed types, so both shapes return the same columns. The status columns
        /// come from the document row d.
        /// </summary>
        private const string ByDocument = "CAST(NULL AS varchar(20))|d|CAST(NULL AS integer)";
        /// <summary>
        /// In the per-company shape, Rfc, the status columns and CompanyId come from the
        /// SchedulingCompanies row c, which exists only when CompaniesJoin is added.
        /// </summary>
        private const string ByCompany = @"c.""Rfc""|c|c.""CompanyId""";
        /// <summary>
        /// This is an inner join, so in the company shape a document without companies is left out
        /// entirely, and a document with three companies gives three rows.
        /// </summary>
        private const string CompaniesJoin = @"JOIN ""SchedulingCompanies"" c ON c.""SchedulingDocumentId"" = d.""NUM_DOC"" ";
        private const string BetweenDates = @"WHERE d.""ExecutionDate"" >= @start AND d.""ExecutionDate"" < @end ";
        /// <summary>
        /// Matches documents still at Status 0 whose ExecutionDate is more than one hour before the
        /// database server's clock. now() is evaluated by PostgreSQL, not by this process.
        /// </summary>
        private const string NotExecuted = @"WHERE d.""Status"" = 0 AND d.""ExecutionDate"" < now() - interval '1 hour' ";

        #endregion

        #region Constructors

        public CLS_SchedulingDocument_BAL(string connectionString)
        {
            // A blank or null argument falls back to CONFIG.SystemConnectionString.
            this.connectionString = string.IsNullOrWhiteSpace(connectionString) ? CONFIG.SystemConnectionString : connectionString;
        }

        #endregion

        #region Queries

        public DataTable GetDocumentsScheduling(DateTime startDate, DateTime endDate)
        {
            try
            {
                // Returns per-document rows whose ExecutionDate falls on any day from startDate
                // through endDate.
                return Query(false, BetweenDates, Dates(startDate, endDate));
            }
            catch (Exception ex)
            {
                // Failures are rethrown as a plain Exception whose message is the method name and
                // then the original message, as in every public method here.
                throw new Exception("GetDocumentsScheduling: " + ex.Message);
            }
        }

        public DataTable GetDocumentsSchedulingByGroup(DateTime startDate, DateTime endDate)
        {
            try
            {
                // Uses the same range in the company shape, giving one row per company of each
                // document.
                return Query(true, BetweenDates, Dates(startDate, endDate));
            }
            catch (Exception ex)
            {
                throw new Exception("GetDocumentsSchedulingByGroup: " + ex.Message);
            }
        }

        public DataTable GetDocumentsSchedulingByDatesAndDocumentType(DateTime startDate, DateTime endDate, string documentTypeName)
        {
            try
            {
                // The argument matches either the type's catalog name or the raw DocumentKey, so
                // callers may pass either. A document whose key has no DocumentTypes row can match
                // only by key, because t.Name is null for it. The parameter array is the two date
                // parameters plus @type.
                return Query(false, BetweenDates + @"AND (t.""Name"" = @type OR d.""DocumentKey"" = @type) ",
                    Dates(startDate, endDate).Concat(new[] { SqlHelper.Parameter("type", documentTypeName) }).ToArray());
            }
            catch (Exception ex)
            {
                throw new Exception("GetDocumentsSchedulingByDatesAndDocumentType: " + ex.Message);
            }
        }

        public DataTable GetDocumentsSchedulingByDatesAndDocumentTypeGroup(DateTime startDate, DateTime endDate, string documentTypeName)
        {
            try
            {
                // Company-shape counterpart of the previous method, with the same filter and
                // parameters.
                return Query(true, BetweenDates + @"AND (t.""Name"" = @type OR d.""DocumentKey"" = @type) ",
                    Dates(startDate, endDate).Concat(new[] { SqlHelper.Parameter("type", documentTypeName) }).ToArray());
            }
            catch (Exception ex)
            {
                throw new Exception("GetDocumentsSchedulingByDatesAndDocumentTypeGroup: " + ex.Message);
            }
        }

        public DataTable GetDocumentsSchedulingById(int schedulingDocumentId)
        {
            try
            {
                // Looks up one document number in the per-document shape.
                return Query(false, @"WHERE d.""NUM_DOC"" = @id ", SqlHelper.Parameter("id", schedulingDocumentId));
            }
            catch (Exception ex)
            {
                throw new Exception("GetDocumentsSchedulingById: " + ex.Message);
            }
        }

        public DataTable GetDocumentsSchedulingByIdAndGroup(int schedulingDocumentId)
        {
            try
            {
                // In the company shape the same document gives one row per company, and no rows if
                // it has no companies.
                return Query(true, @"WHERE d.""NUM_DOC"" = @id ", SqlHelper.Parameter("id", schedulingDocumentId));
            }
            catch (Exception ex)
            {
                throw new Exception("GetDocumentsSchedulingByIdAndGroup: " + ex.Message);
            }
        }

        /// <summary>
        /// Los documentos de ese tipo ("CFDI" o "Metadatos") de la empresa (por su nombre) cuyo rango de descarga toca el rango
        /// dado, con el estatus de la empresa en el documento. Columnas: NUM_DOC (numeric), FechaInicial, FechaFinal,
        /// ExecutionDate, Status (double) y StatusTxt (su descripción).
        /// </summary>
        public DataTable GetDocumentsSchedulingByDates(DateTime startDate, DateTime endDate, string documentTypeName, string projectName)
        {
            try
            {
                // Unlike Query, this joins the template fields directly rather than through
                // LATERAL, and it requires both a company row and a template row. A document
                // matches when its FechaInicial is on or before @end and its FechaFinal is on or
                // after @start. @start is midnight of startDate, and @end is the last second of
                // endDate, so an endDate at 10:00 gives 23:59:59 of that day. StatusTxt starts as
                // an empty text column and is filled below.
                DataTable table = SqlHelper.ExecuteDataTable(connectionString,
                    @"SELECT CAST(d.""NUM_DOC"" AS numeric) AS ""NUM_DOC"", f.""FechaInicial"", f.""FechaFinal"", d.""ExecutionDate"",
                             CAST(c.""Status"" AS double precision) AS ""Status"", CAST('' AS text) AS ""StatusTxt""
                      FROM ""SchedulingDocuments"" d
                      JOIN ""SchedulingCompanies"" c ON c.""SchedulingDocumentId"" = d.""NUM_DOC""
                      JOIN ""DownloadCenterTemplateFields"" f ON f.""IdDocumentoProgramado"" = d.""NUM_DOC""
                      LEFT JOIN ""DocumentTypes"" t ON t.""DocumentKey"" = d.""DocumentKey""
                      WHERE (t.""Name"" = @type OR d.""DocumentKey"" = @type) AND c.""Company"" = @company
                        AND f.""FechaInicial"" <= @end AND f.""FechaFinal"" >= @start
                      ORDER BY d.""NUM_DOC""",
                    SqlHelper.Parameter("type", documentTypeName), SqlHelper.Parameter("company", projectName),
                    SqlHelper.Parameter("start", startDate.Date), SqlHelper.Parameter("end", endDate.Date.AddDays(1).AddSeconds(-1)));

                // The descriptions are looked up by the numeric status, so the list must hold the
                // eStatus descriptions in value order starting at 0. A Status of 2 reads
                // descriptions[2], and a value outside the list throws and is rethrown below.
                List<string> descriptions = NASA.PROCNASA.Funciones.GetEnumDescriptions(typeof(eStatus));
                // The column comes from the query result, so its ReadOnly flag is cleared before
                // the loop writes to it.
                table.Columns["StatusTxt"].ReadOnly = false;
                foreach (DataRow row in table.Rows)
                    row["StatusTxt"] = descriptions[Convert.ToInt32(row["Status"])];
                return table;
            }
            catch (Exception ex)
            {
                throw new Exception("GetDocumentsSchedulingByDates: " + ex.Message);
            }
        }

        /// <summary>Los documentos con ese estatus, de cualquier fecha.</summary>
        public DataTable GetDocumentsSchedulingByStatus(eStatus status)
        {
            try
            {
                // There is no date filter; the status is compared as its int value on the document
                // row.
                return Query(false, @"WHERE d.""Status"" = @status ", SqlHelper.Parameter("status", (int)status));
            }
            catch (Exception ex)
            {
                throw new Exception("GetDocumentsSchedulingByStatus: " + ex.Message);
            }
        }

        /// <summary>Las empresas con ese estatus, de documentos de cualquier fecha.</summary>
        public DataTable GetDocumentsSchedulingByStatusAndGroup(eStatus status)
        {
            try
            {
                // Filters on c.Status, which works only in the company shape, because only Query
                // with byCompany true adds the join that defines the alias c.
                return Query(true, @"WHERE c.""Status"" = @status ", SqlHelper.Parameter("status", (int)status));
            }
            catch (Exception ex)
            {
                throw new Exception("GetDocumentsSchedulingByStatusAndGroup: " + ex.Message);
            }
        }

        /// <summary>Los documentos que siguen programados una hora después de su fecha de ejecución.</summary>
        public DataTable GetNotExecutedDocumentsScheduling()
        {
            try
            {
                // Applies the NotExecuted filter in the per-document shape.
                return Query(false, NotExecuted);
            }
            catch (Exception ex)
            {
                throw new Exception("GetNotExecutedDocumentsScheduling: " + ex.Message);
            }
        }

        public DataTable GetNotExecutedDocumentsSchedulingByGroup()
        {
            try
            {
                // In the company shape the filter still tests the document's Status, not each
                // company's.
                return Query(true, NotExecuted);
            }
            catch (Exception ex)
            {
                throw new Exception("GetNotExecutedDocumentsSchedulingByGroup: " + ex.Message);
            }
        }

        private DataTable Query(bool byCompany, string where, params NpgsqlParameter[] parameters)
        {
            // The shape string holds the three format arguments separated by '|'; for example,
            // ByCompany splits into c."Rfc", c and c."CompanyId".
            string[] shape = (byCompany ? ByCompany : ByDocument).Split('|');
            // The pieces are joined in order: the columns and LATERAL join, the optional company
            // join, the caller's WHERE, then the ordering. Each fragment ends in a space so they
            // do not run together. Rows are ordered by newest execution first, then highest
            // document number, and in the company shape by company name within a document.
            string sql = string.Format(DocumentColumns, shape[0], shape[1], shape[2]) + (byCompany ? CompaniesJoin : "") + where
                + @"ORDER BY d.""ExecutionDate"" DESC, d.""NUM_DOC"" DESC" + (byCompany ? @", c.""Company""" : "");
            return SqlHelper.ExecuteDataTable(connectionString, sql, parameters);
        }

        private static NpgsqlParameter[] Dates(DateTime startDate, DateTime endDate)
        {
            // Both bounds drop the time of day, and the end moves to the next midnight so the
            // strict < in BetweenDates includes all of endDate. For example, startDate and endDate
            // both at 15:30 on the same day give 00:00 of that day and 00:00 of the next.
            return new[] { SqlHelper.Parameter("start", startDate.Date), SqlHelper.Parameter("end", endDate.Date.AddDays(1)) };
        }

        #endregion

        #region Entity

        public CLS_SchedulingDocument_Info GetEntityObject(int schedulingDocumentId)
        {
            try
            {
                // Reads only the document row; its companies come from the SchedulingCompanies
                // class.
                DataTable table = SqlHelper.ExecuteDataTable(connectionString,
                    @"SELECT ""NUM_DOC"", ""DocumentKey"", ""SchedulingKey"", ""ExecutionDate"", ""ExecutionType"", ""ProcessAs"", ""Automatic"", ""Manual"",
                             ""Status"", ""DownloadStatus"", ""VerificationStatus"", ""Result""
                      FROM ""SchedulingDocuments"" WHERE ""NUM_DOC"" = @id", SqlHelper.Parameter("id", schedulingDocumentId));

                // An unknown number returns null instead of throwing.
                if (table.Rows.Count == 0)
                    return null;

                DataRow row = table.Rows[0];
                // SchedulingKey uses as string, so a null key stays null. ExecutionDate and the
                // numeric and boolean columns go through Convert and therefore need a value.
                return new CLS_SchedulingDocument_Info
                {
                    Id = Convert.ToInt32(row["NUM_DOC"]),
                    DocumentKey = row["DocumentKey"].ToString(),
                    SchedulingKey = row["SchedulingKey"] as string,
                    ExecutionDate = Convert.ToDateTime(row["ExecutionDate"]),
                    ExecutionType = (eExecutionType)Convert.ToInt32(row["ExecutionType"]),
                    ProcessAs = (eProcessAs)Convert.ToInt32(row["ProcessAs"]),
                    Automatic = Convert.ToBoolean(row["Automatic"]),
                    Manual = Convert.ToBoolean(row["Manual"]),
                    Status = (eStatus)Convert.ToInt32(row["Status"]),
                    DownloadStatus = (eStatus)Convert.ToInt32(row["DownloadStatus"]),
                    VerificationStatus = (eStatus)Convert.ToInt32(row["VerificationStatus"]),
                    Result = row["Result"].ToString()
                };
            }
            catch (Exception ex)
            {
                throw new Exception("GetEntityObject: " + ex.Message);
            }
        }

        /// <summary>Guarda el documento (sin sus empresas) y devuelve su número (NUM_DOC).</summary>
        public int Save(CLS_SchedulingDocument_Info document)
        {
            try
            {
                // Always inserts and never uses document.Id. The database generates NUM_DOC and it
                // is returned; the companies are then saved with that number as their
                // SchedulingDocumentId.
                return Convert.ToInt32(SqlHelper.ExecuteScalar(connectionString,
                    @"INSERT INTO ""SchedulingDocuments"" (""DocumentKey"", ""SchedulingKey"", ""ExecutionDate"", ""ExecutionType"", ""ProcessAs"",
                          ""Automatic"", ""Manual"", ""Status"", ""DownloadStatus"", ""VerificationStatus"", ""Result"")
                      VALUES (@key, @schedulingKey, @executionDate, @executionType, @processAs, @automatic, @manual, @status,
                          @downloadStatus, @verificationStatus, @result)
                      RETURNING ""NUM_DOC""",
                    SqlHelper.Parameter("key", document.DocumentKey), SqlHelper.Parameter("schedulingKey", document.SchedulingKey),
                    SqlHelper.Parameter("executionDate", document.ExecutionDate), SqlHelper.Parameter("executionType", (int)document.ExecutionType),
                    SqlHelper.Parameter("processAs", (int)document.ProcessAs), SqlHelper.Parameter("automatic", document.Automatic),
                    SqlHelper.Parameter("manual", document.Manual), SqlHelper.Parameter("status", (int)document.Status),
                    SqlHelper.Parameter("downloadStatus", (int)document.DownloadStatus),
                    SqlHelper.Parameter("verificationStatus", (int)document.VerificationStatus), SqlHelper.Parameter("result", document.Result)));
            }
            catch (Exception ex)
            {
                throw new Exception("Save: " + ex.Message);
            }
        }

        /// <summary>Guarda la programación de un documento recurrente bajo su clave.</summary>
        public void SaveScheduledTask(string schedulingKey, string documentKey, CLS_ScheduledTask_Info task, CLS_RecalculatedValuesScheduledDocuments_Info values)
        {
            try
            {
                // Inserts one row for each call. The day arrays use the same comma encoding as the
                // default schedules, with null arrays written as "". Interval, rule, unit and
                // voucher type come from the recalculated values, and all other fields come from
                // the task.
                SqlHelper.ExecuteNonQuery(connectionString,
                    @"INSERT INTO ""ScheduledTasks"" (""SchedulingKey"", ""DocumentKey"", ""Date"", ""Time"", ""Frequency"", ""Ocurrences"", ""MonitorTime"",
                          ""Retries"", ""RetryTime"", ""Periodicity"", ""MonthRule"", ""DaysOfWeek"", ""DaysOfMonth"", ""DefaultInterval"", ""DefaultRule"",
                          ""DefaultUnitOfTime"", ""DefaultVoucherType"")
                      VALUES (@schedulingKey, @documentKey, @date, @time, @frequency, @ocurrences, @monitorTime, @retries, @retryTime, @periodicity,
                          @monthRule, @daysOfWeek, @daysOfMonth, @interval, @rule, @unitOfTime, @voucherType)",
                    SqlHelper.Parameter("schedulingKey", schedulingKey), SqlHelper.Parameter("documentKey", documentKey),
                    SqlHelper.Parameter("date", task.Date), SqlHelper.Parameter("time", task.Time), SqlHelper.Parameter("frequency", task.Frequency),
                    SqlHelper.Parameter("ocurrences", task.Ocurrences), SqlHelper.Parameter("monitorTime", task.MonitorTime),
                    SqlHelper.Parameter("retries", task.Retries), SqlHelper.Parameter("retryTime", task.RetryTime),
                    SqlHelper.Parameter("periodicity", (int)task.Periodicity), SqlHelper.Parameter("monthRule", (int)task.MonthRule),
                    SqlHelper.Parameter("daysOfWeek", string.Join(",", (task.DaysOfWeek ?? new DayOfWeek[0]).Select(d => (int)d))),
                    SqlHelper.Parameter("daysOfMonth", string.Join(",", task.DaysOfMonth ?? new int[0])),
                    SqlHelper.Parameter("interval", values.DefaultInterval), SqlHelper.Parameter("rule", values.DefaultRule),
                    SqlHelper.Parameter("unitOfTime", values.DefaultUnitOfTime), SqlHelper.Parameter("voucherType", values.DefaultVoucherType));
            }
            catch (Exception ex)
            {
                throw new Exception("SaveScheduledTask: " + ex.Message);
            }
        }

        /// <summary>Borra el documento con sus empresas, su plantilla y sus UUIDs.</summary>
        public void Delete(int schedulingDocumentId)
        {
            try
            {
                // Issues one DELETE against SchedulingDocuments filtered by NUM_DOC; a number with
                // no row deletes nothing.
                SqlHelper.ExecuteNonQuery(connectionString, @"DELETE FROM ""SchedulingDocuments"" WHERE ""NUM_DOC"" = @id",
                    SqlHelper.Parameter("id", schedulingDocumentId));
            }
            catch (Exception ex)
            {
                throw new Exception("Delete: " + ex.Message);
            }
        }

        /// <summary>Termina la secuencia de un documento recurrente: su programación y sus ejecuciones aún programadas desde esa fecha.</summary>
        public void DeletePendingBySchedulingKey(string schedulingKey, DateTime fromExecutionDate)
        {
            try
            {
                // Both statements run in one command and share @key. Only documents with this key,
                // Status 0 and an ExecutionDate at or after fromExecutionDate are deleted; earlier
                // ones and those with another status are kept. Every ScheduledTasks row for the
                // key is removed.
                SqlHelper.ExecuteNonQuery(connectionString,
                    @"DELETE FROM ""SchedulingDocuments"" WHERE ""SchedulingKey"" = @key AND ""ExecutionDate"" >= @from AND ""Status"" = 0;
                      DELETE FROM ""ScheduledTasks"" WHERE ""SchedulingKey"" = @key",
                    SqlHelper.Parameter("key", schedulingKey), SqlHelper.Parameter("from", fromExecutionDate));
            }
            catch (Exception ex)
            {
                // The failure is rethrown with the method name put in front of the original
                // message.
                throw new Exception("DeletePendingBySchedulingKey: " + ex.Message);
            }
        }

        #endregion
    }
}
