/*
 * One company within a scheduled document, linked back to it through SchedulingDocumentId. It
 * carries its own overall, download and verification status, with free-text Information and Result
 * and a StartDate.
 */
using SATProcessCore.EntityObjects.Enums.DownloadCenter;
using System;

namespace SATProcessCore.EntityObjects.DownloadCenter
{
    /// <summary>
    /// Una empresa (proyecto) de un documento programado, con su avance.
    /// </summary>
    public class CLS_SchedulingCompanies_Info
    {
        #region Properties

        public int Id { get; set; }
        public int SchedulingDocumentId { get; set; }
        public int CompanyId { get; set; }
        public string Company { get; set; }
        public string Rfc { get; set; }
        public eStatus Status { get; set; }
        /// <summary>
        /// All three statuses use eStatus, where aliases such as Pendiente and Scheduling share the
        /// value 0.
        /// </summary>
        public eStatus DownloadStatus { get; set; }
        public eStatus VerificationStatus { get; set; }
        public string Information { get; set; }
        public string Result { get; set; }
        public DateTime StartDate { get; set; }

        #endregion
    }
}
