using DevExpress.XtraEditors;
using LORVAVEX.MINETRA.Satelites.AuditaNET.Core.BusinessLayer.SATWSProcess;
using LORVAVEX.MINETRA.Satelites.AuditaNET.Core.EntityObjects.SATWSProcess;
using NASA.PROCNASA.DataAccess;
using NASA.PROCNASA.GLOBAL;
using SATProcessCore.BusinessLayer.DownloadCenter.Interfaces;
using SATProcessCore.BusinessLayer.Historics;
using SATProcessCore.BusinessLayer.Permissions;
using SATProcessCore.BusinessLayer.SATProcess;
using SATProcessCore.EntityObjects.DownloadCenter;
using SATProcessCore.EntityObjects.Enums.DownloadCenter;
using SATProcessCore.EntityObjects.Historics;
using SATProcessCore.EntityObjects.Permissions;
using SATProcessCore.EntityObjects.SATProcess;
using ServerZeroCore.EntityObjects;
using ServerZeroCore.Global.Enumeradores;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SATProcessCore.BusinessLayer.DownloadCenter
{
    /// <summary>
    /// Las reglas de los documentos programados: guardarlos (únicos y recurrentes), partir un rango por meses, revisar
    /// los meses cerrados y "enviar" las solicitudes: cada solicitud de usuario queda en la base central (tabla
    /// SolicitudesUsuario), con su copia en la del proyecto, para que el servicio SATProcess la divida en solicitudes SAT y la descargue.
    /// </summary>
    public class CLS_StandardSchedulingDocument
    {
        #region Fields

        private readonly ISchedulingDocument schedulingDocument;
        private readonly ISchedulingCompanies schedulingCompanies;
        private readonly string connectionString;

        /// <summary>ModoEnvio de una solicitud de usuario: descargar los comprobantes, o pedir y verificar (CFDIs faltantes).</summary>
        private const int DescargarXML = 0;
        private const int SolicitarVerificar = 2;

        #endregion

        #region Constructors

        public CLS_StandardSchedulingDocument(ISchedulingDocument schedulingDocument, ISchedulingCompanies schedulingCompanies)
            : this(schedulingDocument, schedulingCompanies, "")
        {
        }

        public CLS_StandardSchedulingDocument(ISchedulingDocument schedulingDocument, ISchedulingCompanies schedulingCompanies, string connectionString)
        {
            this.schedulingDocument = schedulingDocument;
            this.schedulingCompanies = schedulingCompanies;
            this.connectionString = string.IsNullOrWhiteSpace(connectionString) ? CONFIG.SystemConnectionString : connectionString;
        }

        #endregion

        #region Save

        /// <summary>Guarda el documento con sus empresas; devuelve su número (NUM_DOC).</summary>
        public int SaveSchedulingDocument(CLS_SchedulingDocument_Info document)
        {
            try
            {
                int id = schedulingDocument.Save(document);
                foreach (CLS_SchedulingCompanies_Info company in document.Companies ?? new List<CLS_SchedulingCompanies_Info>())
                {
                    company.SchedulingDocumentId = id;
                    schedulingCompanies.Save(company);
                }
                return id;
            }
            catch (Exception ex)
            {
                throw new Exception("SaveSchedulingDocument: " + ex.Message);
            }
        }

        /// <summary>
        /// Guarda un documento recurrente: su programación (bajo la clave de los valores o, sin ella, una nueva) y su
        /// primera ejecución, la primera fecha que cumple la periodicidad desde hoy o desde la fecha de la tarea.
        /// </summary>
        public void SaveSchedulingDocumentRecurrente(CLS_SchedulingDocument_Info document, CLS_ScheduledTask_Info task, CLS_RecalculatedValuesScheduledDocuments_Info values)
        {
            try
            {
                document.SchedulingKey = string.IsNullOrWhiteSpace(values?.SchedulingKey) ? Guid.NewGuid().ToString("N") : values.SchedulingKey;
                document.ExecutionDate = NextExecution(task, DateTime.Now);
                schedulingDocument.SaveScheduledTask(document.SchedulingKey, document.DocumentKey, task, values);
                document.Id = SaveSchedulingDocument(document);
            }
            catch (Exception ex)
            {
                throw new Exception("SaveSchedulingDocumentRecurrente: " + ex.Message);
            }
        }

        /// <summary>
        /// Renueva un documento recurrente ya programado (su clave, SchedulingKey): su programación toma los valores
        /// nuevos y sus ejecuciones aún pendientes se reemplazan por la siguiente, con las empresas del documento menos
        /// los proyectos que se quitaron.
        /// </summary>
        public void NewSchedulingDocumentRecurrente(CLS_SchedulingDocument_Info document, CLS_ScheduledTask_Info task,
            CLS_RecalculatedValuesScheduledDocuments_Info values, List<Project> projectsToDelete)
        {
            try
            {
                schedulingDocument.DeletePendingBySchedulingKey(document.SchedulingKey, DateTime.MinValue);
                document.Companies = (document.Companies ?? new List<CLS_SchedulingCompanies_Info>())
                    .Where(c => projectsToDelete == null || !projectsToDelete.Any(p => p.Id == c.CompanyId)).ToList();

                values.SchedulingKey = document.SchedulingKey;
                SaveSchedulingDocumentRecurrente(document, task, values);
            }
            catch (Exception ex)
            {
                throw new Exception("NewSchedulingDocumentRecurrente: " + ex.Message);
            }
        }

        /// <summary>Cómo se procesa el documento recurrente de una programación propuesta (ver la otra forma).</summary>
        public eProcessAs GetEnumProcessAs(CLS_DefaultDocumentTypeSchedules_Info defaultValue)
        {
            return GetEnumProcessAs(defaultValue.DocumentKey, new CLS_RecalculatedValuesScheduledDocuments_Info { DefaultUnitOfTime = defaultValue.DefaultUnitOfTime });
        }

        /// <summary>
        /// Cómo se procesan los metadatos de un documento recurrente: si descarga meses completos (unidad de tiempo en
        /// meses) los comprueba; si no, fuera de línea. Los demás documentos van en línea.
        /// </summary>
        public eProcessAs GetEnumProcessAs(string documentKey, CLS_RecalculatedValuesScheduledDocuments_Info values)
        {
            if (!string.Equals(documentKey, "CD_METADATOS", StringComparison.OrdinalIgnoreCase))
                return eProcessAs.Online;

            return (values?.DefaultUnitOfTime ?? "").StartsWith("Mes", StringComparison.OrdinalIgnoreCase) ? eProcessAs.Check : eProcessAs.Offline;
        }

        /// <summary>La primera fecha y hora de ejecución de la tarea que no es anterior a "from".</summary>
        public static DateTime NextExecution(CLS_ScheduledTask_Info task, DateTime from)
        {
            DateTime day = task.Date.Date > from.Date ? task.Date.Date : from.Date;
            for (int i = 0; i < 400; i++)
            {
                DateTime candidate = day.AddDays(i) + task.Time.TimeOfDay;
                if (candidate >= from && Matches(task, candidate.Date))
                    return candidate;
            }
            throw new Exception("La programación no tiene ninguna fecha de ejecución.");
        }

        private static bool Matches(CLS_ScheduledTask_Info task, DateTime day)
        {
            DayOfWeek[] daysOfWeek = task.DaysOfWeek ?? new DayOfWeek[0];
            switch (task.Periodicity)
            {
                case ePeriodicidad.DiasSemana:
                    return daysOfWeek.Length == 0 || daysOfWeek.Contains(day.DayOfWeek);
                case ePeriodicidad.DiaMes:
                    if (task.MonthRule == eReglasMensuales.DiasEspecificos)
                        return (task.DaysOfMonth ?? new int[0]).Contains(day.Day);

                    bool last = task.MonthRule == eReglasMensuales.Ultimo;
                    if (daysOfWeek.Length == 0)
                        return last ? day.AddDays(1).Month != day.Month : day.Day == (int)task.MonthRule;

                    return day.DayOfWeek == daysOfWeek[0] && (last ? day.AddDays(7).Month != day.Month : (day.Day - 1) / 7 == (int)task.MonthRule - 1);
                default:
                    return true;
            }
        }

        #endregion

        #region Ranges and closings

        /// <summary>Parte el rango en uno por mes: el primero desde la fecha inicial, el último hasta la final.</summary>
        public List<DateRange> GenerateDateRangeByMonth(DateTime startDate, DateTime endDate)
        {
            List<DateRange> ranges = new List<DateRange>();
            for (DateTime from = startDate; from <= endDate;)
            {
                DateTime monthEnd = new DateTime(from.Year, from.Month, 1).AddMonths(1).AddSeconds(-1);
                ranges.Add(new DateRange(from, monthEnd < endDate ? monthEnd : endDate));
                from = monthEnd.AddSeconds(1);
            }
            return ranges;
        }

        /// <summary>El proyecto, si todos los meses del rango están abiertos para él; null si alguno está cerrado.</summary>
        public Project ValidaSolicitudProject(Project project, DateTime startDate, DateTime endDate)
        {
            try
            {
                CLS_GlobalClosings_BAL closings = new CLS_GlobalClosings_BAL(connectionString);
                foreach (DateRange month in GenerateDateRangeByMonth(startDate, endDate))
                {
                    CLS_GlobalClosings_Info closing = closings.GetEntityObjectByYearMonthAndProjectID(month.StartDate.Year, month.StartDate.Month, project.Id);
                    if (closing != null && closing.IsClosed)
                        return null;
                }
                return project;
            }
            catch (Exception ex)
            {
                throw new Exception("ValidaSolicitudProject: " + ex.Message);
            }
        }

        #endregion

        #region Requests

        /// <summary>
        /// Envía la solicitud del mes para cada proyecto: una solicitud de usuario de emitidos y otra de recibidos, con el
        /// aviso del rango que el usuario aceptó. Quedan en la base central de esta instalación, sea o no la central, y en la del proyecto.
        /// </summary>
        public void SendRequest(List<Project> projects, List<CLS_ProcessRange_Info> messages, CLS_SchedulingDocument_Info document,
            DateTime startDate, DateTime endDate, bool isMetadata, bool isCentral)
        {
            try
            {
                foreach (Project project in projects)
                {
                    string message = messages?.Find(m => m.ProjectId == project.Id)?.Message;
                    if (message != null && message.Contains(CLS_ProcessRange_BAL.OK))
                        message = null;

                    SaveUserRequests(project, document, startDate, endDate, CLS_ProcessRange_BAL.RequestType(isMetadata), DescargarXML, false, message);
                }
            }
            catch (Exception ex)
            {
                throw new Exception("SendRequest: " + ex.Message);
            }
        }

        /// <summary>Envía la comprobación del mes: metadatos y descarga de los CFDIs faltantes, para cada proyecto.</summary>
        public void SendCheckRequests(List<Project> projects, CLS_SchedulingDocument_Info document, DateTime startDate, DateTime endDate)
        {
            try
            {
                foreach (Project project in projects)
                    SaveUserRequests(project, document, startDate, endDate, CLS_ProcessRange_BAL.RequestType(true), SolicitarVerificar, true, null);
            }
            catch (Exception ex)
            {
                throw new Exception("SendCheckRequests: " + ex.Message);
            }
        }

        /// <summary>Envía la solicitud histórica de metadatos del mes; con los CFDIs faltantes, como comprobación.</summary>
        public void SendHistoricalRequests(Project project, CLS_SchedulingDocument_Info document, DateTime startDate, DateTime endDate, bool downloadMissingInvoices)
        {
            try
            {
                SaveUserRequests(project, document, startDate, endDate, CLS_ProcessRange_BAL.RequestType(true),
                    downloadMissingInvoices ? SolicitarVerificar : DescargarXML, downloadMissingInvoices, null);
            }
            catch (Exception ex)
            {
                throw new Exception("SendHistoricalRequests: " + ex.Message);
            }
        }

        private void SaveUserRequests(Project project, CLS_SchedulingDocument_Info document, DateTime startDate, DateTime endDate,
            string requestType, int sendMode, bool isACheck, string message)
        {
            // Emitidos y recibidos (el SAT los descarga por separado): cada una en la base central y su copia, con el mismo
            // IdInterno, en la del proyecto, como las solicitudes nuevas de la consola.
            CLS_SolicitudUsuario_BAL centralBAL = new CLS_SolicitudUsuario_BAL(connectionString);
            CLS_SolicitudUsuario_BAL projectBAL = new CLS_SolicitudUsuario_BAL(project.EbookConnectionString);
            foreach (CLS_SolicitudUsuario_Info.Tipo_Comprobante type in new[] { CLS_SolicitudUsuario_Info.Tipo_Comprobante.Emitidos, CLS_SolicitudUsuario_Info.Tipo_Comprobante.Recibidos })
            {
                CLS_SolicitudUsuario_Info request = new CLS_SolicitudUsuario_Info
                {
                    IdProject = project.Id,
                    NombreProyecto = project.Name,
                    FechaInicial = startDate,
                    FechaFinal = endDate,
                    TipoComprobante = type,
                    TipoSolicitud = requestType,
                    ModoEnvio = (CLS_SolicitudUsuario_Info.Modo_Envio)sendMode,
                    IsACheck = isACheck,
                    ScheduledDocumentId = document.Id,
                    Mensaje = message
                };
                centralBAL.Save(request);
                projectBAL.Save(request);
            }
        }

        #endregion

        #region Delete and retry

        /// <summary>Borra el documento; con deleteSequence, también su programación recurrente y sus ejecuciones programadas desde esa fecha.</summary>
        public void DeleteScheduledDocuments(int schedulingDocumentId, DateTime executionDate, bool deleteSequence)
        {
            try
            {
                CLS_SchedulingDocument_Info document = schedulingDocument.GetEntityObject(schedulingDocumentId);
                schedulingDocument.Delete(schedulingDocumentId);

                if (deleteSequence && !string.IsNullOrWhiteSpace(document?.SchedulingKey))
                    schedulingDocument.DeletePendingBySchedulingKey(document.SchedulingKey, executionDate);
            }
            catch (Exception ex)
            {
                throw new Exception("DeleteScheduledDocuments: " + ex.Message);
            }
        }

        /// <summary>
        /// Quita de la cola del servicio la ejecución que se reintentó (el documento, con la clave y fecha de esa ejecución);
        /// la programación recurrente sigue.
        /// </summary>
        public void DeleteWSScheduledDocument(int schedulingDocumentId, string schedulingKey, DateTime executionDate)
        {
            try
            {
                schedulingDocument.Delete(schedulingDocumentId);
            }
            catch (Exception ex)
            {
                throw new Exception("DeleteWSScheduledDocument: " + ex.Message);
            }
        }

        /// <summary>
        /// Programa de nuevo un documento: una copia con sus empresas, su plantilla y sus UUIDs, para la fecha dada; con
        /// resendUserRequests, sus solicitudes de usuario que no terminaron pasan al nuevo documento como pendientes.
        /// Devuelve el número del nuevo documento.
        /// </summary>
        public int RetryScheduledDocument(int schedulingDocumentId, DateTime executionDate, bool resendUserRequests)
        {
            try
            {
                CLS_SchedulingDocument_Info document = schedulingDocument.GetEntityObject(schedulingDocumentId)
                    ?? throw new Exception($"No existe el documento {schedulingDocumentId}.");

                document.ExecutionDate = executionDate;
                document.Status = document.DownloadStatus = document.VerificationStatus = eStatus.Scheduling;
                document.Result = $"Reintento del documento {schedulingDocumentId}";
                document.Companies = schedulingCompanies.GetSchedulingCompaniesBySchedulingDocumentId(schedulingDocumentId);
                document.Companies.ForEach(c => c.Status = c.DownloadStatus = c.VerificationStatus = eStatus.Scheduling);
                int id = SaveSchedulingDocument(document);

                IDownloadCenterTemplateFields templateFieldsBAL = new CLS_DownloadCenterTemplateFields_BAL(connectionString);
                CLS_DownloadCenterTemplateFields_Info templateFields = templateFieldsBAL.GetEntityObjectByIdDocumentoProgramado(schedulingDocumentId);
                if (templateFields.Id > 0)
                {
                    int previousTemplate = templateFields.Id;
                    templateFields.IdDocumentoProgramado = id;
                    int template = templateFieldsBAL.Save(templateFields);
                    SqlHelper.ExecuteNonQuery(connectionString,
                        @"INSERT INTO ""UUIDToDownload"" (""IdTemplateFields"", ""UUID"") SELECT @template, ""UUID"" FROM ""UUIDToDownload"" WHERE ""IdTemplateFields"" = @previous",
                        SqlHelper.Parameter("template", template), SqlHelper.Parameter("previous", previousTemplate));
                }

                if (resendUserRequests)
                    SqlHelper.ExecuteNonQuery(connectionString,
                        @"UPDATE ""SolicitudesUsuario"" SET ""ScheduledDocumentId"" = @id, ""Estatus"" = 0
                          WHERE ""ScheduledDocumentId"" = @previous AND ""Estatus"" <> 2",
                        SqlHelper.Parameter("id", id), SqlHelper.Parameter("previous", schedulingDocumentId));

                return id;
            }
            catch (Exception ex)
            {
                throw new Exception("RetryScheduledDocument: " + ex.Message);
            }
        }

        #endregion
    }
}
