using NASA.PROCNASA.DataAccess;
using System;
using System.Data;
using System.Linq;

namespace NASA.PROCNASA
{
    /// <summary>
    /// Registro de lo descargado para las solicitudes de un proyecto: los totales diarios de metadatos y de CFDI
    /// (CuadresDiarios de la base del proyecto) con los que se hace el cuadre diario.
    /// </summary>
    public class CLS_EnvioSolicitudUsuario
    {
        #region Fields

        private readonly string connectionString;

        #endregion

        #region Constructors

        /// <summary>La base del proyecto y la central; los totales diarios se guardan en la del proyecto.</summary>
        public CLS_EnvioSolicitudUsuario(string connectionString, string centralConnectionString)
        {
            this.connectionString = connectionString;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Guarda, por cada día del periodo, cuántos metadatos (de la tabla dada: FechaEmision, TipoComprobante 0 emitido /
        /// 1 recibido) y cuántos CFDI de gMaestraSAT hay, emitidos y recibidos.
        /// </summary>
        public void SaveDailyCFDI(DataTable metadata, DateTime beginDate, DateTime endDate)
        {
            try
            {
                // One query loads the whole period, and the per-day counts are done in memory. The
                // end bound is the day after endDate and is exclusive, so the last day is included
                // whatever its time.
                DataTable cfdis = SqlHelper.ExecuteDataTable(connectionString,
                    @"SELECT ""FechaFacturacionSAT""::date AS ""Fecha"", ""TipoComprobante"" FROM ""gMaestraSAT""
                      WHERE ""FechaFacturacionSAT"" >= @begin AND ""FechaFacturacionSAT"" < @end",
                    SqlHelper.Parameter("begin", beginDate), SqlHelper.Parameter("end", endDate.Date.AddDays(1)));

                // Days run from beginDate through endDate inclusive, so 1 to 3 March writes three
                // rows. If endDate is before beginDate, nothing is written.
                for (DateTime day = beginDate.Date; day <= endDate.Date; day = day.AddDays(1))
                {
                    DateTime current = day;
                    // Rows with a null date or a null TipoComprobante are not counted. Metadata
                    // rows dated outside the loop's days are never matched.
                    Func<DataTable, string, int, int> count = (table, dateColumn, type) => table.Rows.Cast<DataRow>().Count(row =>
                        row[dateColumn] != DBNull.Value && Convert.ToDateTime(row[dateColumn]).Date == current &&
                        row["TipoComprobante"] != DBNull.Value && Convert.ToInt32(row["TipoComprobante"]) == type);

                    // This is an upsert on Fecha, which needs a unique key on that column.
                    // Rerunning a period overwrites each day's totals instead of adding a row.
                    SqlHelper.ExecuteNonQuery(connectionString,
                        @"INSERT INTO ""CuadresDiarios"" (""Fecha"", ""EmitidasMeta"", ""EmitidasCFDI"", ""RecibidasMeta"", ""RecibidasCFDI"")
                          VALUES (@day, @emitidasMeta, @emitidasCFDI, @recibidasMeta, @recibidasCFDI)
                          ON CONFLICT (""Fecha"") DO UPDATE SET ""EmitidasMeta"" = @emitidasMeta, ""EmitidasCFDI"" = @emitidasCFDI,
                              ""RecibidasMeta"" = @recibidasMeta, ""RecibidasCFDI"" = @recibidasCFDI",
                        SqlHelper.Parameter("day", current),
                        SqlHelper.Parameter("emitidasMeta", count(metadata, "FechaEmision", 0)), SqlHelper.Parameter("emitidasCFDI", count(cfdis, "Fecha", 0)),
                        SqlHelper.Parameter("recibidasMeta", count(metadata, "FechaEmision", 1)), SqlHelper.Parameter("recibidasCFDI", count(cfdis, "Fecha", 1)));
                }
            }
            catch (Exception ex)
            {
                // Callers get the method name plus the original message only.
                throw new Exception("SaveDailyCFDI: " + ex.Message);
            }
        }

        #endregion
    }
}
