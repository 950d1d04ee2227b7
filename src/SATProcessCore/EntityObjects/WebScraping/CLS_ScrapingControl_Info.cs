using System;

namespace SATProcessCore.EntityObjects.WebScraping
{
    /// <summary>
    /// Lo que una empresa descargó en un día del portal del SAT (descarga por UUID); Id 0 cuando aún no descarga nada ese día.
    /// </summary>
    public class CLS_ScrapingControl_Info
    {
        public int Id { get; set; }
        public int CompanyId { get; set; }
        public DateTime Fecha { get; set; }
        public int TotalDownloaded { get; set; }
    }
}
