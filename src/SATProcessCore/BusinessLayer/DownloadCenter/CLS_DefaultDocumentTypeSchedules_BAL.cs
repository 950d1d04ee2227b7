using NASA.PROCNASA.DataAccess;
using NASA.PROCNASA.GLOBAL;
using SATProcessCore.BusinessLayer.DownloadCenter.Interfaces;
using SATProcessCore.EntityObjects.DownloadCenter;
using ServerZeroCore.Global.Enumeradores;
using System;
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
            this.connectionString = string.IsNullOrWhiteSpace(connectionString) ? CONFIG.SystemConnectionString : connectionString;
        }

        #endregion

        #region Methods

        /// <summary>La primera programación del tipo de documento; null si no tiene.</summary>
        public CLS_DefaultDocumentTypeSchedules_Info GetEntityObjectByDocumentKey(string documentKey)
        {
            try
            {
                return Select(@"WHERE upper(""DocumentKey"") = upper(@key)", SqlHelper.Parameter("key", documentKey));
            }
            catch (Exception ex)
            {
                throw new Exception("GetEntityObjectByDocumentKey: " + ex.Message);
            }
        }

        /// <summary>La programación del tipo de documento con esa periodicidad; null si no tiene.</summary>
        public CLS_DefaultDocumentTypeSchedules_Info GetEntityObjectByDocumentKeyAndPeriodicity(string documentKey, ePeriodicidad periodicity)
        {
            try
            {
                return Select(@"WHERE upper(""DocumentKey"") = upper(@key) AND ""DefaultPeriodicity"" = @periodicity",
                    SqlHelper.Parameter("key", documentKey), SqlHelper.Parameter("periodicity", (int)periodicity));
            }
            catch (Exception ex)
            {
                throw new Exception("GetEntityObjectByDocumentKeyAndPeriodicity: " + ex.Message);
            }
        }

        private CLS_DefaultDocumentTypeSchedules_Info Select(string where, params Npgsql.NpgsqlParameter[] parameters)
        {
            DataTable table = SqlHelper.ExecuteDataTable(connectionString,
                @"SELECT ""Id"", ""DocumentKey"", ""DefaultPeriodicity"", ""DefaultData"", ""DefaultExecutionTime"", ""DefaultInterval"",
                         ""DefaultRule"", ""DefaultUnitOfTime"", ""DefaultMonthRule"", ""DefaultDaysOfWeek""
                  FROM ""DefaultDocumentTypeSchedules"" " + where + @" ORDER BY ""Id"" LIMIT 1", parameters);

            if (table.Rows.Count == 0)
                return null;

            DataRow row = table.Rows[0];
            return new CLS_DefaultDocumentTypeSchedules_Info
            {
                Id = Convert.ToInt32(row["Id"]),
                DocumentKey = row["DocumentKey"].ToString(),
                DefaultPeriodicity = (ePeriodicidad)Convert.ToInt32(row["DefaultPeriodicity"]),
                DefaultData = row["DefaultData"].ToString(),
                DefaultExecutionTime = row["DefaultExecutionTime"] == DBNull.Value ? DateTime.Today : Convert.ToDateTime(row["DefaultExecutionTime"]),
                DefaultInterval = Convert.ToInt32(row["DefaultInterval"]),
                DefaultRule = row["DefaultRule"].ToString(),
                DefaultUnitOfTime = row["DefaultUnitOfTime"].ToString(),
                DefaultMonthRule = (eReglasMensuales)Convert.ToInt32(row["DefaultMonthRule"]),
                DefaultDaysOfWeek = row["DefaultDaysOfWeek"].ToString()
                    .Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(d => (DayOfWeek)Convert.ToInt32(d)).ToArray()
            };
        }

        #endregion
    }
}
