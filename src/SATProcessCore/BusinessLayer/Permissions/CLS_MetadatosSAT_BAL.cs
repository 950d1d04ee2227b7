using NASA.PROCNASA.DataAccess;
using SATProcessCore.EntityObjects.Permissions;
using System;
using System.Data;

namespace SATProcessCore.BusinessLayer.Permissions
{
    /// <summary>
    /// Los metadatos del SAT guardados en la base de un proyecto (tabla MetadatosSAT).
    /// </summary>
    public class CLS_MetadatosSAT_BAL
    {
        #region Fields

        private readonly string connectionString;

        #endregion

        #region Constructors

        public CLS_MetadatosSAT_BAL(string connectionString)
        {
            this.connectionString = connectionString;
        }

        #endregion

        #region Methods

        /// <summary>
        /// El rango de metadatos históricos que le falta a la empresa: desde enero de hace cinco años (lo que conserva el
        /// SAT) hasta el fin del mes anterior al primer metadato que ya tiene, y a lo más hasta el fin del mes pasado.
        /// Columnas: Company, StartDate, EndDate, DownloadMissingInvoices, Information, ProjectId.
        /// </summary>
        public DataTable GetHistoricalRangeByCompany(Project project)
        {
            try
            {
                DateTime today = DateTime.Today;
                DateTime endDate = new DateTime(today.Year, today.Month, 1).AddSeconds(-1);
                object first = SqlHelper.ExecuteScalar(connectionString, @"SELECT min(""FechaEmision"") FROM ""MetadatosSAT""");

                if (first != null)
                {
                    DateTime firstMonth = new DateTime(Convert.ToDateTime(first).Year, Convert.ToDateTime(first).Month, 1);
                    if (firstMonth.AddSeconds(-1) < endDate)
                        endDate = firstMonth.AddSeconds(-1);
                }

                DataTable table = new DataTable("HistoricalRange");
                table.Columns.Add("Company", typeof(string));
                table.Columns.Add("StartDate", typeof(DateTime));
                table.Columns.Add("EndDate", typeof(DateTime));
                table.Columns.Add("DownloadMissingInvoices", typeof(bool));
                table.Columns.Add("Information", typeof(string));
                table.Columns.Add("ProjectId", typeof(int));
                table.Rows.Add(project.Name, new DateTime(today.Year - 5, 1, 1), endDate, false, string.Empty, project.Id);
                return table;
            }
            catch (Exception ex)
            {
                throw new Exception("GetHistoricalRangeByCompany: " + ex.Message);
            }
        }

        #endregion
    }
}
