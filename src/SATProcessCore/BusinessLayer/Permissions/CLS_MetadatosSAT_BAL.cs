using LORVAVEX.MINETRA.CoreFoundation.eBook.BusinessLayer.DefaultBooks;
using LORVAVEX.MINETRA.CoreFoundation.eBook.EntityObjects.DefaultBooks;
using NASA.PROCNASA.BackgroundTask;
using NASA.PROCNASA.DataAccess;
using SATProcessCore.EntityObjects.Enums.Search;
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

        /// <summary>
        /// Metadatos contra XML (CFDIs en gMaestraSAT) de la empresa de la base dada, día por día del rango. Tabla 0: Fecha,
        /// SAT, BD (los comprobantes que se buscan: emitidos, recibidos o ambos) y Status (1 si cuadran, 0 si no); tabla 1:
        /// Fecha, EmitidoSAT, RecibidoSAT, EmitidosBD, RecibidosBD. Las une la relación "Detalles".
        /// </summary>
        public DataSet GetMetadatosSAT(DateTime startDate, DateTime endDate, string connectionString, CLS_BackgroundCallBack callBack, FindBy findBy)
        {
            try
            {
                CLS_CompaniaInfo company = new CLS_CompaniaBAL { ConnectionString = connectionString }.GetCompaniaInfo()
                    ?? throw new Exception("Falta configurar los datos de la empresa");

                callBack?.FireEvent(new CLS_BackgroundResponseInfo { StepCustom = "SHOWSPLASH", MssgGral = "Espere un momento", MssgDet = "Contando metadatos y XML por día..." });
                DataTable detail = SqlHelper.ExecuteDataTable(connectionString,
                    @"WITH days AS (SELECT CAST(d AS timestamp) AS ""Fecha"" FROM generate_series(CAST(@from AS date), CAST(@to AS date), interval '1 day') d),
                           meta AS (SELECT CAST(""FechaEmision"" AS date) AS day, count(*) FILTER (WHERE ""RfcEmisor"" = @rfc) AS issued,
                                           count(*) FILTER (WHERE ""RfcReceptor"" = @rfc) AS received
                                    FROM ""MetadatosSAT"" WHERE CAST(""FechaEmision"" AS date) BETWEEN CAST(@from AS date) AND CAST(@to AS date) GROUP BY 1),
                           cfdi AS (SELECT CAST(""FechaFacturacionSAT"" AS date) AS day, count(*) FILTER (WHERE ""RFCEmisorSAT"" = @rfc) AS issued,
                                           count(*) FILTER (WHERE ""RFCReceptorSAT"" = @rfc) AS received
                                    FROM ""gMaestraSAT"" WHERE CAST(""FechaFacturacionSAT"" AS date) BETWEEN CAST(@from AS date) AND CAST(@to AS date) GROUP BY 1)
                      SELECT days.""Fecha"", CAST(COALESCE(m.issued, 0) AS integer) AS ""EmitidoSAT"", CAST(COALESCE(m.received, 0) AS integer) AS ""RecibidoSAT"",
                             CAST(COALESCE(c.issued, 0) AS integer) AS ""EmitidosBD"", CAST(COALESCE(c.received, 0) AS integer) AS ""RecibidosBD""
                      FROM days LEFT JOIN meta m ON m.day = days.""Fecha"" LEFT JOIN cfdi c ON c.day = days.""Fecha""
                      ORDER BY days.""Fecha""",
                    SqlHelper.Parameter("from", startDate), SqlHelper.Parameter("to", endDate), SqlHelper.Parameter("rfc", company.Rfc));
                detail.TableName = "Detalle";

                DataTable summary = new DataTable("Resumen");
                summary.Columns.Add("Fecha", typeof(DateTime));
                summary.Columns.Add("SAT", typeof(int));
                summary.Columns.Add("BD", typeof(int));
                summary.Columns.Add("Status", typeof(int));
                foreach (DataRow row in detail.Rows)
                {
                    int sat = (findBy != FindBy.Receptor ? (int)row["EmitidoSAT"] : 0) + (findBy != FindBy.Emisor ? (int)row["RecibidoSAT"] : 0);
                    int bd = (findBy != FindBy.Receptor ? (int)row["EmitidosBD"] : 0) + (findBy != FindBy.Emisor ? (int)row["RecibidosBD"] : 0);
                    summary.Rows.Add(row["Fecha"], sat, bd, sat == bd ? 1 : 0);
                }

                DataSet result = new DataSet("MetadatosSAT");
                result.Tables.Add(summary);
                result.Tables.Add(detail);
                result.Relations.Add("Detalles", summary.Columns["Fecha"], detail.Columns["Fecha"]);
                return result;
            }
            catch (Exception ex)
            {
                throw new Exception("GetMetadatosSAT: " + ex.Message);
            }
        }

        /// <summary>
        /// Los metadatos del rango cuyo CFDI no está en la base (gMaestraSAT): los emitidos, los recibidos o ambos de la
        /// empresa del RFC dado. Columnas: UUID, RfcEmisor, RfcReceptor, FechaEmision.
        /// </summary>
        public DataTable GetDBMissingInvoicesByDates(DateTime startDate, DateTime endDate, string rfc, FindBy findBy)
        {
            try
            {
                return SqlHelper.ExecuteDataTable(connectionString,
                    @"SELECT m.""UUID"", m.""RfcEmisor"", m.""RfcReceptor"", m.""FechaEmision""
                      FROM ""MetadatosSAT"" m
                      WHERE m.""FechaEmision"" BETWEEN @from AND @to
                        AND ((@byIssuer AND m.""RfcEmisor"" = @rfc) OR (@byReceiver AND m.""RfcReceptor"" = @rfc))
                        AND NOT EXISTS (SELECT 1 FROM ""gMaestraSAT"" g WHERE upper(g.""UUIDSAT"") = upper(m.""UUID""))
                      ORDER BY m.""FechaEmision"", m.""UUID""",
                    SqlHelper.Parameter("from", startDate), SqlHelper.Parameter("to", endDate), SqlHelper.Parameter("rfc", rfc),
                    SqlHelper.Parameter("byIssuer", findBy != FindBy.Receptor), SqlHelper.Parameter("byReceiver", findBy != FindBy.Emisor));
            }
            catch (Exception ex)
            {
                throw new Exception("GetDBMissingInvoicesByDates: " + ex.Message);
            }
        }

        #endregion
    }
}
