using NASA.PROCNASA.DataAccess;
using NASA.PROCNASA.GLOBAL;
using SATProcessCore.EntityObjects.WebScraping;
using System;
using System.Data;

namespace SATProcessCore.BusinessLayer.WebScraping
{
    /// <summary>
    /// El control diario de las descargas por UUID del portal del SAT (tabla ScrapingControl de la base central), que el
    /// servicio SATProcess lleva por empresa y día.
    /// </summary>
    public class CLS_ScrapingControl_BAL
    {
        #region Fields

        private readonly string connectionString;

        #endregion

        #region Constructors

        public CLS_ScrapingControl_BAL(string connectionString)
        {
            this.connectionString = string.IsNullOrWhiteSpace(connectionString) ? CONFIG.SystemConnectionString : connectionString;
        }

        #endregion

        #region Methods

        /// <summary>El control de hoy de la empresa; uno vacío (Id 0, nada descargado) si hoy no ha descargado.</summary>
        public CLS_ScrapingControl_Info GetCurrentEntityObject(int companyId)
        {
            try
            {
                DataTable table = SqlHelper.ExecuteDataTable(connectionString,
                    @"SELECT ""Id"", ""CompanyId"", ""Fecha"", ""TotalDownloaded"" FROM ""ScrapingControl"" WHERE ""CompanyId"" = @company AND ""Fecha"" = current_date",
                    SqlHelper.Parameter("company", companyId));

                if (table.Rows.Count == 0)
                    return new CLS_ScrapingControl_Info { CompanyId = companyId, Fecha = DateTime.Today };

                DataRow row = table.Rows[0];
                return new CLS_ScrapingControl_Info
                {
                    Id = Convert.ToInt32(row["Id"]),
                    CompanyId = Convert.ToInt32(row["CompanyId"]),
                    Fecha = Convert.ToDateTime(row["Fecha"]),
                    TotalDownloaded = Convert.ToInt32(row["TotalDownloaded"])
                };
            }
            catch (Exception ex)
            {
                throw new Exception("GetCurrentEntityObject: " + ex.Message);
            }
        }

        #endregion
    }
}
