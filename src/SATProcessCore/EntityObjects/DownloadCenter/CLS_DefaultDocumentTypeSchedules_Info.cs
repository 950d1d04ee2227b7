using ServerZeroCore.Global.Enumeradores;
using System;
using System.Linq;

namespace SATProcessCore.EntityObjects.DownloadCenter
{
    /// <summary>
    /// La programación que se propone para un tipo de documento: periodicidad, hora, rango a descargar (intervalo,
    /// regla y unidad de tiempo, con las unidades que se ofrecen en DefaultData separadas por '|') y días. Activa
    /// (Status) y guardada como documento recurrente, lleva la clave de esa programación (SchedulingKey).
    /// </summary>
    public class CLS_DefaultDocumentTypeSchedules_Info
    {
        #region Fields

        private static readonly string[] DayNames = { "Domingo", "Lunes", "Martes", "Miércoles", "Jueves", "Viernes", "Sábado" };
        private static readonly string[] MonthRuleNames = { "", "Primer", "Segundo", "Tercer", "Cuarto", "Último" };

        #endregion

        #region Properties

        public int Id { get; set; }
        public string DocumentKey { get; set; }
        public string Name { get; set; }
        public bool Status { get; set; }
        public ePeriodicidad DefaultPeriodicity { get; set; }
        public string DefaultData { get; set; }
        public DateTime DefaultExecutionTime { get; set; }
        public int DefaultInterval { get; set; }
        public string DefaultRule { get; set; }
        public string DefaultUnitOfTime { get; set; }
        public eReglasMensuales DefaultMonthRule { get; set; }
        public DayOfWeek[] DefaultDaysOfWeek { get; set; } = new DayOfWeek[0];
        public int[] DefaultDaysOfMonth { get; set; } = new int[0];
        public string SchedulingKey { get; set; }
        public string DefaultVoucherType { get; set; }

        /// <summary>Los días en que corre, en palabras: los de la semana, los del mes o la regla mensual.</summary>
        public string DefaultDayOrDate
        {
            get
            {
                DayOfWeek[] days = DefaultDaysOfWeek ?? new DayOfWeek[0];
                switch (DefaultPeriodicity)
                {
                    case ePeriodicidad.Diario:
                        return "Todos los días";
                    case ePeriodicidad.DiasSemana:
                        return string.Join(", ", days.Select(d => DayNames[(int)d]));
                    case ePeriodicidad.DiaMes:
                        if (DefaultMonthRule == eReglasMensuales.DiasEspecificos)
                            return string.Join(", ", DefaultDaysOfMonth ?? new int[0]);
                        return MonthRuleNames[(int)DefaultMonthRule] + " " + (days.Length == 0 ? "día" : DayNames[(int)days[0]].ToLower());
                    default:
                        return "";
                }
            }
        }

        #endregion

        #region Methods

        /// <summary>Una copia independiente (con sus propios arreglos de días).</summary>
        internal CLS_DefaultDocumentTypeSchedules_Info Copy()
        {
            CLS_DefaultDocumentTypeSchedules_Info copy = (CLS_DefaultDocumentTypeSchedules_Info)MemberwiseClone();
            copy.DefaultDaysOfWeek = (DayOfWeek[])DefaultDaysOfWeek?.Clone();
            copy.DefaultDaysOfMonth = (int[])DefaultDaysOfMonth?.Clone();
            return copy;
        }

        #endregion
    }
}
