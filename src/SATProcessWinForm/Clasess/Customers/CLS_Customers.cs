using NASA.PROCNASA.DataAccess;
using NASA.PROCNASA.GLOBAL;
using SATProcessCore.BusinessLayer.Permissions;
using SATProcessCore.EntityObjects.Customers;
using SATProcessCore.EntityObjects.Permissions;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace SATProcessWinForm.Clasess.Customers
{
    /// <summary>
    /// Empresas con su volumen diario de facturación (tabla Customers de la base central). El promedio calculado
    /// sale de las facturas (tabla gMaestraSAT de la base eBook del proyecto) de los últimos meses cerrados.
    /// </summary>
    public class CLS_Customers
    {
        #region Fields

        /// <summary>Meses completos, anteriores al actual, de los que se calcula el promedio.</summary>
        private const int numberOfClosingMonths = 3;

        private readonly string connectionString;

        #endregion

        #region Constructors

        public CLS_Customers()
        {
            connectionString = CONFIG.SystemConnectionString;
        }

        #endregion

        #region Methods

        public List<CLS_Customer_Info> find()
        {
            try
            {
                DataTable table = SqlHelper.ExecuteDataTable(connectionString,
                    @"SELECT ""Id"", ""ProjectId"", ""Rfc"", ""Nombre"", ""PromedioConfiguradoEmitido"", ""PromedioCalculadoEmitido"",
                             ""PromedioConfiguradoRecibido"", ""PromedioCalculadoRecibido"", ""TipoPromedio""
                      FROM ""Customers"" ORDER BY ""Nombre"", ""Id""");

                return table.Rows.Cast<DataRow>().Select(row => new CLS_Customer_Info
                {
                    Id = Convert.ToInt32(row["Id"]),
                    ProjectId = Convert.ToInt32(row["ProjectId"]),
                    Rfc = row["Rfc"].ToString(),
                    Nombre = row["Nombre"].ToString(),
                    PromedioConfiguradoEmitido = Convert.ToDouble(row["PromedioConfiguradoEmitido"]),
                    PromedioCalculadoEmitido = Convert.ToDouble(row["PromedioCalculadoEmitido"]),
                    PromedioConfiguradoRecibido = Convert.ToDouble(row["PromedioConfiguradoRecibido"]),
                    PromedioCalculadoRecibido = Convert.ToDouble(row["PromedioCalculadoRecibido"]),
                    TipoPromedio = Convert.ToInt32(row["TipoPromedio"])
                }).ToList();
            }
            catch (Exception ex)
            {
                throw new Exception("find: " + ex.Message);
            }
        }

        /// <summary>Configura el volumen diario de las empresas dadas; desde entonces rige el configurado.</summary>
        public void update(int[] customers, double configuredAverageIssued, double configuredAverageReceived)
        {
            try
            {
                SqlHelper.ExecuteNonQuery(connectionString,
                    @"UPDATE ""Customers"" SET ""PromedioConfiguradoEmitido"" = @issued, ""PromedioConfiguradoRecibido"" = @received,
                          ""TipoPromedio"" = 2
                      WHERE ""Id"" = ANY(@ids)",
                    SqlHelper.Parameter("issued", configuredAverageIssued), SqlHelper.Parameter("received", configuredAverageReceived),
                    SqlHelper.Parameter("ids", customers));
            }
            catch (Exception ex)
            {
                throw new Exception("update: " + ex.Message);
            }
        }

        /// <summary>Calcula el promedio diario de facturas emitidas del proyecto; devuelve "OK".</summary>
        public string dayliaverageVolumenIssued(int projectId)
        {
            try
            {
                return CalculateDailyAverage(projectId, @"""RFCEmisorSAT""", @"""PromedioCalculadoEmitido""");
            }
            catch (Exception ex)
            {
                throw new Exception("dayliaverageVolumenIssued: " + ex.Message);
            }
        }

        /// <summary>Calcula el promedio diario de facturas recibidas del proyecto; devuelve "OK".</summary>
        public string dailyAverageVolumeReceived(int projectId)
        {
            try
            {
                return CalculateDailyAverage(projectId, @"""RFCReceptorSAT""", @"""PromedioCalculadoRecibido""");
            }
            catch (Exception ex)
            {
                throw new Exception("dailyAverageVolumeReceived: " + ex.Message);
            }
        }

        /// <summary>
        /// Facturas de cada empresa del proyecto (por su RFC en la columna dada) en los meses cerrados, entre los días
        /// de esos meses; el resultado queda en la columna de promedio dada.
        /// </summary>
        private string CalculateDailyAverage(int projectId, string rfcColumn, string averageColumn)
        {
            Project project = CLS_ProjectPermissionFactory_BAL.GetPermissionsInstance().GetProjectById(projectId);

            if (project == null)
                throw new Exception("No se encontró el proyecto " + projectId);

            DateTime endDate = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            DateTime initDate = endDate.AddMonths(-numberOfClosingMonths);
            double days = (endDate - initDate).TotalDays;

            DataTable companies = SqlHelper.ExecuteDataTable(connectionString,
                @"SELECT ""Id"", ""Rfc"" FROM ""Customers"" WHERE ""ProjectId"" = @project",
                SqlHelper.Parameter("project", projectId));

            foreach (DataRow company in companies.Rows)
            {
                long invoices = Convert.ToInt64(SqlHelper.ExecuteScalar(project.EbookConnectionString,
                    @"SELECT COUNT(*) FROM ""gMaestraSAT""
                      WHERE " + rfcColumn + @" = @rfc AND ""FechaFacturacionSAT"" >= @initDate AND ""FechaFacturacionSAT"" < @endDate",
                    SqlHelper.Parameter("rfc", company["Rfc"].ToString()), SqlHelper.Parameter("initDate", initDate),
                    SqlHelper.Parameter("endDate", endDate)));

                SqlHelper.ExecuteNonQuery(connectionString,
                    @"UPDATE ""Customers"" SET " + averageColumn + @" = @average WHERE ""Id"" = @id",
                    SqlHelper.Parameter("average", Math.Round(invoices / days, 2)), SqlHelper.Parameter("id", Convert.ToInt32(company["Id"])));
            }

            return "OK";
        }

        #endregion
    }
}
