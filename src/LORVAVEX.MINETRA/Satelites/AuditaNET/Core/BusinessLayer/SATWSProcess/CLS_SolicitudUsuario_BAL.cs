using LORVAVEX.MINETRA.Satelites.AuditaNET.Core.EntityObjects.SATWSProcess;
using NASA.PROCNASA.DataAccess;
using SATProcessCore.EntityObjects.Enums.SolicitudSAT;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace LORVAVEX.MINETRA.Satelites.AuditaNET.Core.BusinessLayer.SATWSProcess
{
    /// <summary>
    /// Solicitudes de descarga de usuario (tabla SolicitudesUsuario) y las solicitudes SAT en que se dividen (Solicitudes).
    /// Las de un documento programado (ScheduledDocumentId) están en la base central.
    /// </summary>
    public class CLS_SolicitudUsuario_BAL
    {
        #region Fields

        private readonly string connectionString;

        #endregion

        #region Constructors

        public CLS_SolicitudUsuario_BAL() : this(NASA.PROCNASA.GLOBAL.CONFIG.SystemConnectionString)
        {
        }

        public CLS_SolicitudUsuario_BAL(string connectionString)
        {
            this.connectionString = string.IsNullOrWhiteSpace(connectionString) ? NASA.PROCNASA.GLOBAL.CONFIG.SystemConnectionString : connectionString;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Historial de solicitudes de usuario de la base dada, una fila por solicitud SAT (o una sola si aún no tiene).
        /// </summary>
        public DataTable GetRequests(string connectionString)
        {
            try
            {
                return SqlHelper.ExecuteDataTable(string.IsNullOrWhiteSpace(connectionString) ? this.connectionString : connectionString,
                    @"SELECT su.""NombreProyecto"", su.""IdInterno"", su.""Fecha"", s.""IdSolicitud"",
                             s.""FechaInicial"" AS ""FechaInicialSAT"", s.""FechaFinal"" AS ""FechaFinalSAT"",
                             CAST(su.""TipoComprobante"" AS numeric) AS ""TipoComprobante"", su.""TipoSolicitud"",
                             CASE su.""Estatus"" WHEN 0 THEN 'Pendiente' WHEN 1 THEN 'Procesando' WHEN 2 THEN 'Completada'
                                  WHEN 3 THEN 'Detenida' WHEN 4 THEN 'Fallida' WHEN 5 THEN 'Reagendar' END AS ""Estatus"",
                             CAST(su.""TipoEjecucion"" AS numeric) AS ""TipoEjecucion"",
                             su.""FechaInicial"" AS ""FechaInicialSU"", su.""FechaFinal"" AS ""FechaFinalSU"",
                             CASE su.""ModoEnvio"" WHEN 0 THEN 'Descargar XML' WHEN 1 THEN 'Verificar' WHEN 2 THEN 'Solicitar y verificar'
                                  WHEN 3 THEN 'No automático' END AS ""ModoEnvio""
                      FROM ""SolicitudesUsuario"" su LEFT JOIN ""Solicitudes"" s ON s.""IdInterno"" = su.""IdInterno""
                      ORDER BY su.""Fecha"" DESC, su.""IdInterno"", s.""IdSolicitud""");
            }
            catch (Exception ex)
            {
                throw new Exception("GetRequests: " + ex.Message);
            }
        }

        #endregion

        #region Scheduled documents

        private const string UserRequestColumns =
            @"SELECT CAST(""NUM_DOC"" AS numeric) AS ""NUM_DOC"", ""IdProject"" AS ""IdProyecto"", CAST(""ScheduledDocumentId"" AS numeric) AS ""ScheduledDocumentId"",
                     ""IdInterno"" AS ""idInterno""
              FROM ""SolicitudesUsuario"" WHERE ""ScheduledDocumentId"" = @doc ";

        /// <summary>Las solicitudes de usuario del documento programado: NUM_DOC, IdProyecto, ScheduledDocumentId, idInterno.</summary>
        public DataTable GetUserRequestsBySheduledDocumentId(int scheduledDocumentId)
        {
            try
            {
                return SqlHelper.ExecuteDataTable(connectionString, UserRequestColumns + @"ORDER BY ""NUM_DOC""", SqlHelper.Parameter("doc", scheduledDocumentId));
            }
            catch (Exception ex)
            {
                throw new Exception("GetUserRequestsBySheduledDocumentId: " + ex.Message);
            }
        }

        public DataTable GetUserRequestsBySheduledDocumentIdAndIdProject(int scheduledDocumentId, int projectId)
        {
            try
            {
                return SqlHelper.ExecuteDataTable(connectionString, UserRequestColumns + @"AND ""IdProject"" = @project ORDER BY ""NUM_DOC""",
                    SqlHelper.Parameter("doc", scheduledDocumentId), SqlHelper.Parameter("project", projectId));
            }
            catch (Exception ex)
            {
                throw new Exception("GetUserRequestsBySheduledDocumentIdAndIdProject: " + ex.Message);
            }
        }

        /// <summary>Las solicitudes de usuario del documento programado, de un proyecto o (0) de todos.</summary>
        public List<CLS_SolicitudUsuario_Info> GetUserRequestsBySheduledDocument(int scheduledDocumentId, int projectId)
        {
            try
            {
                DataTable table = SqlHelper.ExecuteDataTable(connectionString,
                    @"SELECT ""IdInterno"", ""IdProject"" FROM ""SolicitudesUsuario""
                      WHERE ""ScheduledDocumentId"" = @doc AND (@project = 0 OR ""IdProject"" = @project) ORDER BY ""NUM_DOC""",
                    SqlHelper.Parameter("doc", scheduledDocumentId), SqlHelper.Parameter("project", projectId));

                return table.Rows.Cast<DataRow>().Select(row => new CLS_SolicitudUsuario_Info
                {
                    IdInterno = row["IdInterno"].ToString(),
                    IdProject = Convert.ToInt32(row["IdProject"])
                }).ToList();
            }
            catch (Exception ex)
            {
                throw new Exception("GetUserRequestsBySheduledDocument: " + ex.Message);
            }
        }

        public void DeleteUserRequestsByScheduledDocument(int scheduledDocumentId)
        {
            try
            {
                SqlHelper.ExecuteNonQuery(connectionString, @"DELETE FROM ""SolicitudesUsuario"" WHERE ""ScheduledDocumentId"" = @doc",
                    SqlHelper.Parameter("doc", scheduledDocumentId));
            }
            catch (Exception ex)
            {
                throw new Exception("DeleteUserRequestsByScheduledDocument: " + ex.Message);
            }
        }

        /// <summary>La tabla (vacía) de las solicitudes SAT que muestran los monitores bajo cada documento o empresa.</summary>
        public DataTable loadDataTable()
        {
            DataTable table = new DataTable("SolicitudesSAT");
            table.Columns.Add("Id", typeof(string));
            table.Columns.Add("CompanyId", typeof(int));
            table.Columns.Add("ScheduledDocumentId", typeof(decimal));
            table.Columns.Add("IdSolicitud", typeof(string));
            table.Columns.Add("FechaSolicitud", typeof(DateTime));
            table.Columns.Add("FechaInicial", typeof(DateTime));
            table.Columns.Add("FechaFinal", typeof(DateTime));
            table.Columns.Add("TipoComprobante", typeof(string));
            table.Columns.Add("EstatusShort", typeof(string));
            table.Columns.Add("EstatusLong", typeof(string));
            table.Columns.Add("Mensaje", typeof(string));
            table.Columns.Add("TipoSolicitud", typeof(string));
            table.Columns.Add("DownloadMethod", typeof(string));
            table.Columns.Add("DownloadType", typeof(string));
            table.Columns.Add("ImportationPercentage", typeof(decimal));
            table.Columns.Add("InvoicesVsMetadataValidation", typeof(string));
            table.Columns.Add("DownloadedInvoices", typeof(int));
            table.Columns.Add("DownloadedMetadata", typeof(int));
            return table;
        }

        /// <summary>El estatus de una solicitud SAT (SolicitudSAT.Status) como se muestra, entre paréntesis.</summary>
        public string ConvertToEstatusCorrespondientes(int status)
        {
            switch ((Status)status)
            {
                case Status.Nueva: return "(Nueva)";
                case Status.Aceptada: return "(Aceptada)";
                case Status.Procesando: return "(En proceso)";
                case Status.Terminada: return "(Terminada)";
                case Status.Error: return "(Error)";
                case Status.Rechazada: return "(Rechazada)";
                case Status.Vencida: return "(Vencida)";
                case Status.Descargando: return "(Descargando)";
                case Status.Extrayendo: return "(Extrayendo)";
                case Status.Importando: return "(Importando)";
                case Status.Esperando_descarga: return "(Espera Descarga)";
                case Status.Importada: return "(Importada)";
                case Status.Descarga_Fallida: return "(Descarga Fallida)";
                case Status.Extraccion_Fallida: return "(Extraccion Fallida)";
                case Status.Importacion_Fallida: return "(Importacion Fallida)";
                case Status.Recuperar: return "(Recuperacion)";
                case Status.Recuperando: return "(Recuperando)";
                case Status.Recuperacion_Fallida: return "(Recuperacion Fallida)";
                case Status.Esperando_Descarga_: return "(Espera Recuperacion)";
                case Status.Descargada: return "(Descargada)";
                case Status.No_responded_: return "(No respondida)";
                case Status.Detenido: return "(Detenido)";
                case Status.Failed: return "(No Logrado)";
                case Status.Reemplazar_Solicitud: return "(Solictud Nueva)";
                case Status.Desconocido: return "(Desconocido)";
                case Status.Encolado_Descargando: return "(En cola)";
                case Status.Por_descargar: return "(Por Descargar)";
                case Status.Extraido: return "(Extraido)";
                case Status.Finalizado: return "(Finalizado)";
                case Status.Por_Extraer: return "(PorExtraer)";
                case Status.Por_Importar: return "(PorImportar)";
                case Status.Detenido_por_entorno: return "(Detenido Por Entorno)";
                case Status.Detenido_por_SAT: return "(Detenido Por SAT)";
                case Status.Extraccion_detenido: return "(Extraccion Detenido)";
                case Status.Paquete_Incompleto: return "(Paquete Incompleto)";
                case Status.Importacion_detenida: return "(Importacion Detenida)";
                case Status.Finalizando: return "(Finalizando)";
                case Status.Paquete_Incompleto_Detenido: return "(Paquete Incompleto Detenido)";
                default: return string.Empty;
            }
        }

        #endregion
    }
}
