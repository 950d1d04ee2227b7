/*
 * Data-access contract for scheduled documents: DataTable queries for listing, entity reads and
 * writes, saving the recurring task behind a scheduling key, and deleting the pending runs of a
 * sequence.
 */
using SATProcessCore.EntityObjects.DownloadCenter;
using SATProcessCore.EntityObjects.Enums.DownloadCenter;
using ServerZeroCore.EntityObjects;
using System;
using System.Data;

namespace SATProcessCore.BusinessLayer.DownloadCenter.Interfaces
{
    /// <summary>
    /// Los documentos programados. Las consultas devuelven una fila por documento o, las "Group", una por empresa de
    /// cada documento.
    /// </summary>
    public interface ISchedulingDocument
    {
        DataTable GetDocumentsScheduling(DateTime startDate, DateTime endDate);
        DataTable GetDocumentsSchedulingByGroup(DateTime startDate, DateTime endDate);
        DataTable GetDocumentsSchedulingByDatesAndDocumentType(DateTime startDate, DateTime endDate, string documentTypeName);
        DataTable GetDocumentsSchedulingByDatesAndDocumentTypeGroup(DateTime startDate, DateTime endDate, string documentTypeName);
        DataTable GetDocumentsSchedulingById(int schedulingDocumentId);
        DataTable GetDocumentsSchedulingByIdAndGroup(int schedulingDocumentId);
        DataTable GetDocumentsSchedulingByStatus(eStatus status);
        DataTable GetDocumentsSchedulingByStatusAndGroup(eStatus status);
        DataTable GetNotExecutedDocumentsScheduling();
        DataTable GetNotExecutedDocumentsSchedulingByGroup();
        /// <summary>
        /// CLS_StandardSchedulingDocument uses the returned int as the document's number and stamps
        /// it on each company before saving them.
        /// </summary>
        int Save(CLS_SchedulingDocument_Info document);
        void SaveScheduledTask(string schedulingKey, string documentKey, CLS_ScheduledTask_Info task, CLS_RecalculatedValuesScheduledDocuments_Info values);
        CLS_SchedulingDocument_Info GetEntityObject(int schedulingDocumentId);
        void Delete(int schedulingDocumentId);
        /// <summary>
        /// Called with DateTime.MinValue when a recurring schedule is renewed, and with a run's
        /// execution date when a sequence is deleted from that run.
        /// </summary>
        void DeletePendingBySchedulingKey(string schedulingKey, DateTime fromExecutionDate);
    }
}
