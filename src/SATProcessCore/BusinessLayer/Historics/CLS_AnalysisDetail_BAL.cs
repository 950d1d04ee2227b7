/*
 * Reads and updates the monthly analysis detail rows of the database behind the given connection
 * string, which is PostgreSQL, as the Npgsql parameters and ANY show. One shared SELECT, with a
 * per-row count of Incidents, feeds a private mapper. The public read also loads each detail's
 * incidents, while the internal batch read does not. Save rewrites only the progress and
 * resolution fields of an existing row.
 */
using NASA.PROCNASA.DataAccess;
using SATProcessCore.EntityObjects.Enums.Historics;
using SATProcessCore.EntityObjects.Historics;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace SATProcessCore.BusinessLayer.Historics
{
    /// <summary>
    /// Detalles (meses) de los análisis históricos de un proyecto (base eBook del proyecto).
    /// </summary>
    public class CLS_AnalysisDetail_BAL
    {
        #region Fields

        /// <summary>
        /// The trailing space lets callers append their WHERE text directly. TotalIncidents comes
        /// from a subquery, so it reflects the Incidents table at read time.
        /// </summary>
        private const string SelectSql = @"SELECT d.""ID"", d.""AnalysisID"", d.""Year"", d.""MonthNumber"", d.""Metadata"", d.""Invoices"",
                d.""DifferencesInEmited"", d.""DifferencesInReceived"", d.""Step"", d.""WhoSolved"", d.""Result"", d.""StartDate"", d.""EndDate"",
                d.""Solved"", d.""DownloadedMetadata"", d.""Downloaded"", d.""Updated"",
                (SELECT COUNT(*) FROM ""Incidents"" i WHERE i.""AnalysisDetailID"" = d.""ID"") AS ""TotalIncidents""
            FROM ""AnalysisDetail"" d ";

        private readonly string connectionString;

        #endregion

        #region Constructors

        public CLS_AnalysisDetail_BAL(string connectionString)
        {
            this.connectionString = connectionString;
        }

        #endregion

        #region Methods

        /// <summary>El detalle con sus incidencias; null si no existe.</summary>
        public CLS_AnalysisDetail_Info GetEntityObject(int id)
        {
            try
            {
                // FirstOrDefault yields null when no row has this ID, and that null is returned.
                CLS_AnalysisDetail_Info detail = Select(@"WHERE d.""ID"" = @id", SqlHelper.Parameter("id", id)).FirstOrDefault();

                // Incidents are fetched with a second query, only for an existing detail.
                if (detail != null)
                    detail.Incidents = new CLS_Incidents_BAL(connectionString).GetByAnalysisDetailID(detail.ID);

                return detail;
            }
            catch (Exception ex)
            {
                // Any failure becomes a plain Exception whose message is prefixed with the method
                // name; the inner exception and stack trace are dropped.
                throw new Exception("GetEntityObject: " + ex.Message);
            }
        }

        public void Save(CLS_AnalysisDetail_Info detail)
        {
            try
            {
                // Matches by ID only, and the affected-row count is not checked, so an unknown ID
                // changes nothing silently. Step is written as its int, which Select casts back.
                SqlHelper.ExecuteNonQuery(connectionString,
                    @"UPDATE ""AnalysisDetail"" SET ""Step"" = @step, ""WhoSolved"" = @who, ""Result"" = @result, ""Solved"" = @solved,
                          ""DownloadedMetadata"" = @downloadedMetadata, ""Downloaded"" = @downloaded, ""Updated"" = @updated
                      WHERE ""ID"" = @id",
                    SqlHelper.Parameter("id", detail.ID), SqlHelper.Parameter("step", (int)detail.Step),
                    SqlHelper.Parameter("who", detail.WhoSolved), SqlHelper.Parameter("result", detail.Result),
                    SqlHelper.Parameter("solved", detail.Solved), SqlHelper.Parameter("downloadedMetadata", detail.DownloadedMetadata),
                    SqlHelper.Parameter("downloaded", detail.Downloaded), SqlHelper.Parameter("updated", detail.Updated));
            }
            catch (Exception ex)
            {
                throw new Exception("Save: " + ex.Message);
            }
        }

        /// <summary>Los detalles (sin incidencias) de los análisis dados, por año y mes.</summary>
        internal List<CLS_AnalysisDetail_Info> GetByAnalysisIDs(int[] analysisIds)
        {
            // ANY(@ids) matches all IDs of the array in one query, and an empty array matches
            // none. Sorting by Year then MonthNumber interleaves analyses: ids {3, 5} give the
            // rows of 3 and 5 mixed in month order.
            return Select(@"WHERE d.""AnalysisID"" = ANY(@ids) ORDER BY d.""Year"", d.""MonthNumber""", SqlHelper.Parameter("ids", analysisIds));
        }

        private List<CLS_AnalysisDetail_Info> Select(string where, params Npgsql.NpgsqlParameter[] parameters)
        {
            DataTable table = SqlHelper.ExecuteDataTable(connectionString, SelectSql + where, parameters);

            // Convert.ToInt32 and ToBoolean throw on DBNull, so those columns must hold values. A
            // null WhoSolved or Result becomes an empty string, and null dates become null through
            // the as cast.
            return table.Rows.Cast<DataRow>().Select(row => new CLS_AnalysisDetail_Info
            {
                ID = Convert.ToInt32(row["ID"]),
                AnalysisID = Convert.ToInt32(row["AnalysisID"]),
                Year = Convert.ToInt32(row["Year"]),
                MonthNumber = Convert.ToInt32(row["MonthNumber"]),
                Metadata = Convert.ToInt32(row["Metadata"]),
                Invoices = Convert.ToInt32(row["Invoices"]),
                DifferencesInEmited = Convert.ToInt32(row["DifferencesInEmited"]),
                DifferencesInReceived = Convert.ToInt32(row["DifferencesInReceived"]),
                Step = (eHistoricStep)Convert.ToInt32(row["Step"]),
                TotalIncidents = Convert.ToInt32(row["TotalIncidents"]),
                WhoSolved = row["WhoSolved"].ToString(),
                Result = row["Result"].ToString(),
                StartDate = row["StartDate"] as DateTime?,
                EndDate = row["EndDate"] as DateTime?,
                Solved = Convert.ToBoolean(row["Solved"]),
                DownloadedMetadata = Convert.ToBoolean(row["DownloadedMetadata"]),
                Downloaded = Convert.ToBoolean(row["Downloaded"]),
                Updated = Convert.ToBoolean(row["Updated"])
            }).ToList();
        }

        #endregion
    }
}
