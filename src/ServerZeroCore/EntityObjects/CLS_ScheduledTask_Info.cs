using ServerZeroCore.Global.Enumeradores;
using System;

namespace ServerZeroCore.EntityObjects
{
    /// <summary>
    /// Programación de una tarea recurrente: desde qué fecha, a qué hora, con qué periodicidad y en qué días.
    /// </summary>
    public class CLS_ScheduledTask_Info
    {
        #region Properties

        public DateTime Date { get; set; }
        public DateTime Time { get; set; }
        public int Frequency { get; set; }
        public int Ocurrences { get; set; }
        public int MonitorTime { get; set; }
        public int Retries { get; set; }
        public int RetryTime { get; set; }
        public ePeriodicidad Periodicity { get; set; }
        public eReglasMensuales MonthRule { get; set; }
        public DayOfWeek[] DaysOfWeek { get; set; } = new DayOfWeek[0];
        public int[] DaysOfMonth { get; set; } = new int[0];

        #endregion
    }
}
