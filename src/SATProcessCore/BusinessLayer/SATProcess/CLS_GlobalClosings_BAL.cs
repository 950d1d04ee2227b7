/*
 * Reads and writes monthly closing records per project in the GlobalClosings table of a PostgreSQL
 * database. The connection is fixed in the constructor. Both lookups pass their WHERE clause and
 * parameters to the private Select, which runs one query with a fixed column list and maps each
 * row. Save is a single upsert keyed on project, year and month. Every public method rewraps
 * failures as a new Exception whose message is the method name followed by the original message.
 */
using NASA.PROCNASA.DataAccess;
using NASA.PROCNASA.GLOBAL;
using SATProcessCore.EntityObjects.SATProcess;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace SATProcessCore.BusinessLayer.SATProcess
{
    /// <summary>
    /// Cierres mensuales por proyecto (tabla GlobalClosings de la base central).
    /// </summary>
    public class CLS_GlobalClosings_BAL
    {
        #region Fields

        private readonly string connectionString;

        #endregion

        #region Constructors

        public CLS_GlobalClosings_BAL() : this("")
        {
        }

        public CLS_GlobalClosings_BAL(string connectionString)
        {
            // A null, empty or whitespace-only argument falls back to
            // CONFIG.SystemConnectionString; the parameterless constructor passes "" to take that
            // path.
            this.connectionString = string.IsNullOrWhiteSpace(connectionString) ? CONFIG.SystemConnectionString : connectionString;
        }

        #endregion

        #region Methods

        public List<CLS_GlobalClosings_Info> GetClosedMonthsByYear(int year)
        {
            try
            {
                // Spans every project. The IsClosed condition drops reopened months, so the list
                // has one entry per project and month still closed in that year.
                return Select(@"WHERE ""ClosedYear"" = @year AND ""IsClosed""", SqlHelper.Parameter("year", year));
            }
            catch (Exception ex)
            {
                throw new Exception("GetClosedMonthsByYear: " + ex.Message);
            }
        }

        public CLS_GlobalClosings_Info GetEntityObjectByYearMonthAndProjectID(int year, int month, int projectId)
        {
            try
            {
                // The ON CONFLICT target in Save needs a unique key on project, year and month, so
                // at most one row matches. FirstOrDefault turns no match into null instead of
                // throwing.
                return Select(@"WHERE ""ClosedYear"" = @year AND ""ClosedMonth"" = @month AND ""ProjectID"" = @project",
                    SqlHelper.Parameter("year", year), SqlHelper.Parameter("month", month), SqlHelper.Parameter("project", projectId)).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw new Exception("GetEntityObjectByYearMonthAndProjectID: " + ex.Message);
            }
        }

        /// <summary>Guarda el cierre (uno por proyecto, año y mes) y devuelve su ID.</summary>
        public int Save(CLS_GlobalClosings_Info closing)
        {
            try
            {
                // Inserts the row, or updates the existing row for the same project, year and
                // month; RETURNING gives the ID in both cases. On update, IsClosed is always
                // overwritten, but each date is kept when the new value arrives as NULL. For
                // example, reopening with IsClosed false, a null ClosingDate and a ReopeningDate
                // keeps the original closing date and adds the reopening date.
                return Convert.ToInt32(SqlHelper.ExecuteScalar(connectionString,
                    @"INSERT INTO ""GlobalClosings"" (""ProjectID"", ""ClosedYear"", ""ClosedMonth"", ""IsClosed"", ""ClosingDate"", ""ReopeningDate"")
                      VALUES (@project, @year, @month, @closed, @closingDate, @reopeningDate)
                      ON CONFLICT (""ProjectID"", ""ClosedYear"", ""ClosedMonth"") DO UPDATE SET ""IsClosed"" = @closed,
                          ""ClosingDate"" = COALESCE(@closingDate, ""GlobalClosings"".""ClosingDate""),
                          ""ReopeningDate"" = COALESCE(@reopeningDate, ""GlobalClosings"".""ReopeningDate"")
                      RETURNING ""ID""",
                    SqlHelper.Parameter("project", closing.ProjectID), SqlHelper.Parameter("year", closing.ClosedYear),
                    SqlHelper.Parameter("month", closing.ClosedMonth), SqlHelper.Parameter("closed", closing.IsClosed),
                    SqlHelper.Parameter("closingDate", closing.ClosingDate), SqlHelper.Parameter("reopeningDate", closing.ReopeningDate)));
            }
            catch (Exception ex)
            {
                throw new Exception("Save: " + ex.Message);
            }
        }

        private List<CLS_GlobalClosings_Info> Select(string where, params Npgsql.NpgsqlParameter[] parameters)
        {
            DataTable table = SqlHelper.ExecuteDataTable(connectionString,
                @"SELECT ""ID"", ""ProjectID"", ""ClosedYear"", ""ClosedMonth"", ""IsClosed"", ""ClosingDate"", ""ReopeningDate"" FROM ""GlobalClosings"" " + where,
                parameters);

            // The dates use as DateTime?, so a DBNull column becomes null instead of failing a
            // conversion.
            return table.Rows.Cast<DataRow>().Select(row => new CLS_GlobalClosings_Info
            {
                ID = Convert.ToInt32(row["ID"]),
                ProjectID = Convert.ToInt32(row["ProjectID"]),
                ClosedYear = Convert.ToInt32(row["ClosedYear"]),
                ClosedMonth = Convert.ToInt32(row["ClosedMonth"]),
                IsClosed = Convert.ToBoolean(row["IsClosed"]),
                ClosingDate = row["ClosingDate"] as DateTime?,
                ReopeningDate = row["ReopeningDate"] as DateTime?
            }).ToList();
        }

        #endregion
    }
}
