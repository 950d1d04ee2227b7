/*
 * Records and reads back the log of daily reconciliation checks per project in
 * BitacoraCuadresDiarios. Save inserts one row per check with the project, date range and user.
 * GetUltimaConsulta takes the newest row for a project and formats it as one line of text, or
 * returns an empty string when the project has none. Both use the connection chosen once in the
 * constructor, falling back to CONFIG.SystemConnectionString when none is given.
 */
using NASA.PROCNASA.DataAccess;
using NASA.PROCNASA.GLOBAL;
using System;
using System.Data;

namespace SATProcessCore.BusinessLayer.SATProcess
{
    /// <summary>
    /// La bitácora de las comprobaciones de días de cada proyecto (tabla BitacoraCuadresDiarios de la base central).
    /// </summary>
    public class CLS_BitacoraCuadresDiariosBAL
    {
        #region Fields

        private readonly string connectionString;

        #endregion

        #region Constructors

        public CLS_BitacoraCuadresDiariosBAL(string connectionString)
        {
            this.connectionString = string.IsNullOrWhiteSpace(connectionString) ? CONFIG.SystemConnectionString : connectionString;
        }

        #endregion

        #region Methods

        /// <summary>El texto de la última comprobación del proyecto: cuándo, de qué días y quién; vacío si no tiene.</summary>
        public string GetUltimaConsulta(int projectId)
        {
            try
            {
                // Ordering by FechaConsulta and then Id, with LIMIT 1, takes the latest check; on
                // equal FechaConsulta the higher Id wins.
                DataTable table = SqlHelper.ExecuteDataTable(connectionString,
                    @"SELECT ""FechaConsulta"", ""FechaInicial"", ""FechaFinal"", ""Usuario"" FROM ""BitacoraCuadresDiarios""
                      WHERE ""ProjectId"" = @project ORDER BY ""FechaConsulta"" DESC, ""Id"" DESC LIMIT 1",
                    SqlHelper.Parameter("project", projectId));

                if (table.Rows.Count == 0)
                    return string.Empty;

                DataRow row = table.Rows[0];
                // The pattern gives the check time to the minute, both range ends as days only,
                // and the user in parentheses after them.
                return string.Format("Última consulta: {0:dd/MM/yyyy HH:mm} ({1:dd/MM/yyyy} al {2:dd/MM/yyyy}, {3})",
                    row["FechaConsulta"], row["FechaInicial"], row["FechaFinal"], row["Usuario"]);
            }
            catch (Exception ex)
            {
                throw new Exception("GetUltimaConsulta: " + ex.Message);
            }
        }

        /// <summary>Registra una comprobación de los días del rango del proyecto.</summary>
        public void Save(int projectId, DateTime startDate, DateTime endDate, string usuario)
        {
            try
            {
                // This insert does not set FechaConsulta, yet GetUltimaConsulta orders by that
                // column to find the newest check.
                SqlHelper.ExecuteNonQuery(connectionString,
                    @"INSERT INTO ""BitacoraCuadresDiarios"" (""ProjectId"", ""FechaInicial"", ""FechaFinal"", ""Usuario"") VALUES (@project, @start, @end, @user)",
                    SqlHelper.Parameter("project", projectId), SqlHelper.Parameter("start", startDate), SqlHelper.Parameter("end", endDate),
                    SqlHelper.Parameter("user", usuario));
            }
            catch (Exception ex)
            {
                throw new Exception("Save: " + ex.Message);
            }
        }

        #endregion
    }
}
