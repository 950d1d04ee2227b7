/*
 * Holds the metadata of one voucher downloaded from the SAT for the historic process. It carries
 * the UUID, the issuer and receiver RFCs, the issue, certification and cancellation dates (each of
 * which may be absent), the total, the status and the type.
 */
using SATProcessCore.EntityObjects.Enums.SolicitudSAT;
using System;

namespace SATProcessCore.EntityObjects.Historics
{
    /// <summary>
    /// Metadato de un comprobante descargado del SAT para el proceso histórico.
    /// </summary>
    public class CLS_HistoricMetadata_Info
    {
        public int ID { get; set; }
        public string UUID { get; set; }
        public string RFCEmisor { get; set; }
        public string RFCReceptor { get; set; }
        public DateTime? FechaEmision { get; set; }
        public DateTime? FechaCertificacion { get; set; }
        public DateTime? FechaCancelacion { get; set; }
        public decimal Total { get; set; }
        /// <summary>
        /// Here InvoiceStatus is the enum declared in this same namespace (Vigente 0, Cancelado 1),
        /// because C# searches the enclosing namespace before the using directives.
        /// </summary>
        public InvoiceStatus Estatus { get; set; }
        public InvoiceType TipoComprobante { get; set; }
    }
}
