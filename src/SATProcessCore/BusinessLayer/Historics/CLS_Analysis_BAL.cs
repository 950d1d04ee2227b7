/*
 * Reads and writes rows of the "Analysis" table through SqlHelper, using the connection string
 * given to the constructor, and maps each row to a CLS_Analysis_Info. Every read goes through
 * Select, which appends a WHERE or ORDER BY clause to one shared column list. The public readers
 * then attach details through WithDetails, which runs one batched query for all loaded analyses.
 * Save inserts or updates depending on whether the ID is zero, and returns the ID reported by the
 * database. Each public method rethrows a failure as a new Exception whose message is prefixed
 * with the method's name.
 */
using NASA.PROCNASA.DataAccess;
using SATProcessCore.EntityObjects.Historics;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace SATProcessCore.BusinessLayer.Historics
{
    /// <summary>
    /// Análisis históricos de un proyecto (base eBook del proyecto): uno por ejecución del proceso histórico.
    /// </summary>
    public class CLS_Analysis_BAL
    {
        #region Fields

        /// <summary>
        /// The trailing space lets Select append its clause directly. The column names here must
        /// match the keys that Select reads from each row.
        /// </summary>
        private const string SelectSql = @"SELECT ""ID"", ""ProjectID"", ""ProjectName"", ""AnalysisMode"", ""ExecutedAnalysis"", ""ExecutionID"", ""Solved"", ""Result""
            FROM ""Analysis"" ";

        /// <summary>
        /// Set once at construction and also passed to CLS_AnalysisDetail_BAL in WithDetails, so
        /// details are read from the same database as their analyses.
        /// </summary>
        private readonly string connectionString;

        #endregion

        #region Constructors

        public CLS_Analysis_BAL(string connectionString)
        {
            this.connectionString = connectionString;
        }

        #endregion

        #region Methods

        /// <summary>Los análisis del proyecto con sus detalles, sin las incidencias de cada detalle.</summary>
        public List<CLS_Analysis_Info> GetAnalysisWithoutIncidents()
        {
            try
            {
                // There is no WHERE clause, so this loads every analysis in the table ordered by
                // ID, then fetches the details of all of them in one query.
                return WithDetails(Select(@"ORDER BY ""ID"""));
            }
            catch (Exception ex)
            {
                throw new Exception("GetAnalysisWithoutIncidents: " + ex.Message);
            }
        }

        /// <summary>El análisis del proyecto en la ejecución dada; sin él, un objeto nulo (IsNullObject).</summary>
        public CLS_Analysis_Info GetAnalysisByExecutionID(int executionId, bool withDetails)
        {
            try
            {
                // ORDER BY "ID" DESC with LIMIT 1 means that when several analyses share the
                // execution ID, only the one with the highest ID is returned. The list therefore
                // holds zero or one item.
                List<CLS_Analysis_Info> analysis = Select(@"WHERE ""ExecutionID"" = @execution ORDER BY ""ID"" DESC LIMIT 1",
                    SqlHelper.Parameter("execution", executionId));

                // WithDetails fills Details on the list items in place, so its return value is not
                // needed here.
                if (withDetails)
                    WithDetails(analysis);

                // When no row matched, the caller gets an empty object with IsNullObject set
                // instead of null, so callers must test that flag.
                return analysis.FirstOrDefault() ?? new CLS_Analysis_Info { IsNullObject = true };
            }
            catch (Exception ex)
            {
                throw new Exception("GetAnalysisByExecutionID: " + ex.Message);
            }
        }

        /// <summary>El análisis sin sus detalles; null si no existe.</summary>
        public CLS_Analysis_Info GetObjectWithoutDetails(int id)
        {
            try
            {
                // Unlike GetAnalysisByExecutionID, a missing ID gives null here, and Details is
                // never loaded.
                return Select(@"WHERE ""ID"" = @id", SqlHelper.Parameter("id", id)).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw new Exception("GetObjectWithoutDetails: " + ex.Message);
            }
        }

        /// <summary>Agrega el análisis (ID 0) o lo actualiza (sin sus detalles); devuelve su ID.</summary>
        public int Save(CLS_Analysis_Info analysis)
        {
            try
            {
                // An ID of 0 means a new row; any other ID rewrites that row. Details are not
                // written in either case.
                string sql = analysis.ID == 0
                    ? @"INSERT INTO ""Analysis"" (""ProjectID"", ""ProjectName"", ""AnalysisMode"", ""ExecutedAnalysis"", ""ExecutionID"", ""Solved"", ""Result"")
                        VALUES (@project, @name, @mode, @executed, @execution, @solved, @result) RETURNING ""ID"""
                    : @"UPDATE ""Analysis"" SET ""ProjectID"" = @project, ""ProjectName"" = @name, ""AnalysisMode"" = @mode,
                        ""ExecutedAnalysis"" = @executed, ""ExecutionID"" = @execution, ""Solved"" = @solved, ""Result"" = @result
                        WHERE ""ID"" = @id RETURNING ""ID""";

                // The "id" parameter is sent in both cases even though only the UPDATE uses it.
                // The enums are stored as their integer values, which matches the casts in Select.
                return Convert.ToInt32(SqlHelper.ExecuteScalar(connectionString, sql,
                    SqlHelper.Parameter("id", analysis.ID), SqlHelper.Parameter("project", analysis.ProjectID),
                    SqlHelper.Parameter("name", analysis.ProjectName), SqlHelper.Parameter("mode", (int)analysis.AnalysisMode),
                    SqlHelper.Parameter("executed", (int)analysis.ExecutedAnalysis), SqlHelper.Parameter("execution", analysis.ExecutionID),
                    SqlHelper.Parameter("solved", analysis.Solved), SqlHelper.Parameter("result", analysis.Result)));
            }
            catch (Exception ex)
            {
                throw new Exception("Save: " + ex.Message);
            }
        }

        /// <summary>
        /// Collects the IDs of all the given analyses and fetches their details in a single call.
        /// Each analysis then gets the details whose AnalysisID equals its ID. For example, with
        /// analyses 3 and 5 and details only for 3, analysis 5 gets an empty list.
        /// </summary>
        private List<CLS_Analysis_Info> WithDetails(List<CLS_Analysis_Info> analysis)
        {
            List<CLS_AnalysisDetail_Info> details = new CLS_AnalysisDetail_BAL(connectionString).GetByAnalysisIDs(analysis.Select(x => x.ID).ToArray());
            analysis.ForEach(x => x.Details = details.FindAll(d => d.AnalysisID == x.ID));
            return analysis;
        }

        /// <summary>
        /// The where text is appended verbatim to SelectSql, so it must begin with WHERE or ORDER
        /// BY. Values are passed only as parameters.
        /// </summary>
        private List<CLS_Analysis_Info> Select(string where, params Npgsql.NpgsqlParameter[] parameters)
        {
            DataTable table = SqlHelper.ExecuteDataTable(connectionString, SelectSql + where, parameters);

            // Convert on a DBNull throws, so ID, ProjectID, both modes, ExecutionID and Solved
            // must be non-null. A null ProjectName or Result becomes an empty string through
            // ToString.
            return table.Rows.Cast<DataRow>().Select(row => new CLS_Analysis_Info
            {
                ID = Convert.ToInt32(row["ID"]),
                ProjectID = Convert.ToInt32(row["ProjectID"]),
                ProjectName = row["ProjectName"].ToString(),
                AnalysisMode = (AnalysisType)Convert.ToInt32(row["AnalysisMode"]),
                ExecutedAnalysis = (AnalysisType)Convert.ToInt32(row["ExecutedAnalysis"]),
                ExecutionID = Convert.ToInt32(row["ExecutionID"]),
                Solved = Convert.ToBoolean(row["Solved"]),
                Result = row["Result"].ToString()
            }).ToList();
        }

        #endregion
    }
}
