/*
 * Holds one month of a historic analysis: its metadata and invoice counts, the emitted and
 * received differences, its eHistoricStep, who solved it, and its incidents. The Month property
 * turns MonthNumber into a Spanish month name with a capital first letter, through MonthName.
 */
using SATProcessCore.EntityObjects.Enums.Historics;
using System;
using System.Collections.Generic;
using System.Globalization;

namespace SATProcessCore.EntityObjects.Historics
{
    /// <summary>
    /// Un mes de un análisis histórico: metadatos contra comprobantes, su etapa y sus incidencias.
    /// </summary>
    public class CLS_AnalysisDetail_Info
    {
        #region Properties

        public int ID { get; set; }
        public int AnalysisID { get; set; }
        public int Year { get; set; }
        public int MonthNumber { get; set; }
        public int Metadata { get; set; }
        public int Invoices { get; set; }
        public int DifferencesInEmited { get; set; }
        public int DifferencesInReceived { get; set; }
        public eHistoricStep Step { get; set; }
        public int TotalIncidents { get; set; }
        public string WhoSolved { get; set; }
        public string Result { get; set; }
        public DateTime? StartDate { get; set; }
        public DateTime? EndDate { get; set; }
        public bool Solved { get; set; }
        public bool DownloadedMetadata { get; set; }
        public bool Downloaded { get; set; }
        public bool Updated { get; set; }
        public List<CLS_Incidents_Info> Incidents { get; set; } = new List<CLS_Incidents_Info>();

        /// <summary>Nombre del mes.</summary>
        public string Month
        {
            get { return MonthName(MonthNumber); }
        }

        #endregion

        #region Methods

        public static string MonthName(int monthNumber)
        {
            // Values outside 1–12 return an empty string instead of throwing, so 0 or 13 yields
            // "".
            if (monthNumber < 1 || monthNumber > 12)
                return string.Empty;

            // The es-MX culture gives lowercase names such as "marzo" for 3, and the first letter
            // is raised to give "Marzo".
            string name = new CultureInfo("es-MX").DateTimeFormat.GetMonthName(monthNumber);
            return char.ToUpper(name[0]) + name.Substring(1);
        }

        #endregion
    }
}
