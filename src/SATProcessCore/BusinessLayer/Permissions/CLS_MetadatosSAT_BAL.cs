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

        /// <summary>
        /// El cuadre de cada día del rango, contado en la base del proyecto: los metadatos (MetadatosSAT) contra los CFDIs
        /// (gMaestraSAT) emitidos y recibidos por la empresa (su RFC en Compania). Columnas: Fecha, Estatus, ValidadoCon,
        /// EmitidasMeta, EmitidasCFDI, DiferenciaEmitidasMetaVsCFDI, RecibidasMeta, RecibidasCFDI,
        /// DiferenciaRecibidasMetaVsCFDI, TotalMetadatos, TotalCFDI, TotalDiferencia. Con soloErrores, sólo los días no cuadrados.
        /// </summary>
        public DataTable GetSatMetadataVsCfidsGmaestra(DateTime startDate, DateTime endDate, string connectionString, bool soloErrores)
        {
            try
            {
                DataTable table = SqlHelper.ExecuteDataTable(string.IsNullOrWhiteSpace(connectionString) ? this.connectionString : connectionString,
                    @"WITH rfc AS (SELECT (SELECT ""Rfc"" FROM ""Compania"" ORDER BY ""Id"" LIMIT 1) AS ""Rfc""),
                          meta AS (SELECT CAST(m.""FechaEmision"" AS date) AS ""Dia"",
                                          count(*) FILTER (WHERE m.""RfcEmisor"" = rfc.""Rfc"") AS ""Emitidas"",
                                          count(*) FILTER (WHERE m.""RfcReceptor"" = rfc.""Rfc"") AS ""Recibidas""
                                   FROM ""MetadatosSAT"" m, rfc
                                   WHERE m.""FechaEmision"" >= CAST(@start AS date) AND m.""FechaEmision"" < CAST(@end AS date) + 1 GROUP BY 1),
                          cfdi AS (SELECT CAST(g.""FechaFacturacionSAT"" AS date) AS ""Dia"",
                                          count(*) FILTER (WHERE g.""RFCEmisorSAT"" = rfc.""Rfc"") AS ""Emitidas"",
                                          count(*) FILTER (WHERE g.""RFCReceptorSAT"" = rfc.""Rfc"") AS ""Recibidas""
                                   FROM ""gMaestraSAT"" g, rfc
                                   WHERE g.""FechaFacturacionSAT"" >= CAST(@start AS date) AND g.""FechaFacturacionSAT"" < CAST(@end AS date) + 1 GROUP BY 1)
                      SELECT CAST(d AS timestamp) AS ""Fecha"", 0 AS ""Estatus"", 0 AS ""ValidadoCon"",
                             CAST(COALESCE(meta.""Emitidas"", 0) AS integer) AS ""EmitidasMeta"", CAST(COALESCE(cfdi.""Emitidas"", 0) AS integer) AS ""EmitidasCFDI"",
                             CAST(COALESCE(meta.""Recibidas"", 0) AS integer) AS ""RecibidasMeta"", CAST(COALESCE(cfdi.""Recibidas"", 0) AS integer) AS ""RecibidasCFDI""
                      FROM generate_series(CAST(@start AS date), CAST(@end AS date), interval '1 day') d
                      LEFT JOIN meta ON meta.""Dia"" = CAST(d AS date) LEFT JOIN cfdi ON cfdi.""Dia"" = CAST(d AS date)
                      ORDER BY 1",
                    SqlHelper.Parameter("start", startDate), SqlHelper.Parameter("end", endDate));

                table.Columns["Estatus"].ReadOnly = false;
                foreach (DataRow row in table.Rows)
                    row["Estatus"] = GetEstatusDia(Convert.ToDateTime(row["Fecha"]), (int)row["EmitidasMeta"], (int)row["EmitidasCFDI"], (int)row["RecibidasMeta"], (int)row["RecibidasCFDI"]);

                return AddDiferencias(soloErrores ? Errores(table) : table);
            }
            catch (Exception ex)
            {
                throw new Exception("GetSatMetadataVsCfidsGmaestra: " + ex.Message);
            }
        }

        /// <summary>
        /// Los UUIDs del rango que están de un solo lado: metadatos sin su CFDI (Ubicacion "CFDI") y CFDIs sin su metadato
        /// (Ubicacion "Metadatos"), emitidos o recibidos por la empresa. Columnas: Fecha, UUID, RFCEmisor, RFCReceptor,
        /// Ubicacion, TipoComprobante ("EMITIDO"/"RECIBIDO").
        /// </summary>
        public DataTable GetMissingCfdis(DateTime startDate, DateTime endDate, string connectionString)
        {
            try
            {
                return SqlHelper.ExecuteDataTable(string.IsNullOrWhiteSpace(connectionString) ? this.connectionString : connectionString,
                    @"WITH rfc AS (SELECT (SELECT ""Rfc"" FROM ""Compania"" ORDER BY ""Id"" LIMIT 1) AS ""Rfc"")
                      SELECT m.""FechaEmision"" AS ""Fecha"", m.""UUID"", m.""RfcEmisor"" AS ""RFCEmisor"", m.""RfcReceptor"" AS ""RFCReceptor"", CAST('CFDI' AS varchar(20)) AS ""Ubicacion"",
                             CAST(CASE WHEN m.""RfcEmisor"" = rfc.""Rfc"" THEN 'EMITIDO' ELSE 'RECIBIDO' END AS varchar(20)) AS ""TipoComprobante""
                      FROM ""MetadatosSAT"" m, rfc
                      WHERE m.""FechaEmision"" BETWEEN @start AND @end AND (m.""RfcEmisor"" = rfc.""Rfc"" OR m.""RfcReceptor"" = rfc.""Rfc"")
                        AND NOT EXISTS (SELECT 1 FROM ""gMaestraSAT"" g WHERE upper(g.""UUIDSAT"") = upper(m.""UUID""))
                      UNION ALL
                      SELECT g.""FechaFacturacionSAT"", g.""UUIDSAT"", g.""RFCEmisorSAT"", g.""RFCReceptorSAT"", CAST('Metadatos' AS varchar(20)),
                             CAST(CASE WHEN g.""RFCEmisorSAT"" = rfc.""Rfc"" THEN 'EMITIDO' ELSE 'RECIBIDO' END AS varchar(20))
                      FROM ""gMaestraSAT"" g, rfc
                      WHERE g.""FechaFacturacionSAT"" BETWEEN @start AND @end AND (g.""RFCEmisorSAT"" = rfc.""Rfc"" OR g.""RFCReceptorSAT"" = rfc.""Rfc"")
                        AND NOT EXISTS (SELECT 1 FROM ""MetadatosSAT"" m WHERE upper(m.""UUID"") = upper(g.""UUIDSAT""))
                      ORDER BY 1, 2",
                    SqlHelper.Parameter("start", startDate), SqlHelper.Parameter("end", endDate));
            }
            catch (Exception ex)
            {
                throw new Exception("GetMissingCfdis: " + ex.Message);
            }
        }

        /// <summary>
        /// El estatus de un día: -3 sin comprobantes de ningún lado, 1 cuadrado (emitidos y recibidos iguales), -5 abierto
        /// cuando no cuadra pero es de las últimas 72 horas (el servicio aún descarga), 0 no cuadrado.
        /// </summary>
        public static int GetEstatusDia(DateTime fecha, int emitidasMeta, int emitidasCFDI, int recibidasMeta, int recibidasCFDI)
        {
            if (emitidasMeta + emitidasCFDI + recibidasMeta + recibidasCFDI == 0)
                return -3;
            if (emitidasMeta == emitidasCFDI && recibidasMeta == recibidasCFDI)
                return 1;
            return fecha.Date > DateTime.Today.AddDays(-3) ? -5 : 0;
        }

        /// <summary>Los días no cuadrados (Estatus 0) de la tabla.</summary>
        public static DataTable Errores(DataTable table)
        {
            DataTable errores = table.Clone();
            foreach (DataRow row in table.Select("Estatus = 0"))
                errores.ImportRow(row);
            return errores;
        }

        /// <summary>Agrega las diferencias (metadatos menos CFDIs) y los totales de cada día.</summary>
        public static DataTable AddDiferencias(DataTable table)
        {
            table.Columns.Add("DiferenciaEmitidasMetaVsCFDI", typeof(int), "EmitidasMeta - EmitidasCFDI");
            table.Columns.Add("DiferenciaRecibidasMetaVsCFDI", typeof(int), "RecibidasMeta - RecibidasCFDI");
            table.Columns.Add("TotalMetadatos", typeof(int), "EmitidasMeta + RecibidasMeta");
            table.Columns.Add("TotalCFDI", typeof(int), "EmitidasCFDI + RecibidasCFDI");
            table.Columns.Add("TotalDiferencia", typeof(int), "TotalMetadatos - TotalCFDI");
            return table;
        }

        #endregion
    }
}
