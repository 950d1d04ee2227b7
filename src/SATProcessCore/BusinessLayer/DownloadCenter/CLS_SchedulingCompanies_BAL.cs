/*
 * Reads and inserts the per-company rows that belong to one scheduled document, keyed by
 * SchedulingDocumentId. Two readers return raw DataTables built from the shared Columns prefix,
 * and one of them is narrowed to a single CompanyId. A third reader maps a different column set
 * into CLS_SchedulingCompanies_Info. Save only inserts, and it needs SchedulingDocumentId set to
 * the number of the owning document. StartDate moves between a database null and DateTime.MinValue
 * in both directions.
 */
using NASA.PROCNASA.DataAccess;
using NASA.PROCNASA.GLOBAL;
using SATProcessCore.BusinessLayer.DownloadCenter.Interfaces;
using SATProcessCore.EntityObjects.DownloadCenter;
using SATProcessCore.EntityObjects.Enums.DownloadCenter;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace SATProcessCore.BusinessLayer.DownloadCenter
{
    /// <summary>
    /// Las empresas de cada documento programado (tabla SchedulingCompanies de la base central).
    /// </summary>
    public class CLS_SchedulingCompanies_BAL : ISchedulingCompanies
    {
        #region Fields

        private readonly string connectionString;

        private const string Columns =
            @"SELECT ""Rfc"", ""Company"", ""Status"", ""DownloadStatus"", ""VerificationStatus"", ""Information"", ""Result"", ""StartDate"",
                     ""EndDate"", ""ProgressPorcentage"", ""CompanyId""
              FROM ""SchedulingCompanies"" WHERE ""SchedulingDocumentId"" = @doc ";

        #endregion

        #region Constructors

        public CLS_SchedulingCompanies_BAL(string connectionString)
        {
            // A blank or null argument falls back to CONFIG.SystemConnectionString.
            this.connectionString = string.IsNullOrWhiteSpace(connectionString) ? CONFIG.SystemConnectionString : connectionString;
        }

        #endregion

        #region Methods

        public DataTable GetSchedulingCompanies(int schedulingDocumentId)
        {
            try
            {
                // The result columns are exactly those listed in Columns, ordered by company name.
                // A document without companies gives an empty table.
                return SqlHelper.ExecuteDataTable(connectionString, Columns + @"ORDER BY ""Company""", SqlHelper.Parameter("doc", schedulingDocumentId));
            }
            catch (Exception ex)
            {
                throw new Exception("GetSchedulingCompanies: " + ex.Message);
            }
        }

        public DataTable GetSchedulingCompaniesById(int schedulingDocumentId, int companyId)
        {
            try
            {
                // Adds the CompanyId condition after the shared WHERE, so a row must match both
                // the document and the company.
                return SqlHelper.ExecuteDataTable(connectionString, Columns + @"AND ""CompanyId"" = @company ORDER BY ""Company""",
                    SqlHelper.Parameter("doc", schedulingDocumentId), SqlHelper.Parameter("company", companyId));
            }
            catch (Exception ex)
            {
                throw new Exception("GetSchedulingCompaniesById: " + ex.Message);
            }
        }

        public List<CLS_SchedulingCompanies_Info> GetSchedulingCompaniesBySchedulingDocumentId(int schedulingDocumentId)
        {
            try
            {
                // This column list differs from Columns: it adds Id and SchedulingDocumentId and
                // leaves out EndDate and ProgressPorcentage, so the entity built here never gets
                // those two.
                DataTable table = SqlHelper.ExecuteDataTable(connectionString,
                    @"SELECT ""Id"", ""SchedulingDocumentId"", ""CompanyId"", ""Company"", ""Rfc"", ""Status"", ""DownloadStatus"", ""VerificationStatus"",
                             ""Information"", ""Result"", ""StartDate""
                      FROM ""SchedulingCompanies"" WHERE ""SchedulingDocumentId"" = @doc ORDER BY ""Company""",
                    SqlHelper.Parameter("doc", schedulingDocumentId));

                // The status columns are stored as ints and cast back to eStatus. A null StartDate
                // becomes DateTime.MinValue, which Save turns back into null.
                return table.Rows.Cast<DataRow>().Select(row => new CLS_SchedulingCompanies_Info
                {
                    Id = Convert.ToInt32(row["Id"]),
                    SchedulingDocumentId = Convert.ToInt32(row["SchedulingDocumentId"]),
                    CompanyId = Convert.ToInt32(row["CompanyId"]),
                    Company = row["Company"].ToString(),
                    Rfc = row["Rfc"].ToString(),
                    Status = (eStatus)Convert.ToInt32(row["Status"]),
                    DownloadStatus = (eStatus)Convert.ToInt32(row["DownloadStatus"]),
                    VerificationStatus = (eStatus)Convert.ToInt32(row["VerificationStatus"]),
                    Information = row["Information"].ToString(),
                    Result = row["Result"].ToString(),
                    StartDate = row["StartDate"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(row["StartDate"])
                }).ToList();
            }
            catch (Exception ex)
            {
                throw new Exception("GetSchedulingCompaniesBySchedulingDocumentId: " + ex.Message);
            }
        }

        /// <summary>Guarda la empresa en su documento (SchedulingDocumentId) y devuelve su Id.</summary>
        public int Save(CLS_SchedulingCompanies_Info company)
        {
            try
            {
                // Always inserts a new row and returns its generated Id, so saving the same entity
                // twice gives two rows. A StartDate of DateTime.MinValue is sent as a null
                // parameter, and the enums are written as their int values.
                return Convert.ToInt32(SqlHelper.ExecuteScalar(connectionString,
                    @"INSERT INTO ""SchedulingCompanies"" (""SchedulingDocumentId"", ""CompanyId"", ""Company"", ""Rfc"", ""Status"", ""DownloadStatus"",
                          ""VerificationStatus"", ""Information"", ""Result"", ""StartDate"")
                      VALUES (@doc, @company, @name, @rfc, @status, @downloadStatus, @verificationStatus, @information, @result, @startDate)
                      RETURNING ""Id""",
                    SqlHelper.Parameter("doc", company.SchedulingDocumentId), SqlHelper.Parameter("company", company.CompanyId),
                    SqlHelper.Parameter("name", company.Company), SqlHelper.Parameter("rfc", company.Rfc),
                    SqlHelper.Parameter("status", (int)company.Status), SqlHelper.Parameter("downloadStatus", (int)company.DownloadStatus),
                    SqlHelper.Parameter("verificationStatus", (int)company.VerificationStatus),
                    SqlHelper.Parameter("information", company.Information), SqlHelper.Parameter("result", company.Result),
                    SqlHelper.Parameter("startDate", company.StartDate == DateTime.MinValue ? (DateTime?)null : company.StartDate)));
            }
            catch (Exception ex)
            {
                // The failure is rethrown with the method name put in front of the original
                // message.
                throw new Exception("Save: " + ex.Message);
            }
        }

        #endregion
    }
}
