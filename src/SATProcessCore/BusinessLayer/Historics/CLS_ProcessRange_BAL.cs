using NASA.PROCNASA.DataAccess;
using NASA.PROCNASA.GLOBAL;
using SATProcessCore.EntityObjects.DownloadCenter;
using SATProcessCore.EntityObjects.Historics;
using SATProcessCore.EntityObjects.Permissions;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;

namespace SATProcessCore.BusinessLayer.Historics
{
    /// <summary>
    /// Revisa, antes de enviar una solicitud de descarga, si el rango pedido se puede procesar para cada proyecto.
    /// </summary>
    public class CLS_ProcessRange_BAL
    {
        #region Fields

        public const string OK = "[OK]";

        /// <summary>Años que conserva el SAT para la descarga masiva.</summary>
        private const int YearsKeptBySAT = 5;

        private readonly string connectionString;

        #endregion

        #region Constructors

        public CLS_ProcessRange_BAL(string connectionString)
        {
            this.connectionString = string.IsNullOrWhiteSpace(connectionString) ? CONFIG.SystemConnectionString : connectionString;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Un resultado por proyecto (aunque venga una vez por mes): "[OK]", o los avisos del rango (anterior a lo que conserva el SAT, posterior a hoy,
        /// o encimado con una solicitud de usuario del mismo tipo que aún no termina).
        /// </summary>
        public List<CLS_ProcessRange_Info> IsPossibleByDownloadType(List<Project> projects, CLS_DownloadCenterTemplateFields_Info templateFields, bool isMetadata)
        {
            try
            {
                List<CLS_ProcessRange_Info> result = new List<CLS_ProcessRange_Info>();
                if (projects == null || templateFields == null)
                    return result;

                DateTime oldest = new DateTime(DateTime.Today.Year - YearsKeptBySAT, 1, 1);
                DateTime endOfToday = DateTime.Today.AddDays(1).AddSeconds(-1);

                foreach (Project project in projects.GroupBy(p => p.Id).Select(g => g.First()))
                {
                    StringBuilder messages = new StringBuilder();

                    if (templateFields.FechaInicial < oldest)
                        messages.AppendLine($"El SAT sólo conserva {YearsKeptBySAT} años: no se descargará lo anterior al {oldest:dd/MM/yyyy}.");

                    if (templateFields.FechaFinal > endOfToday)
                        messages.AppendLine($"La fecha final es posterior a hoy: sólo se descargará hasta el {DateTime.Today:dd/MM/yyyy}.");

                    DataTable pending = SqlHelper.ExecuteDataTable(connectionString,
                        @"SELECT ""IdInterno"", ""FechaInicial"", ""FechaFinal"" FROM ""SolicitudesUsuario""
                          WHERE ""IdProject"" = @project AND ""TipoSolicitud"" = @type AND ""Estatus"" IN (0, 1, 5)
                            AND ""FechaInicial"" <= @to AND ""FechaFinal"" >= @from
                          ORDER BY ""FechaInicial""",
                        SqlHelper.Parameter("project", project.Id), SqlHelper.Parameter("type", RequestType(isMetadata)),
                        SqlHelper.Parameter("from", templateFields.FechaInicial), SqlHelper.Parameter("to", templateFields.FechaFinal));

                    foreach (DataRow row in pending.Rows)
                        messages.AppendLine($"La solicitud {row["IdInterno"]} del {row["FechaInicial"]:dd/MM/yyyy} al {row["FechaFinal"]:dd/MM/yyyy} aún está en proceso.");

                    result.Add(new CLS_ProcessRange_Info { ProjectId = project.Id, Message = messages.Length == 0 ? OK : messages.ToString().TrimEnd() });
                }

                return result;
            }
            catch (Exception ex)
            {
                throw new Exception("IsPossibleByDownloadType: " + ex.Message);
            }
        }

        /// <summary>El tipo de solicitud de usuario: metadatos o CFDI.</summary>
        public static string RequestType(bool isMetadata)
        {
            return isMetadata ? "Metadata" : "CFDI";
        }

        #endregion
    }
}
