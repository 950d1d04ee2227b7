using SATProcessCore.EntityObjects.Enums;
using System;

namespace SATProcessCore.EntityObjects
{
    /// <summary>
    /// Una tarea automática del servicio: qué proceso corre, a qué hora (o qué días del mes) y sus reintentos.
    /// </summary>
    public class CLS_Task_Info
    {
        #region Constructors

        public CLS_Task_Info()
        {
        }

        public CLS_Task_Info(string name, DateTime time, eProcessType processType)
        {
            Name = name;
            Time = time;
            ProcessType = processType;
        }

        #endregion

        #region Properties

        /// <summary>Clave fija de la tarea: el servicio la reconoce por ella.</summary>
        public string Key { get; set; }
        public string Name { get; set; }
        public DateTime Time { get; set; }
        public eProcessType ProcessType { get; set; }
        public int Retries { get; set; }

        /// <summary>Minutos entre reintentos.</summary>
        public int RetryTime { get; set; }
        public int[] DaysOfMonth { get; set; } = new int[0];

        #endregion
    }
}
