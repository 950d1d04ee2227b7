using ServerZeroCore.Global.Enumeradores;
using System;

namespace SATProcessCore.EntityObjects.DownloadCenter
{
    /// <summary>
    /// Los valores con que un documento recurrente recalcula, en cada ejecución, el rango que descarga.
    /// </summary>
    public class CLS_RecalculatedValuesScheduledDocuments_Info
    {
        #region Properties

        public int DefaultInterval { get; set; }
        public string DefaultRule { get; set; }
        public string DefaultUnitOfTime { get; set; }
        public DateTime DefaultExecutionTime { get; set; }
        public int[] DefaultDaysOfMonth { get; set; } = new int[0];
        public DayOfWeek[] DefaultDaysOfWeek { get; set; } = new DayOfWeek[0];
        public eReglasMensuales DefaultMonthRule { get; set; }
        public ePeriodicidad DefaultPeriodicity { get; set; }
        public string DefaultVoucherType { get; set; }
        public string DefaultData { get; set; }
        public string DefaultDayOrDate { get; set; }

        /// <summary>La clave con que se guarda la programación; sin ella se le asigna una nueva.</summary>
        public string SchedulingKey { get; set; }

        #endregion
    }
}
