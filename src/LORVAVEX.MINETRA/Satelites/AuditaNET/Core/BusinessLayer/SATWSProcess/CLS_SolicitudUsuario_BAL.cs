/*
 * Reads and changes user download requests and the SAT requests linked to them by IdInterno, on
 * PostgreSQL through SqlHelper. Each instance works on one connection string, fixed in the
 * constructor; GetRequests alone can be pointed at another database. Retrying and purging go
 * through Databases, which adds the project's own database when it differs, so the same UPDATE or
 * DELETE runs on both copies. The console queries share one column list and differ only in their
 * WHERE and ORDER BY, and the scheduled-document queries work the same way. The status helpers
 * build the table the monitors fill and turn SAT status values into display text.
 */
using LORVAVEX.MINETRA.Satelites.AuditaNET.Core.EntityObjects.SATWSProcess;
using NASA.PROCNASA.DataAccess;
using SATProcessCore.EntityObjects.Enums.SolicitudSAT;
using SATProcessCore.BusinessLayer.SATWSProcess;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace LORVAVEX.MINETRA.Satelites.AuditaNET.Core.BusinessLayer.SATWSProcess
{
    /// <summary>
    /// Solicitudes de descarga de usuario (tabla SolicitudesUsuario) y las solicitudes SAT en que se dividen (Solicitudes).
    /// Las de un documento programado (ScheduledDocumentId) están en la base central. Las que se dan de alta desde la
    /// consola se guardan en la base central y su copia en la del proyecto, donde el servicio crea sus solicitudes SAT;
    /// reintentar y depurar actúan en las dos.
    /// </summary>
    public class CLS_SolicitudUsuario_BAL
    {
        #region Fields

        /// <summary>
        /// The database every query and insert in this class uses; Databases adds the project's
        /// database only for retrying and purging.
        /// </summary>
        private readonly string connectionString;

        #endregion

        #region Constructors

        /// <summary>
        /// With no argument, the instance works on the system connection string from the global
        /// configuration.
        /// </summary>
        public CLS_SolicitudUsuario_BAL() : this(NASA.PROCNASA.GLOBAL.CONFIG.SystemConnectionString)
        {
        }

        public CLS_SolicitudUsuario_BAL(string connectionString)
        {
            // A null, empty or blank argument also falls back to the system connection string, so
            // the field is never blank unless that setting is.
            this.connectionString = string.IsNullOrWhiteSpace(connectionString) ? NASA.PROCNASA.GLOBAL.CONFIG.SystemConnectionString : connectionString;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Historial de solicitudes de usuario de la base dada, una fila por solicitud SAT (o una sola si aún no tiene).
        /// </summary>
        public DataTable GetRequests(string connectionString)
        {
            // A non-blank argument overrides the instance's database for this one query only.
            try
            {
                // The LEFT JOIN keeps user requests that have no SAT requests yet, with NULL SAT
                // columns; a request split into three SAT requests gives three rows. Each CASE
                // turns a stored number into its label, and a value it does not list, such as 8,
                // comes out as NULL.
                return SqlHelper.ExecuteDataTable(string.IsNullOrWhiteSpace(connectionString) ? this.connectionString : connectionString,
                    @"SELECT su.""NombreProyecto"", su.""IdInterno"", su.""Fecha"", s.""IdSolicitud"",
                             s.""FechaInicial"" AS ""FechaInicialSAT"", s.""FechaFinal"" AS ""FechaFinalSAT"",
                             CAST(su.""TipoComprobante"" AS numeric) AS ""TipoComprobante"", su.""TipoSolicitud"",
                             CASE su.""Estatus"" WHEN 0 THEN 'Procesando' WHEN 1 THEN 'Detenida' WHEN 2 THEN 'Completada'
                                  WHEN 3 THEN 'En espera' WHEN 4 THEN 'En espera de recursos' WHEN 5 THEN 'Reagendada'
                                  WHEN 6 THEN 'Esperando metadatos' WHEN 7 THEN 'Fallida' END AS ""Estatus"",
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

        #region User requests console

        /// <summary>Solicitudes terminadas: completadas o fallidas; las demás están activas.</summary>
        private const string FinishedStatus = "2, 7";

        /// <summary>
        /// Las columnas que muestran la consola (xANC710010) y las solicitudes por fecha (xSPR790010); modoenvio es quién
        /// la envió: 0 el usuario, 2 el servicio (la de un documento programado).
        /// </summary>
        private static string ConsoleColumns(string dateColumn)
        {
            // The alias for su.Fecha is the only part that varies: the console queries pass
            // "Fecha" and the by-dates query passes "FHA_ALTA". modoenvio is computed from
            // ScheduledDocumentId, not read from the ModoEnvio column. The text ends in a space so
            // a WHERE clause can be appended directly.
            return $@"SELECT su.""NUM_DOC"", su.""IdInterno"", su.""TipoComprobante"", su.""Fecha"" AS ""{dateColumn}"", su.""FechaInicial"", su.""FechaFinal"",
                             su.""TotalComprobantes"", su.""TipoSolicitud"", CASE WHEN su.""ScheduledDocumentId"" IS NULL THEN 0 ELSE 2 END AS ""modoenvio"",
                             su.""PorcentajeDescarga"", su.""Estatus"" AS ""EstatusSolicitud"", su.""Mensaje"", su.""IdProject"" AS ""idProyecto"",
                             su.""NombreProyecto"", su.""TipoEjecucion"" AS ""tipoejecucion""
                      FROM ""SolicitudesUsuario"" su ";
        }

        /// <summary>Las solicitudes activas de los proyectos dados (ids separados por comas).</summary>
        public DataTable GetActiveUserRequestsOnCentralProject(string filterIds)
        {
            // FinishedStatus is pasted into the SQL as text, while the project ids go in as an
            // integer array parameter.
            try
            {
                // NOT IN (2, 7) keeps every status other than completed or failed. A blank
                // filterIds gives an empty array, and ANY over an empty array matches no row, so
                // the result is an empty table.
                return SqlHelper.ExecuteDataTable(connectionString,
                    ConsoleColumns("Fecha") + $@"WHERE su.""IdProject"" = ANY(@ids) AND su.""Estatus"" NOT IN ({FinishedStatus}) ORDER BY su.""Fecha"" DESC, su.""NUM_DOC"" DESC",
                    SqlHelper.Parameter("ids", ProjectIds(filterIds)));
            }
            catch (Exception ex)
            {
                throw new Exception("GetActiveUserRequestsOnCentralProject: " + ex.Message);
            }
        }

        /// <summary>Las solicitudes terminadas de los proyectos dados (ids separados por comas).</summary>
        public DataTable GetHistoricalUserRequestsOnCentralProject(string filterIds)
        {
            try
            {
                // The same query as the active list, with IN instead of NOT IN, so each request of
                // the given projects appears in exactly one of the two lists.
                return SqlHelper.ExecuteDataTable(connectionString,
                    ConsoleColumns("Fecha") + $@"WHERE su.""IdProject"" = ANY(@ids) AND su.""Estatus"" IN ({FinishedStatus}) ORDER BY su.""Fecha"" DESC, su.""NUM_DOC"" DESC",
                    SqlHelper.Parameter("ids", ProjectIds(filterIds)));
            }
            catch (Exception ex)
            {
                throw new Exception("GetHistoricalUserRequestsOnCentralProject: " + ex.Message);
            }
        }

        /// <summary>Las solicitudes hechas entre las dos fechas (FHA_ALTA es la fecha de la solicitud).</summary>
        public DataTable GetUserRequestByDates(DateTime initialDate, DateTime finalDate)
        {
            try
            {
                // BETWEEN includes both ends: a request dated exactly at finalDate is returned,
                // but one a moment later is not.
                return SqlHelper.ExecuteDataTable(connectionString,
                    ConsoleColumns("FHA_ALTA") + @"WHERE su.""Fecha"" BETWEEN @from AND @to ORDER BY su.""Fecha"", su.""NUM_DOC""",
                    SqlHelper.Parameter("from", initialDate), SqlHelper.Parameter("to", finalDate));
            }
            catch (Exception ex)
            {
                throw new Exception("GetUserRequestByDates: " + ex.Message);
            }
        }

        /// <summary>Todas las solicitudes de usuario.</summary>
        public List<CLS_SolicitudUsuario_Info> GetSolicitudesUsuario()
        {
            try
            {
                // No WHERE clause, so every row in the table is returned, oldest first.
                return SelectUserRequests(@"ORDER BY ""Fecha"", ""NUM_DOC""");
            }
            catch (Exception ex)
            {
                throw new Exception("GetSolicitudesUsuario: " + ex.Message);
            }
        }

        /// <summary>La solicitud con ese IdInterno; null si no existe.</summary>
        public CLS_SolicitudUsuario_Info getSolicitudUsuarioInfobyId(string idInterno)
        {
            try
            {
                // An IdInterno matches at most one row, since it is the ON CONFLICT key in Save;
                // when none matches, FirstOrDefault returns null.
                return SelectUserRequests(@"WHERE ""IdInterno"" = @id", SqlHelper.Parameter("id", idInterno)).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw new Exception("getSolicitudUsuarioInfobyId: " + ex.Message);
            }
        }

        /// <summary>
        /// Returns the same result as getSolicitudUsuarioInfobyId, including null when the
        /// IdInterno is unknown.
        /// </summary>
        public CLS_SolicitudUsuario_Info GetEntityObjectByIdInterno(string idInterno)
        {
            return getSolicitudUsuarioInfobyId(idInterno);
        }

        /// <summary>
        /// Da de alta la solicitud en esta base, con un IdInterno nuevo si no lo trae (la copia de la base del proyecto lleva
        /// el de la central); si ya está, la deja. Devuelve el IdInterno.
        /// </summary>
        public string Save(CLS_SolicitudUsuario_Info request)
        {
            try
            {
                // Un IdInterno nuevo que ninguna solicitud de esta base use ya (las que registra el servicio traen el suyo).
                while (string.IsNullOrWhiteSpace(request.IdInterno))
                    request.IdInterno = (string)SqlHelper.ExecuteScalar(connectionString,
                        @"SELECT id FROM (SELECT 'SU-' || nextval('""SolicitudesUsuario_IdInterno_seq""') AS id) n
                          WHERE NOT EXISTS (SELECT 1 FROM ""SolicitudesUsuario"" WHERE ""IdInterno"" = n.id)");

                // The enums are written as their int values. If a row with this IdInterno already
                // exists, ON CONFLICT leaves it unchanged and the call still succeeds, so saving
                // the same request twice keeps the first row.
                SqlHelper.ExecuteNonQuery(connectionString,
                    @"INSERT INTO ""SolicitudesUsuario"" (""IdInterno"", ""IdProject"", ""NombreProyecto"", ""FechaInicial"", ""FechaFinal"", ""TipoComprobante"",
                          ""TipoSolicitud"", ""Estatus"", ""ModoEnvio"", ""IsACheck"", ""IdRepaso"", ""ScheduledDocumentId"", ""Mensaje"")
                      VALUES (@id, @project, @name, @from, @to, @type, @request, @status, @mode, @check, @repaso, @doc, @message)
                      ON CONFLICT (""IdInterno"") DO NOTHING",
                    SqlHelper.Parameter("id", request.IdInterno), SqlHelper.Parameter("project", request.IdProject),
                    SqlHelper.Parameter("name", request.NombreProyecto), SqlHelper.Parameter("from", request.FechaInicial),
                    SqlHelper.Parameter("to", request.FechaFinal), SqlHelper.Parameter("type", (int)request.TipoComprobante),
                    SqlHelper.Parameter("request", request.TipoSolicitud), SqlHelper.Parameter("status", (int)request.EstatusSolicitud),
                    SqlHelper.Parameter("mode", (int)request.ModoEnvio), SqlHelper.Parameter("check", request.IsACheck),
                    SqlHelper.Parameter("repaso", request.IdRepaso), SqlHelper.Parameter("doc", request.ScheduledDocumentId),
                    SqlHelper.Parameter("message", request.Mensaje));

                // The IdInterno comes back whether it was passed in or generated, and whether or
                // not a row was inserted.
                return request.IdInterno;
            }
            catch (Exception ex)
            {
                throw new Exception("Save: " + ex.Message);
            }
        }

        /// <summary>Deja la solicitud detenida para que el servicio la procese de nuevo, aquí y en la base del proyecto.</summary>
        public string ReintentarSolicitud(string idInterno, int projectId)
        {
            try
            {
                // When the project's database is this same one, Databases yields one entry, so the
                // row is updated only once.
                foreach (string database in Databases(projectId))
                {
                    // Sets Estatus to Procesando (0) and records the current user's initials in
                    // Mensaje. If no row has this IdInterno, the UPDATE changes nothing and raises
                    // no error.
                    SqlHelper.ExecuteNonQuery(database,
                        @"UPDATE ""SolicitudesUsuario"" SET ""Estatus"" = @status, ""Mensaje"" = @message WHERE ""IdInterno"" = @id",
                        SqlHelper.Parameter("status", (int)CLS_SolicitudUsuario_Info.Estatus_Solicitud.Procesando),
                        SqlHelper.Parameter("message", "Reintento solicitado por " + NASA.PROCNASA.GLOBAL.gUsuario.Iniciales), SqlHelper.Parameter("id", idInterno));
                }

                // The confirmation text is returned even if no row was updated.
                return $"La solicitud {idInterno} se procesará de nuevo.";
            }
            catch (Exception ex)
            {
                throw new Exception("ReintentarSolicitud: " + ex.Message);
            }
        }

        /// <summary>Borra la solicitud y sus solicitudes SAT, de esta base y de la de su proyecto.</summary>
        public void Purge(string idInterno)
        {
            try
            {
                // The project is read from this database, so a request that is missing here is not
                // purged from the project's database either.
                object projectId = SqlHelper.ExecuteScalar(connectionString, @"SELECT ""IdProject"" FROM ""SolicitudesUsuario"" WHERE ""IdInterno"" = @id",
                    SqlHelper.Parameter("id", idInterno));
                // No matching request: the method returns without deleting anything.
                if (projectId == null)
                    return;

                foreach (string database in Databases(Convert.ToInt32(projectId)))
                {
                    // Both DELETE statements run in one command: the SAT requests first, then the
                    // user request, in each database in turn.
                    SqlHelper.ExecuteNonQuery(database,
                        @"DELETE FROM ""Solicitudes"" WHERE ""IdInterno"" = @id; DELETE FROM ""SolicitudesUsuario"" WHERE ""IdInterno"" = @id",
                        SqlHelper.Parameter("id", idInterno));
                }
            }
            catch (Exception ex)
            {
                throw new Exception("Purge: " + ex.Message);
            }
        }

        /// <summary>Esta base y, si es otra, la del proyecto.</summary>
        private string[] Databases(int projectId)
        {
            // getConneccion gives the project's connection string; it is compared as text with
            // this instance's.
            string project = CLS_Solicitud_BAL.getConneccion(projectId);
            // Example: if the project's string is blank or the same as this one, only this
            // database is returned; otherwise this database comes first, then the project's.
            return string.IsNullOrWhiteSpace(project) || project == connectionString ? new[] { connectionString } : new[] { connectionString, project };
        }

        private static int[] ProjectIds(string filterIds)
        {
            // Splits on commas, drops empty pieces and trims each one: "3, 7,,12" gives [3, 7, 12]
            // and null gives []. A piece that is not an integer, such as "a", makes int.Parse
            // throw, and the calling method wraps that exception.
            return (filterIds ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(i => int.Parse(i.Trim())).ToArray();
        }

        /// <summary>
        /// The where text is appended after the table name, so it may hold WHERE, ORDER BY or both.
        /// </summary>
        private List<CLS_SolicitudUsuario_Info> SelectUserRequests(string where, params Npgsql.NpgsqlParameter[] parameters)
        {
            // Any exception here reaches the public caller, which adds its own method name to the
            // message.
            DataTable table = SqlHelper.ExecuteDataTable(connectionString,
                @"SELECT ""IdInterno"", ""IdProject"", ""NombreProyecto"", ""Fecha"", ""FechaInicial"", ""FechaFinal"", ""TipoComprobante"", ""TipoSolicitud"",
                         ""Estatus"", ""ModoEnvio"", ""IsACheck"", ""IdRepaso""
                  FROM ""SolicitudesUsuario"" " + where, parameters);

            // NULL FechaInicial or FechaFinal becomes DateTime.MinValue, but Fecha, IdProject,
            // TipoComprobante, Estatus, ModoEnvio, IsACheck and IdRepaso are converted directly
            // and must not be NULL. ScheduledDocumentId and Mensaje are not selected, so they stay
            // null.
            return table.Rows.Cast<DataRow>().Select(row => new CLS_SolicitudUsuario_Info
            {
                IdInterno = row["IdInterno"].ToString(),
                IdProject = Convert.ToInt32(row["IdProject"]),
                NombreProyecto = row["NombreProyecto"].ToString(),
                Fecha = Convert.ToDateTime(row["Fecha"]),
                FechaInicial = row["FechaInicial"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(row["FechaInicial"]),
                FechaFinal = row["FechaFinal"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(row["FechaFinal"]),
                TipoComprobante = (CLS_SolicitudUsuario_Info.Tipo_Comprobante)Convert.ToInt32(row["TipoComprobante"]),
                TipoSolicitud = row["TipoSolicitud"].ToString(),
                EstatusSolicitud = (CLS_SolicitudUsuario_Info.Estatus_Solicitud)Convert.ToInt32(row["Estatus"]),
                ModoEnvio = (CLS_SolicitudUsuario_Info.Modo_Envio)Convert.ToInt32(row["ModoEnvio"]),
                IsACheck = Convert.ToBoolean(row["IsACheck"]),
                IdRepaso = Convert.ToInt32(row["IdRepaso"])
            }).ToList();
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
                // Returns only rows of this database, for every project of the document.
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
                // The project filter is added with AND after the base WHERE, so both conditions
                // must hold.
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
                // A projectId of 0 makes @project = 0 true, so every project passes: doc 5 with
                // project 0 gives all of document 5's requests, and with project 12 only project
                // 12's.
                DataTable table = SqlHelper.ExecuteDataTable(connectionString,
                    @"SELECT ""IdInterno"", ""IdProject"" FROM ""SolicitudesUsuario""
                      WHERE ""ScheduledDocumentId"" = @doc AND (@project = 0 OR ""IdProject"" = @project) ORDER BY ""NUM_DOC""",
                    SqlHelper.Parameter("doc", scheduledDocumentId), SqlHelper.Parameter("project", projectId));

                // Only IdInterno and IdProject are filled in; every other property keeps its
                // default value.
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
                // Deletes only in this database, and only from SolicitudesUsuario; Databases is
                // not used here.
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
            // Only the schema is built; the table comes back with no rows for the caller to fill.
            DataTable table = new DataTable("SolicitudesSAT");
            table.Columns.Add("Id", typeof(string));
            table.Columns.Add("CompanyId", typeof(int));
            // Decimal matches the numeric cast that UserRequestColumns applies to
            // ScheduledDocumentId.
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
            // Casts the int straight to Status and compares it with the named members; a value
            // matching none of them falls to default.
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
                // The member name and the display text differ here: Failed is shown as "(No
                // Logrado)".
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
                // Unknown values give an empty string rather than an exception, so callers can
                // append the result without checking it.
                default: return string.Empty;
            }
        }

        #endregion
    }
}
