using SATProcessCore.EntityObjects.Enums.DownloadCenter;
using System;
using System.Collections.Generic;

namespace SATProcessCore.EntityObjects.DownloadCenter
{
    /// <summary>
    /// Un documento programado: qué se descarga (DocumentKey), cuándo y cómo, para qué empresas. Los recurrentes llevan
    /// la clave de su programación (SchedulingKey).
    /// </summary>
    public class CLS_SchedulingDocument_Info
    {
        #region Properties

        public int Id { get; set; }
        public string DocumentKey { get; set; }
        public string SchedulingKey { get; set; }
        public DateTime ExecutionDate { get; set; }
        public eExecutionType ExecutionType { get; set; }
        public eProcessAs ProcessAs { get; set; }
        public bool Automatic { get; set; }
        public bool Manual { get; set; }
        public eStatus Status { get; set; }
        public eStatus DownloadStatus { get; set; }
        public eStatus VerificationStatus { get; set; }
        public string Result { get; set; }
        public List<CLS_SchedulingCompanies_Info> Companies { get; set; } = new List<CLS_SchedulingCompanies_Info>();

        #endregion
    }
}
