using SATProcessCore.EntityObjects.Enums.DownloadCenter;
using System;

namespace SATProcessCore.EntityObjects.DownloadCenter
{
    /// <summary>
    /// Lo que descarga un documento programado: el rango de fechas, o la lista de UUIDs (uno por línea) cuando el
    /// criterio de descarga es 1. CriterioDescarga y MetodoDescarga son el mismo dato (texto y enumerador).
    /// </summary>
    public class CLS_DownloadCenterTemplateFields_Info
    {
        #region Properties

        public int Id { get; set; }
        public int IdDocumentoProgramado { get; set; }
        public DateTime FechaInicial { get; set; }
        public DateTime FechaFinal { get; set; }
        public string CriterioDescarga { get; set; }
        public string TipoComprobante { get; set; }
        public string UUIDs { get; set; }

        public eDownloadBy MetodoDescarga
        {
            get { return string.IsNullOrWhiteSpace(CriterioDescarga) ? eDownloadBy.RangoFechas : (eDownloadBy)Convert.ToInt32(CriterioDescarga); }
            set { CriterioDescarga = ((int)value).ToString(); }
        }

        #endregion
    }
}
