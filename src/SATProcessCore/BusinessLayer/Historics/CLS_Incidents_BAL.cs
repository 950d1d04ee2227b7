/*
 * Reads and updates rows of the "Incidents" table in two ways. Select and its callers use the
 * project database given to the constructor and map rows to CLS_Incidents_Info; Save writes back
 * only the result of an incorporation. The GetIncidents overloads ignore that connection. They
 * take the projects the current user has permission for and run IncidentsSql with one extra filter
 * against each project's own eBook connection. They then tag each row with the project ID and
 * month name and merge everything into one DataTable. Public methods rethrow failures with their
 * name prefixed.
 */
using NASA.PROCNASA.DataAccess;
using NASA.PROCNASA.GLOBAL;
using SATProcessCore.BusinessLayer.Permissions;
using SATProcessCore.EntityObjects.Enums.SolicitudSAT;
using SATProcessCore.EntityObjects.Historics;
using SATProcessCore.EntityObjects.Permissions;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace SATProcessCore.BusinessLayer.Historics
{
    /// <summary>
    /// Incidencias de los análisis históricos. Con la conexión de un proyecto lee y guarda las de ese proyecto; sin
    /// conexión (GetIncidents) reúne las de los proyectos del usuario.
    /// </summary>
    public class CLS_Incidents_BAL
    {
        #region Fields

        /// <summary>
        /// The trailing space lets Select append its clause directly.
        /// </summary>
        private const string SelectSql = @"SELECT ""NUM_DOC"", ""AnalysisDetailID"", ""UUID"", ""BillingDate"", ""CertificationDate"", ""CancellationDate"",
                ""InvoiceType"", ""Total"", ""InvoiceStatus"", ""Incorporated"", ""ImportationMessage"", ""Xml"", ""IdentificationDate""
            FROM ""Incidents"" ";

        /// <summary>Las incidencias con su análisis y su mes; los identificadores con los tipos que lee la pantalla de incidencias.</summary>
        private const string IncidentsSql = @"SELECT a.""ID""::float8 AS ""AnalysisID"", d.""ID""::numeric AS ""AnalysisDetailID"",
                d.""Year""::float8 AS ""Year"", d.""MonthNumber""::float8 AS ""MonthNumber"", COALESCE(a.""ProjectName"", @projectName) AS ""ProjectName"",
                i.""NUM_DOC"", i.""UUID"", i.""BillingDate"", i.""CertificationDate"", i.""CancellationDate"",
                CASE i.""InvoiceType"" WHEN 0 THEN 'Emitidos' ELSE 'Recibidos' END AS ""InvoiceOrigin"", i.""Total"", i.""InvoiceStatus"",
                i.""Incorporated"", i.""ImportationMessage"", i.""Xml"", i.""IdentificationDate""
            FROM ""Incidents"" i JOIN ""AnalysisDetail"" d ON d.""ID"" = i.""AnalysisDetailID"" JOIN ""Analysis"" a ON a.""ID"" = d.""AnalysisID""
            WHERE a.""ProjectID"" = @project ";

        /// <summary>
        /// Used only by Select and Save; the GetIncidents overloads connect to each project
        /// separately.
        /// </summary>
        private readonly string connectionString;

        #endregion

        #region Constructors

        public CLS_Incidents_BAL(string connectionString)
        {
            this.connectionString = connectionString;
        }

        #endregion

        #region Methods

        /// <summary>Las incidencias de los análisis aún no resueltos de los proyectos del usuario.</summary>
        public DataTable GetIncidents()
        {
            try
            {
                // Limits results to analyses not yet marked as solved, across every project the
                // user can see.
                return GetIncidents(GetUserProjects(), @"AND NOT a.""Solved""");
            }
            catch (Exception ex)
            {
                throw new Exception("GetIncidents: " + ex.Message);
            }
        }

        /// <summary>Las incidencias de un análisis de un proyecto del usuario.</summary>
        public DataTable GetIncidents(int projectId, int analysisId)
        {
            try
            {
                // The project list is filtered to projectId, so a project the user has no
                // permission for gives an empty table rather than an error.
                return GetIncidents(GetUserProjects().FindAll(x => x.Id == projectId), @"AND a.""ID"" = @analysis",
                    SqlHelper.Parameter("analysis", analysisId));
            }
            catch (Exception ex)
            {
                throw new Exception("GetIncidents: " + ex.Message);
            }
        }

        /// <summary>La incidencia (NUM_DOC); null si no existe.</summary>
        public CLS_Incidents_Info GetEntityObject(int id)
        {
            try
            {
                // Looks the incident up by NUM_DOC and returns null when no row matches.
                return Select(@"WHERE ""NUM_DOC"" = @id", SqlHelper.Parameter("id", id)).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw new Exception("GetEntityObject: " + ex.Message);
            }
        }

        /// <summary>Guarda el resultado de la incorporación de la incidencia.</summary>
        public void Save(CLS_Incidents_Info incident)
        {
            try
            {
                // Only Incorporated, ImportationMessage and Xml change. If no row has this
                // NUM_DOC, nothing is written and no error is raised.
                SqlHelper.ExecuteNonQuery(connectionString,
                    @"UPDATE ""Incidents"" SET ""Incorporated"" = @incorporated, ""ImportationMessage"" = @message, ""Xml"" = @xml WHERE ""NUM_DOC"" = @id",
                    SqlHelper.Parameter("id", incident.NUM_DOC), SqlHelper.Parameter("incorporated", incident.Incorporated),
                    SqlHelper.Parameter("message", incident.ImportationMessage), SqlHelper.Parameter("xml", incident.Xml));
            }
            catch (Exception ex)
            {
                throw new Exception("Save: " + ex.Message);
            }
        }

        internal List<CLS_Incidents_Info> GetByAnalysisDetailID(int analysisDetailId)
        {
            // Returns the incidents of one analysis detail, ordered by NUM_DOC.
            return Select(@"WHERE ""AnalysisDetailID"" = @detail ORDER BY ""NUM_DOC""", SqlHelper.Parameter("detail", analysisDetailId));
        }

        private static List<Project> GetUserProjects()
        {
            // Gets the projects granted to the user whose initials are in gUsuario.Iniciales.
            return CLS_ProjectPermissionFactory_BAL.GetPermissionsInstance().GetByUserInitials(gUsuario.Iniciales, "").Projects;
        }

        private static DataTable GetIncidents(List<Project> projects, string where, params Npgsql.NpgsqlParameter[] parameters)
        {
            // The result table starts with ProjectID and Month, so those columns exist even when
            // the user has no projects. The other columns are added by the first Merge.
            DataTable incidents = new DataTable();
            incidents.Columns.Add("ProjectID", typeof(double));
            incidents.Columns.Add("Month", typeof(string));

            foreach (Project project in projects)
            {
                // Each project's query gets clones of the caller's parameters, so no parameter
                // object is shared between commands. The "project" and "projectName" parameters
                // are added per project; projectName fills ProjectName through COALESCE when the
                // analysis has none.
                List<Npgsql.NpgsqlParameter> projectParameters = parameters.Select(x => x.Clone()).ToList();
                projectParameters.Add(SqlHelper.Parameter("project", project.Id));
                projectParameters.Add(SqlHelper.Parameter("projectName", project.Name));

                DataTable table = SqlHelper.ExecuteDataTable(project.EbookConnectionString,
                    IncidentsSql + where + @" ORDER BY d.""Year"", d.""MonthNumber"", i.""NUM_DOC""", projectParameters.ToArray());

                // These columns are added to each per-project table with the same types as the
                // result's columns, so Merge lines them up.
                table.Columns.Add("ProjectID", typeof(double));
                table.Columns.Add("Month", typeof(string));
                foreach (DataRow row in table.Rows)
                {
                    row["ProjectID"] = project.Id;
                    // MonthNumber is selected as float8; Convert.ToInt32 turns 3.0 into 3 before
                    // MonthName converts it to a name.
                    row["Month"] = CLS_AnalysisDetail_Info.MonthName(Convert.ToInt32(row["MonthNumber"]));
                }

                // MissingSchemaAction.Add copies the query's columns into the result on the first
                // merge. Rows from later projects are appended to it.
                incidents.Merge(table, false, MissingSchemaAction.Add);
            }

            // Marks all merged rows as unchanged, so the returned table has no pending added rows.
            incidents.AcceptChanges();
            return incidents;
        }

        private List<CLS_Incidents_Info> Select(string where, params Npgsql.NpgsqlParameter[] parameters)
        {
            DataTable table = SqlHelper.ExecuteDataTable(connectionString, SelectSql + where, parameters);

            // A null date or Xml becomes null through the as-casts, and a null ImportationMessage
            // becomes an empty string. The columns passed to Convert must be non-null, because
            // Convert throws on a DBNull.
            return table.Rows.Cast<DataRow>().Select(row => new CLS_Incidents_Info
            {
                NUM_DOC = Convert.ToInt32(row["NUM_DOC"]),
                AnalysisDetailID = Convert.ToInt32(row["AnalysisDetailID"]),
                UUID = row["UUID"].ToString(),
                BillingDate = row["BillingDate"] as DateTime?,
                CertificationDate = row["CertificationDate"] as DateTime?,
                CancellationDate = row["CancellationDate"] as DateTime?,
                InvoiceType = (InvoiceType)Convert.ToInt32(row["InvoiceType"]),
                Total = Convert.ToDecimal(row["Total"]),
                InvoiceStatus = (InvoiceStatus)Convert.ToInt32(row["InvoiceStatus"]),
                Incorporated = Convert.ToBoolean(row["Incorporated"]),
                ImportationMessage = row["ImportationMessage"].ToString(),
                Xml = row["Xml"] as string,
                IdentificationDate = row["IdentificationDate"] as DateTime?
            }).ToList();
        }

        #endregion
    }
}
