using SATProcessCore.EntityObjects.Enums.SolicitudSAT;
using System;

namespace LORVAVEX.MINETRA.Satelites.AuditaNET.Core.EntityObjects.SATWSProcess
{
    /// <summary>
    /// Una solicitud SAT (tabla Solicitudes de la base del proyecto): la pieza de una solicitud de usuario (IdInterno)
    /// que el servicio pide al SAT, con su estatus y su avance.
    /// </summary>
    public class CLS_SolicitudInfo
    {
        #region Properties

        public int Id { get; set; }
        public string IdSolicitud { get; set; }
        public string IdInterno { get; set; }
        public string RFCEmisor { get; set; }
        public DateTime FechaSolicitud { get; set; }
        public DateTime FechaInicial { get; set; }
        public DateTime FechaFinal { get; set; }
        public InvoiceType InvoiceType { get; set; }
        public string TipoSolicitud { get; set; }
        public Status EstatusAuditaNET { get; set; }
        public string CodEstatus { get; set; }
        public string Mensaje { get; set; }
        public string DownloadMethod { get; set; }
        public string DownloadType { get; set; }
        public decimal ImportationPercentage { get; set; }
        public string InvoicesVsMetadataValidation { get; set; }
        public int DownloadedInvoices { get; set; }
        public int DownloadedMetadata { get; set; }

        #endregion
    }
}
