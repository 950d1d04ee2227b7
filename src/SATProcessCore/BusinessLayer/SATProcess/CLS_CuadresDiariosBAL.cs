using NASA.PROCNASA.DataAccess;
using SATProcessCore.BusinessLayer.Permissions;
using System;
using System.Data;

namespace SATProcessCore.BusinessLayer.SATProcess
{
    /// <summary>
    /// Los cuadres diarios de un proyecto (tabla CuadresDiarios de su base eBook): lo que el servicio SATProcess, o la
    /// comprobación de días, dejó como cuadre de metadatos contra CFDIs de cada día.
    /// </summary>
    public class CLS_CuadresDiariosBAL
    {
        #region Fields

        private readonly string connectionString;

        #endregion

        #region Constructors

        public CLS_CuadresDiariosBAL(string connectionString)
        {
            this.connectionString = connectionString;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Un renglón por día del rango con su cuadre guardado; un día sin cuadre sale "sin datos" (Estatus -1) y en ceros.
        /// Con soloErrores, sólo los días no cuadrados. Columnas: las de <see cref="CLS_MetadatosSAT_BAL.GetSatMetadataVsCfidsGmaestra"/>.
        /// </summary>
        public DataTable GetCuadresDiariosMetadatosVsCFDIs(DateTime startDate, DateTime endDate, string connectionString, bool soloErrores)
        {
            try
            {
                DataTable table = SqlHelper.ExecuteDataTable(string.IsNullOrWhiteSpace(connectionString) ? this.connectionString : connectionString,
                    @"SELECT CAST(d AS timestamp) AS ""Fecha"", COALESCE(c.""Estatus"", -1) AS ""Estatus"", COALESCE(c.""ValidadoCon"", 0) AS ""ValidadoCon"",
                             COALESCE(c.""EmitidasMeta"", 0) AS ""EmitidasMeta"", COALESCE(c.""EmitidasCFDI"", 0) AS ""EmitidasCFDI"",
                             COALESCE(c.""RecibidasMeta"", 0) AS ""RecibidasMeta"", COALESCE(c.""RecibidasCFDI"", 0) AS ""RecibidasCFDI""
                      FROM generate_series(CAST(@start AS date), CAST(@end AS date), interval '1 day') d
                      LEFT JOIN ""CuadresDiarios"" c ON c.""Fecha"" = CAST(d AS date)
                      ORDER BY 1",
                    SqlHelper.Parameter("start", startDate), SqlHelper.Parameter("end", endDate));

                return CLS_MetadatosSAT_BAL.AddDiferencias(soloErrores ? CLS_MetadatosSAT_BAL.Errores(table) : table);
            }
            catch (Exception ex)
            {
                throw new Exception("GetCuadresDiariosMetadatosVsCFDIs: " + ex.Message);
            }
        }

        /// <summary>
        /// Comprueba los días del rango UUID por UUID: guarda el cuadre de cada día (ValidadoCon 0) y, en CFDIsFaltantes, los
        /// UUIDs que están de un solo lado en lugar de los que había. Devuelve los días comprobados.
        /// </summary>
        public DataTable ComprobarDias(DateTime startDate, DateTime endDate)
        {
            try
            {
                CLS_MetadatosSAT_BAL metadatosSAT = new CLS_MetadatosSAT_BAL(connectionString);
                DataTable dias = metadatosSAT.GetSatMetadataVsCfidsGmaestra(startDate, endDate, connectionString, false);
                DataTable faltantes = metadatosSAT.GetMissingCfdis(startDate.Date, endDate.Date.AddDays(1).AddSeconds(-1), connectionString);

                SqlHelper.ExecuteNonQuery(connectionString, @"DELETE FROM ""CFDIsFaltantes"" WHERE ""Fecha"" >= @start AND ""Fecha"" < @end",
                    SqlHelper.Parameter("start", startDate.Date), SqlHelper.Parameter("end", endDate.Date.AddDays(1)));

                foreach (DataRow row in faltantes.Rows)
                {
                    SqlHelper.ExecuteNonQuery(connectionString,
                        @"INSERT INTO ""CFDIsFaltantes"" (""Fecha"", ""UUID"", ""RFCEmisor"", ""RFCReceptor"", ""Ubicacion"", ""TipoComprobante"")
                          VALUES (@fecha, @uuid, @emisor, @receptor, @ubicacion, @tipo)",
                        SqlHelper.Parameter("fecha", row["Fecha"]), SqlHelper.Parameter("uuid", row["UUID"]), SqlHelper.Parameter("emisor", row["RFCEmisor"]),
                        SqlHelper.Parameter("receptor", row["RFCReceptor"]), SqlHelper.Parameter("ubicacion", row["Ubicacion"]),
                        SqlHelper.Parameter("tipo", row["TipoComprobante"]));
                }

                foreach (DataRow row in dias.Rows)
                {
                    SqlHelper.ExecuteNonQuery(connectionString,
                        @"INSERT INTO ""CuadresDiarios"" (""Fecha"", ""EmitidasMeta"", ""EmitidasCFDI"", ""RecibidasMeta"", ""RecibidasCFDI"", ""Estatus"", ""ValidadoCon"", ""FechaComprobacion"")
                          VALUES (@fecha, @emitidasMeta, @emitidasCFDI, @recibidasMeta, @recibidasCFDI, @estatus, 0, now())
                          ON CONFLICT (""Fecha"") DO UPDATE SET ""EmitidasMeta"" = @emitidasMeta, ""EmitidasCFDI"" = @emitidasCFDI,
                              ""RecibidasMeta"" = @recibidasMeta, ""RecibidasCFDI"" = @recibidasCFDI, ""Estatus"" = @estatus, ""ValidadoCon"" = 0,
                              ""FechaComprobacion"" = now()",
                        SqlHelper.Parameter("fecha", Convert.ToDateTime(row["Fecha"]).Date), SqlHelper.Parameter("emitidasMeta", row["EmitidasMeta"]),
                        SqlHelper.Parameter("emitidasCFDI", row["EmitidasCFDI"]), SqlHelper.Parameter("recibidasMeta", row["RecibidasMeta"]),
                        SqlHelper.Parameter("recibidasCFDI", row["RecibidasCFDI"]), SqlHelper.Parameter("estatus", row["Estatus"]));
                }

                return dias;
            }
            catch (Exception ex)
            {
                throw new Exception("ComprobarDias: " + ex.Message);
            }
        }

        #endregion
    }
}
