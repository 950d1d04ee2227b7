/*
 * Builds the historic-process configuration from the central database: the Active flag of the
 * newest HistoricsConfiguration row, plus every HistoricProjects row sorted by name. The two reads
 * are separate queries, and SqlHelper opens its own connection for each.
 */
using NASA.PROCNASA.DataAccess;
using NASA.PROCNASA.GLOBAL;
using SATProcessCore.EntityObjects.Configuration.Historics;
using System;
using System.Data;
using System.Linq;

namespace SATProcessCore.BusinessLayer.Configuration.Historics
{
    /// <summary>
    /// Configuración del proceso histórico (base central): si está activo y qué proyectos procesa.
    /// </summary>
    public class CLS_HistoricsConfiguration_BAL
    {
        #region Methods

        /// <summary>La configuración guardada; sin ella, la de omisión (inactiva, sin proyectos).</summary>
        public CLS_HistoricsConfiguration_Info GetConfiguration()
        {
            try
            {
                // The highest ID wins, so a newly saved configuration row takes over from older
                // ones without deleting them.
                object active = SqlHelper.ExecuteScalar(CONFIG.SystemConnectionString,
                    @"SELECT ""Active"" FROM ""HistoricsConfiguration"" ORDER BY ""ID"" DESC LIMIT 1");

                // A missing row and a NULL Active value both land here and yield the default. The
                // project list is then not read at all.
                if (active == null)
                    return new CLS_HistoricsConfiguration_Info { IsDefaultConfiguration = true };

                DataTable projects = SqlHelper.ExecuteDataTable(CONFIG.SystemConnectionString,
                    @"SELECT ""ID"", ""Name"", ""Process"" FROM ""HistoricProjects"" ORDER BY ""Name""");

                // Projects are not filtered by Active or by Process, so an inactive configuration
                // still carries its projects. A NULL ID or Process makes Convert throw, which
                // comes out as a GetConfiguration error.
                return new CLS_HistoricsConfiguration_Info
                {
                    Active = Convert.ToBoolean(active),
                    HistoricProjects = projects.Rows.Cast<DataRow>().Select(row => new CLS_HistoricProject_Info
                    {
                        ID = Convert.ToInt32(row["ID"]),
                        Name = row["Name"].ToString(),
                        Process = Convert.ToBoolean(row["Process"])
                    }).ToList()
                };
            }
            catch (Exception ex)
            {
                throw new Exception("GetConfiguration: " + ex.Message);
            }
        }

        #endregion
    }
}
