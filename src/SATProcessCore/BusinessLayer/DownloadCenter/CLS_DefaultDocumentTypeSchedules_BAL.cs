/*
 * Reads and writes the default schedule for each document type in a PostgreSQL table through
 * SqlHelper, and maps each row to CLS_DefaultDocumentTypeSchedules_Info. The three public readers
 * differ only in the WHERE text they pass to the private Select, which adds the joined display
 * name and a fixed Id order. Save chooses UPDATE or INSERT from the entity's Id and writes the
 * returned key back into it. Day lists are stored as comma-separated text, so Save and Select must
 * keep the same encoding.
 */
using NASA.PROCNASA.DataAccess;
using NASA.PROCNASA.GLOBAL;
using SATProcessCore.BusinessLayer.DownloadCenter.Interfaces;
using SATProcessCore.EntityObjects.DownloadCenter;
using ServerZeroCore.Global.Enumeradores;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace SATProcessCore.BusinessLayer.DownloadCenter
{
    /// <summary>
    /// La programación propuesta para cada tipo de documento (tabla DefaultDocumentTypeSchedules de la base central).
    /// </summary>
    public class CLS_DefaultDocumentTypeSchedules_BAL : IDefaultDocumentTypeSchedules
    {
        #region Fields

        private readonly string connectionString;

        #endregion

        #region Constructors

        public CLS_DefaultDocumentTypeSchedules_BAL(string connectionString)
        {
            // A null, empty or whitespace-only argument falls back to
            // CONFIG.SystemConnectionString, so passing "" selects the system database.
            this.connectionString = string.IsNullOrWhiteSpace(connectionString) ? CONFIG.SystemConnectionString : connectionString;
        }

        #endregion

        #region Methods

        /// <summary>La primera programación del tipo de documento; null si no tiene.</summary>
        public CLS_DefaultDocumentTypeSchedules_Info GetEntityObjectByDocumentKey(string documentKey)
        {
            try
            {
                // Both sides are upper-cased, so the key matches regardless of case. Select orders
                // by Id, so FirstOrDefault returns the lowest-Id match, or null when there is
                // none.
                return Select(@"WHERE upper(s.""DocumentKey"") = upper(@key)", SqlHelper.Parameter("key", documentKey)).FirstOrDefault();
            }
            catch (Exception ex)
            {
                // Any failure is rethrown as a plain Exception whose message is the method name, a
                // colon and the original message; every public method here uses this pattern.
                throw new Exception("GetEntityObjectByDocumentKey: " + ex.Message);
            }
        }

        /// <summary>La programación del tipo de documento con esa periodicidad; null si no tiene.</summary>
        public CLS_DefaultDocumentTypeSchedules_Info GetEntityObjectByDocumentKeyAndPeriodicity(string documentKey, ePeriodicidad periodicity)
        {
            try
            {
                // Periodicity is compared as its int enum value, which is the form Save writes.
                return Select(@"WHERE upper(s.""DocumentKey"") = upper(@key) AND s.""DefaultPeriodicity"" = @periodicity",
                    SqlHelper.Parameter("key", documentKey), SqlHelper.Parameter("periodicity", (int)periodicity)).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw new Exception("GetEntityObjectByDocumentKeyAndPeriodicity: " + ex.Message);
            }
        }

        /// <summary>Todas las programaciones; sin nombre propio llevan el de su tipo de documento.</summary>
        public List<CLS_DefaultDocumentTypeSchedules_Info> GetEntityObjects()
        {
            try
            {
                // An empty WHERE makes Select return every row, ordered by Id.
                return Select("");
            }
            catch (Exception ex)
            {
                throw new Exception("GetEntityObjects: " + ex.Message);
            }
        }

        /// <summary>Guarda la programación (nueva si no tiene Id) y devuelve su Id; 0 si ya no existe.</summary>
        public int Save(CLS_DefaultDocumentTypeSchedules_Info info)
        {
            try
            {
                // The ternary is in parentheses so that RETURNING "Id" is appended to whichever
                // statement is chosen; without them the + would attach only to the INSERT text. An
                // Id above 0 updates that row and any other value inserts, and every parameter, id
                // included, is sent in both cases. Null day arrays are written as ""; Monday and
                // Wednesday become "1,3", and days of month 1 and 15 become "1,15".
                object id = SqlHelper.ExecuteScalar(connectionString,
                    (info.Id > 0
                        ? @"UPDATE ""DefaultDocumentTypeSchedules"" SET ""DocumentKey"" = @key, ""Name"" = @name, ""Status"" = @status,
                              ""DefaultPeriodicity"" = @periodicity, ""DefaultData"" = @data, ""DefaultExecutionTime"" = @time, ""DefaultInterval"" = @interval,
                              ""DefaultRule"" = @rule, ""DefaultUnitOfTime"" = @unit, ""DefaultMonthRule"" = @monthRule, ""DefaultDaysOfWeek"" = @daysOfWeek,
                              ""DefaultDaysOfMonth"" = @daysOfMonth, ""SchedulingKey"" = @schedulingKey, ""DefaultVoucherType"" = @voucherType
                            WHERE ""Id"" = @id "
                        : @"INSERT INTO ""DefaultDocumentTypeSchedules"" (""DocumentKey"", ""Name"", ""Status"", ""DefaultPeriodicity"", ""DefaultData"",
                              ""DefaultExecutionTime"", ""DefaultInterval"", ""DefaultRule"", ""DefaultUnitOfTime"", ""DefaultMonthRule"", ""DefaultDaysOfWeek"",
                              ""DefaultDaysOfMonth"", ""SchedulingKey"", ""DefaultVoucherType"")
                            VALUES (@key, @name, @status, @periodicity, @data, @time, @interval, @rule, @unit, @monthRule, @daysOfWeek, @daysOfMonth,
                              @schedulingKey, @voucherType) ") + @"RETURNING ""Id""",
                    SqlHelper.Parameter("id", info.Id), SqlHelper.Parameter("key", info.DocumentKey), SqlHelper.Parameter("name", info.Name),
                    SqlHelper.Parameter("status", info.Status), SqlHelper.Parameter("periodicity", (int)info.DefaultPeriodicity),
                    SqlHelper.Parameter("data", info.DefaultData), SqlHelper.Parameter("time", info.DefaultExecutionTime),
                    SqlHelper.Parameter("interval", info.DefaultInterval), SqlHelper.Parameter("rule", info.DefaultRule),
                    SqlHelper.Parameter("unit", info.DefaultUnitOfTime), SqlHelper.Parameter("monthRule", (int)info.DefaultMonthRule),
                    SqlHelper.Parameter("daysOfWeek", string.Join(",", (info.DefaultDaysOfWeek ?? new DayOfWeek[0]).Select(d => (int)d))),
                    SqlHelper.Parameter("daysOfMonth", string.Join(",", info.DefaultDaysOfMonth ?? new int[0])),
                    SqlHelper.Parameter("schedulingKey", info.SchedulingKey), SqlHelper.Parameter("voucherType", info.DefaultVoucherType));

                // A null scalar leaves info.Id as it was; otherwise the returned key is written
                // back, so an insert that returns 42 sets info.Id to 42.
                info.Id = id == null ? info.Id : Convert.ToInt32(id);
                return id == null ? 0 : info.Id;
            }
            catch (Exception ex)
            {
                throw new Exception("Save: " + ex.Message);
            }
        }

        /// <summary>
        /// The where text is concatenated into the SQL as given, so it must be empty or a WHERE
        /// clause; values go only through parameters. LEFT JOIN keeps schedules whose key has no
        /// DocumentTypes row. COALESCE takes the schedule's own name, then the type's name, then
        /// the key itself.
        /// </summary>
        private List<CLS_DefaultDocumentTypeSchedules_Info> Select(string where, params Npgsql.NpgsqlParameter[] parameters)
        {
            DataTable table = SqlHelper.ExecuteDataTable(connectionString,
                @"SELECT s.""Id"", s.""DocumentKey"", COALESCE(s.""Name"", t.""Name"", s.""DocumentKey"") AS ""Name"", s.""Status"", s.""DefaultPeriodicity"",
                         s.""DefaultData"", s.""DefaultExecutionTime"", s.""DefaultInterval"", s.""DefaultRule"", s.""DefaultUnitOfTime"", s.""DefaultMonthRule"",
                         s.""DefaultDaysOfWeek"", s.""DefaultDaysOfMonth"", s.""SchedulingKey"", s.""DefaultVoucherType""
                  FROM ""DefaultDocumentTypeSchedules"" s LEFT JOIN ""DocumentTypes"" t ON t.""DocumentKey"" = s.""DocumentKey"" " + where + @" ORDER BY s.""Id""",
                parameters);

            // DBNull text columns become "" through ToString, while SchedulingKey and
            // DefaultVoucherType use as string and stay null. A null DefaultExecutionTime becomes
            // today at midnight. Day lists are split on commas with empty entries dropped, so ""
            // reads back as an empty array and "1,3" as Monday and Wednesday. Numeric and boolean
            // columns go through Convert, which throws on DBNull.
            return table.Rows.Cast<DataRow>().Select(row => new CLS_DefaultDocumentTypeSchedules_Info
            {
                Id = Convert.ToInt32(row["Id"]),
                DocumentKey = row["DocumentKey"].ToString(),
                Name = row["Name"].ToString(),
                Status = Convert.ToBoolean(row["Status"]),
                DefaultPeriodicity = (ePeriodicidad)Convert.ToInt32(row["DefaultPeriodicity"]),
                DefaultData = row["DefaultData"].ToString(),
                DefaultExecutionTime = row["DefaultExecutionTime"] == DBNull.Value ? DateTime.Today : Convert.ToDateTime(row["DefaultExecutionTime"]),
                DefaultInterval = Convert.ToInt32(row["DefaultInterval"]),
                DefaultRule = row["DefaultRule"].ToString(),
                DefaultUnitOfTime = row["DefaultUnitOfTime"].ToString(),
                DefaultMonthRule = (eReglasMensuales)Convert.ToInt32(row["DefaultMonthRule"]),
                DefaultDaysOfWeek = row["DefaultDaysOfWeek"].ToString()
                    .Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(d => (DayOfWeek)Convert.ToInt32(d)).ToArray(),
                DefaultDaysOfMonth = row["DefaultDaysOfMonth"].ToString()
                    .Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(d => Convert.ToInt32(d)).ToArray(),
                SchedulingKey = row["SchedulingKey"] as string,
                DefaultVoucherType = row["DefaultVoucherType"] as string
            }).ToList();
        }

        #endregion
    }
}
