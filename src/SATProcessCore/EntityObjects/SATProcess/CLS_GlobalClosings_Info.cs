using System;

namespace SATProcessCore.EntityObjects.SATProcess
{
    /// <summary>
    /// Cierre (o reapertura) de un mes de un proyecto.
    /// </summary>
    public class CLS_GlobalClosings_Info
    {
        public int ID { get; set; }
        public int ProjectID { get; set; }
        public int ClosedYear { get; set; }
        public int ClosedMonth { get; set; }
        public bool IsClosed { get; set; }
        public DateTime? ClosingDate { get; set; }
        public DateTime? ReopeningDate { get; set; }
    }
}
