/*
 * Reads the historic SAT metadata in "gMetadataHistoric" of a project database and copies it into
 * "gMetadata". Every query here uses the same Columns list. GetAllMetadataByDates returns raw rows
 * for a date range. GetEntityObjectByUUID maps the newest match to CLS_HistoricMetadata_Info,
 * filling defaults for nulls. BulkHistoricMetadataTogMetadata inserts the rows of one month whose
 * UUID is not yet in gMetadata.
 */
using NASA.PROCNASA.DataAccess;
using SATProcessCore.EntityObjects.Enums.SolicitudSAT;
using SATProcessCore.EntityObjects.Historics;
using System;
using System.Data;

namespace SATProcessCore.BusinessLayer.Historics
{
    /// <summary>
    /// Metadatos del SAT descargados por el proceso histórico (gMetadataHistoric, base eBook del proyecto).
    /// </summary>
    public class CLS_MetadatosHistoricos_BAL
    {
        #region Fields

        /// <summary>
        /// The copy uses this list as both the target and the source column list, so both tables
        /// need every column named here.
        /// </summary>
        private const string Columns = @"""UUID"", ""RFCEmisor"", ""RFCReceptor"", ""FechaEmision"", ""FechaCertificacion"", ""FechaCancelacion"", ""Total"", ""Estatus"", ""TipoComprobante""";

        private readonly string connectionString;

        #endregion

        #region Constructors

        public CLS_MetadatosHistoricos_BAL(string connectionString)
        {
            this.connectionString = connectionString;
        }

        #endregion

        #region Methods

        /// <summary>Los metadatos históricos emitidos entre las fechas dadas.</summary>
        public DataTable GetAllMetadataByDates(DateTime beginDate, DateTime endDate)
        {
            try
            {
                // BETWEEN includes both bounds, so rows on beginDate and on endDate are both
                // returned.
                return SqlHelper.ExecuteDataTable(connectionString,
                    @"SELECT ""ID"", " + Columns + @" FROM ""gMetadataHistoric"" WHERE ""FechaEmision"" BETWEEN @begin AND @end ORDER BY ""FechaEmision""",
                    SqlHelper.Parameter("begin", beginDate), SqlHelper.Parameter("end", endDate));
            }
            catch (Exception ex)
            {
                throw new Exception("GetAllMetadataByDates: " + ex.Message);
            }
        }

        /// <summary>Pasa a los metadatos diarios (gMetadata) los metadatos históricos del mes del detalle que aún no están ahí.</summary>
        public void BulkHistoricMetadataTogMetadata(CLS_AnalysisDetail_Info detail)
        {
            try
            {
                // The window runs from the first day of the month, inclusive, to the first day of
                // the next month, exclusive. For MonthNumber 12, AddMonths(1) moves the end to
                // January of the next year. A MonthNumber outside 1 to 12 makes the DateTime
                // constructor throw.
                DateTime begin = new DateTime(detail.Year, detail.MonthNumber, 1);

                // Rows already present in gMetadata are skipped by a case-insensitive UUID check,
                // so running this again for the same month adds no copies of the same UUIDs.
                SqlHelper.ExecuteNonQuery(connectionString,
                    @"INSERT INTO ""gMetadata"" (" + Columns + @")
                      SELECT " + Columns + @" FROM ""gMetadataHistoric"" h
                      WHERE h.""FechaEmision"" >= @begin AND h.""FechaEmision"" < @end
                        AND NOT EXISTS (SELECT 1 FROM ""gMetadata"" m WHERE UPPER(m.""UUID"") = UPPER(h.""UUID""))",
                    SqlHelper.Parameter("begin", begin), SqlHelper.Parameter("end", begin.AddMonths(1)));
            }
            catch (Exception ex)
            {
                throw new Exception("BulkHistoricMetadataTogMetadata: " + ex.Message);
            }
        }

        internal CLS_HistoricMetadata_Info GetEntityObjectByUUID(string uuid)
        {
            // When several rows share a UUID, regardless of case, the one with the highest ID is
            // used.
            DataTable table = SqlHelper.ExecuteDataTable(connectionString,
                @"SELECT ""ID"", " + Columns + @" FROM ""gMetadataHistoric"" WHERE UPPER(""UUID"") = UPPER(@uuid) ORDER BY ""ID"" DESC LIMIT 1",
                SqlHelper.Parameter("uuid", uuid));

            if (table.Rows.Count == 0)
                return null;

            DataRow row = table.Rows[0];
            // Null columns get defaults: RFCs become empty strings, Total becomes 0, Estatus
            // becomes Vigente and TipoComprobante becomes Emitidos. Only the dates stay null.
            return new CLS_HistoricMetadata_Info
            {
                ID = Convert.ToInt32(row["ID"]),
                UUID = row["UUID"].ToString(),
                RFCEmisor = row["RFCEmisor"].ToString(),
                RFCReceptor = row["RFCReceptor"].ToString(),
                FechaEmision = row["FechaEmision"] as DateTime?,
                FechaCertificacion = row["FechaCertificacion"] as DateTime?,
                FechaCancelacion = row["FechaCancelacion"] as DateTime?,
                Total = row["Total"] == DBNull.Value ? 0 : Convert.ToDecimal(row["Total"]),
                Estatus = row["Estatus"] == DBNull.Value ? InvoiceStatus.Vigente : (InvoiceStatus)Convert.ToInt32(row["Estatus"]),
                TipoComprobante = row["TipoComprobante"] == DBNull.Value ? InvoiceType.Emitidos : (InvoiceType)Convert.ToInt32(row["TipoComprobante"])
            };
        }

        #endregion
    }
}
