using ServerZeroCore.Global.Enumeradores;
using System;

namespace SATProcessCore.EntityObjects.DownloadCenter
{
    /// <summary>
    /// La programación que se propone para un tipo de documento: periodicidad, hora, rango a descargar (intervalo,
    /// regla y unidad de tiempo, con las unidades que se ofrecen en DefaultData separadas por '|') y días.
    /// </summary>
    public class CLS_DefaultDocumentTypeSchedules_Info
    {
        #region Properties

        public int Id { get; set; }
        public string DocumentKey { get; set; }
        public ePeriodicidad DefaultPeriodicity { get; set; }
        public string DefaultData { get; set; }
        public DateTime DefaultExecutionTime { get; set; }
        public int DefaultInterval { get; set; }
        public string DefaultRule { get; set; }
        public string DefaultUnitOfTime { get; set; }
        public eReglasMensuales DefaultMonthRule { get; set; }
        public DayOfWeek[] DefaultDaysOfWeek { get; set; } = new DayOfWeek[0];

        #endregion
    }
}
