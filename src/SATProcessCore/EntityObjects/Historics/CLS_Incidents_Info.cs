using SATProcessCore.EntityObjects.Enums.SolicitudSAT;
using System;

namespace SATProcessCore.EntityObjects.Historics
{
    /// <summary>
    /// Incidencia de un mes analizado: un comprobante del SAT que falta en la base del proyecto, con su XML cuando
    /// se tiene; Incorporated indica que ya se incorporó.
    /// </summary>
    public class CLS_Incidents_Info
    {
        public int NUM_DOC { get; set; }
        public int AnalysisDetailID { get; set; }
        public string UUID { get; set; }
        public DateTime? BillingDate { get; set; }
        public DateTime? CertificationDate { get; set; }
        public DateTime? CancellationDate { get; set; }
        public InvoiceType InvoiceType { get; set; }
        public decimal Total { get; set; }
        public InvoiceStatus InvoiceStatus { get; set; }
        public bool Incorporated { get; set; }
        public string ImportationMessage { get; set; }
        public string Xml { get; set; }
        public DateTime? IdentificationDate { get; set; }
    }
}
