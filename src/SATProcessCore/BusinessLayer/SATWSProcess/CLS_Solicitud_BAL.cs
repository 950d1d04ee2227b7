/*
 * Queries and updates SAT requests in the Solicitudes table of a project database, and records
 * retries in the central ControlSolicitudes history. Reads go through the static Select, which
 * puts the shared Columns text in front of a WHERE clause and maps each row. Instance methods use
 * the connection fixed in the constructor, while getSolicitudMultiEmpresabyIdsGenerico resolves
 * the project's eBook connection through getConneccion. RetrySatRequest chains GetByIdGenerico, a
 * StatusToRetry check, a local status reset and a central history insert, in that order.
 */
using LORVAVEX.MINETRA.Satelites.AuditaNET.Core.EntityObjects.SATWSProcess;
using NASA.PROCNASA.DataAccess;
using NASA.PROCNASA.GLOBAL;
using SATProcessCore.BusinessLayer.Permissions;
using SATProcessCore.EntityObjects.Enums.SolicitudSAT;
using SATProcessCore.EntityObjects.Permissions;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace SATProcessCore.BusinessLayer.SATWSProcess
{
    /// <summary>
    /// Las solicitudes SAT (tabla Solicitudes) que el servicio crea en la base de cada proyecto por cada solicitud de
    /// usuario (IdInterno). Reintentar una solicitud la deja para que el servicio la vuelva a enviar.
    /// </summary>
    public class CLS_Solicitud_BAL
    {
        #region Fields

        private readonly string connectionString;

        /// <summary>Los estatus en que una solicitud se quedó detenida y se puede reintentar.</summary>
        public static readonly Status[] StatusToRetry = { Status.Detenido, Status.Paquete_Incompleto_Detenido, Status.Desconocido };

        /// <summary>
        /// The text ends with a space after the table name so Select can append a WHERE clause
        /// directly. The column list must match the names Select reads from each row.
        /// </summary>
        private const string Columns =
            @"SELECT ""Id"", ""IdSolicitud"", ""IdInterno"", ""RFCEmisor"", ""FechaSolicitud"", ""FechaInicial"", ""FechaFinal"", ""TipoComprobante"",
                     ""TipoSolicitud"", ""EstatusAuditaNET"", ""CodEstatus"", ""Mensaje"", ""DownloadMethod"", ""DownloadType"", ""ImportationPercentage"",
                     ""InvoicesVsMetadataValidation"", ""DownloadedInvoices"", ""DownloadedMetadata""
              FROM ""Solicitudes"" ";

        #endregion

        #region Constructors

        public CLS_Solicitud_BAL(string connectionString)
        {
            // A null, empty or whitespace-only argument falls back to
            // CONFIG.SystemConnectionString.
            this.connectionString = string.IsNullOrWhiteSpace(connectionString) ? CONFIG.SystemConnectionString : connectionString;
        }

        #endregion

        #region Methods

        /// <summary>La cadena de conexión de la base eBook del proyecto.</summary>
        public static string getConneccion(int projectId)
        {
            // An unknown project id throws "No existe el proyecto N." instead of returning a null
            // connection. This overload uses the parameterless GetPermissionsInstance.
            Project project = CLS_ProjectPermissionFactory_BAL.GetPermissionsInstance().GetProjectById(projectId)
                ?? throw new Exception($"No existe el proyecto {projectId}.");
            return project.EbookConnectionString;
        }

        /// <summary>La cadena de conexión de la base eBook del proyecto, según la fuente de permisos dada.</summary>
        public static string getConneccion(int projectId, CLS_ProjectPermissionFactory_BAL.eSourceData sourceData)
        {
            // Same lookup and failure as the overload above, but the permissions instance comes
            // from the given source.
            Project project = CLS_ProjectPermissionFactory_BAL.GetPermissionsInstance(sourceData).GetProjectById(projectId)
                ?? throw new Exception($"No existe el proyecto {projectId}.");
            return project.EbookConnectionString;
        }

        /// <summary>Las solicitudes SAT, en la base del proyecto, de las solicitudes de usuario dadas (IdInterno separados por comas).</summary>
        public List<CLS_SolicitudInfo> getSolicitudMultiEmpresabyIdsGenerico(string idsGenerico, int projectId)
        {
            try
            {
                // Splits on commas, drops empty pieces and trims each one. For example, "a, b,,c"
                // gives a, b and c. A null input is treated as empty.
                string[] ids = (idsGenerico ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(i => i.Trim()).ToArray();
                // With no ids, the method returns an empty list without resolving the project or
                // running a query.
                if (ids.Length == 0)
                    return new List<CLS_SolicitudInfo>();

                // Reads the project's database, not this instance's connection. The ids go as one
                // array parameter to ANY, and the results are ordered by start date, then Id.
                return Select(getConneccion(projectId), @"WHERE ""IdInterno"" = ANY(@ids) ORDER BY ""FechaInicial"", ""Id""", SqlHelper.Parameter("ids", ids));
            }
            catch (Exception ex)
            {
                throw new Exception("getSolicitudMultiEmpresabyIdsGenerico: " + ex.Message);
            }
        }

        /// <summary>Las solicitudes SAT de la solicitud de usuario (IdInterno), en la base de esta instancia.</summary>
        public List<CLS_SolicitudInfo> GetCantidadSolicitudes(string idInterno)
        {
            try
            {
                // Same ordering as the multi-id query, but against this instance's connection.
                return Select(connectionString, @"WHERE ""IdInterno"" = @id ORDER BY ""FechaInicial"", ""Id""", SqlHelper.Parameter("id", idInterno));
            }
            catch (Exception ex)
            {
                throw new Exception("GetCantidadSolicitudes: " + ex.Message);
            }
        }

        /// <summary>La solicitud SAT con ese id (el que asigna el SAT); null si no existe.</summary>
        public CLS_SolicitudInfo GetByIdGenerico(string idSolicitud)
        {
            try
            {
                // Matches IdSolicitud, not the numeric Id; FirstOrDefault yields null when nothing
                // matches.
                return Select(connectionString, @"WHERE ""IdSolicitud"" = @id", SqlHelper.Parameter("id", idSolicitud)).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw new Exception("GetByIdGenerico: " + ex.Message);
            }
        }

        /// <summary>El estatus corto de descarga que muestran los monitores para el estatus de la solicitud (su nombre).</summary>
        public string GetShortDownloadStatus(string statusName)
        {
            // Parses the enum name case-sensitively. "Vencida" maps to "Error", while "vencida" or
            // any text that names no member and is not a number returns an empty string.
            if (!Enum.TryParse(statusName, out Status status))
                return string.Empty;

            // Any parsed status not listed here reports "En proceso", including a numeric string
            // outside the enum's members.
            switch (status)
            {
                case Status.Nueva:
                    return "Por iniciar";
                case Status.Terminada:
                case Status.Importada:
                case Status.Finalizado:
                    return "Finalizado";
                case Status.Error:
                case Status.Rechazada:
                case Status.Vencida:
                case Status.Descarga_Fallida:
                case Status.Extraccion_Fallida:
                case Status.Importacion_Fallida:
                case Status.Recuperacion_Fallida:
                case Status.No_responded_:
                case Status.Failed:
                    return "Error";
                case Status.Reemplazar_Solicitud:
                case Status.Detenido_por_entorno:
                case Status.Detenido_por_SAT:
                    return "Reagendar";
                case Status.Detenido:
                case Status.Paquete_Incompleto_Detenido:
                case Status.Desconocido:
                case Status.Extraccion_detenido:
                case Status.Importacion_detenida:
                    return "Reintentar";
                default:
                    return "En proceso";
            }
        }

        /// <summary>
        /// Deja la solicitud (de la base de esta instancia) como nueva para que el servicio la vuelva a enviar, y lo anota
        /// en su historial en la base central. Sólo se reintenta una solicitud detenida; si no, responde por qué no.
        /// </summary>
        public string RetrySatRequest(string idSolicitud, int projectId, bool isCentral)
        {
            try
            {
                // A missing request throws and reaches the caller as "RetrySatRequest: No existe
                // la solicitud X.". The lookup uses this instance's connection.
                CLS_SolicitudInfo request = GetByIdGenerico(idSolicitud) ?? throw new Exception($"No existe la solicitud {idSolicitud}.");
                // A status outside StatusToRetry is answered with a message, not an exception, and
                // nothing is written.
                if (!StatusToRetry.Contains(request.EstatusAuditaNET))
                    return $"La solicitud no se puede reintentar con el estatus {request.EstatusAuditaNET}.";

                // Resets the status to Nueva and overwrites Mensaje in this instance's database.
                // This runs before the history insert, so if that insert fails, the request is
                // already reset when the exception reaches the caller.
                SqlHelper.ExecuteNonQuery(connectionString,
                    @"UPDATE ""Solicitudes"" SET ""EstatusAuditaNET"" = @status, ""Mensaje"" = @message WHERE ""IdSolicitud"" = @id",
                    SqlHelper.Parameter("status", (int)Status.Nueva), SqlHelper.Parameter("message", "Reintento solicitado por " + gUsuario.Iniciales),
                    SqlHelper.Parameter("id", idSolicitud));

                // When isCentral is true, the system connection itself is the central one.
                // Otherwise, the central connection is read from the project configuration found
                // through the system connection.
                string central = isCentral ? CONFIG.SystemConnectionString
                    : CLS_ProjectPermissionFactory_BAL.GetProjectConfig(CONFIG.SystemConnectionString).CentralConnectionString;
                // An aggregate without GROUP BY always returns one row, so the insert also happens
                // on the first retry: max is NULL and COALESCE makes Intentos 1. With earlier
                // attempts 1 and 2, the new row gets 3. Estatus records the status read before the
                // reset, not Nueva.
                SqlHelper.ExecuteNonQuery(central,
                    @"INSERT INTO ""ControlSolicitudes"" (""IdSolicitud"", ""Resultado"", ""Estatus"", ""Accion"", ""Intentos"", ""Mensaje"")
                      SELECT @id, @code, @status, 'Reintentar', COALESCE(max(""Intentos""), 0) + 1, @message
                      FROM ""ControlSolicitudes"" WHERE ""IdSolicitud"" = @id",
                    SqlHelper.Parameter("id", idSolicitud), SqlHelper.Parameter("code", request.CodEstatus),
                    SqlHelper.Parameter("status", request.EstatusAuditaNET.ToString()),
                    SqlHelper.Parameter("message", $"Reintento de la solicitud del proyecto {projectId} solicitado por {gUsuario.Iniciales}"));

                return "La solicitud se enviará de nuevo al SAT.";
            }
            catch (Exception ex)
            {
                throw new Exception("RetrySatRequest: " + ex.Message);
            }
        }

        private static List<CLS_SolicitudInfo> Select(string connection, string where, params Npgsql.NpgsqlParameter[] parameters)
        {
            DataTable table = SqlHelper.ExecuteDataTable(connection, Columns + where, parameters);
            // Null start and end dates map to DateTime.MinValue. String columns turn DBNull into
            // "" through ToString, while a DBNull in a numeric column or in FechaSolicitud makes
            // its conversion throw.
            return table.Rows.Cast<DataRow>().Select(row => new CLS_SolicitudInfo
            {
                Id = Convert.ToInt32(row["Id"]),
                IdSolicitud = row["IdSolicitud"].ToString(),
                IdInterno = row["IdInterno"].ToString(),
                RFCEmisor = row["RFCEmisor"].ToString(),
                FechaSolicitud = Convert.ToDateTime(row["FechaSolicitud"]),
                FechaInicial = row["FechaInicial"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(row["FechaInicial"]),
                FechaFinal = row["FechaFinal"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(row["FechaFinal"]),
                InvoiceType = (InvoiceType)Convert.ToInt32(row["TipoComprobante"]),
                TipoSolicitud = row["TipoSolicitud"].ToString(),
                EstatusAuditaNET = (Status)Convert.ToInt32(row["EstatusAuditaNET"]),
                CodEstatus = row["CodEstatus"].ToString(),
                Mensaje = row["Mensaje"].ToString(),
                DownloadMethod = row["DownloadMethod"].ToString(),
                DownloadType = row["DownloadType"].ToString(),
                ImportationPercentage = Convert.ToDecimal(row["ImportationPercentage"]),
                InvoicesVsMetadataValidation = row["InvoicesVsMetadataValidation"].ToString(),
                DownloadedInvoices = Convert.ToInt32(row["DownloadedInvoices"]),
                DownloadedMetadata = Convert.ToInt32(row["DownloadedMetadata"])
            }).ToList();
        }

        #endregion
    }
}
