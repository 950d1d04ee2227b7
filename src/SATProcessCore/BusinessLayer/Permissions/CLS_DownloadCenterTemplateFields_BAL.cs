/*
 * Stores and reads the download template of a scheduled document in DownloadCenterTemplateFields:
 * its date range, download criterion and voucher type. Save inserts one row and returns the Id
 * from the RETURNING clause. GetEntityObjectByIdDocumentoProgramado reads that row back, or builds
 * a default when the document has none. Both methods map DateTime.MinValue to and from SQL NULL,
 * so an unset date reads back as MinValue. Errors reach callers only as message text prefixed with
 * the method name.
 */
using NASA.PROCNASA.DataAccess;
using NASA.PROCNASA.GLOBAL;
using SATProcessCore.BusinessLayer.DownloadCenter.Interfaces;
using SATProcessCore.EntityObjects.DownloadCenter;
using System;
using System.Data;

namespace SATProcessCore.BusinessLayer.Permissions
{
    /// <summary>
    /// Lo que descarga cada documento programado: rango de fechas y criterio (tabla DownloadCenterTemplateFields).
    /// </summary>
    public class CLS_DownloadCenterTemplateFields_BAL : IDownloadCenterTemplateFields
    {
        #region Fields

        /// <summary>
        /// Target of every query in this class. The constructor fixes it and it never changes
        /// afterwards.
        /// </summary>
        private readonly string connectionString;

        #endregion

        #region Constructors

        public CLS_DownloadCenterTemplateFields_BAL(string connectionString)
        {
            // A null, empty or whitespace argument falls back to the system connection, so callers
            // without a project base write to the installation's own database.
            this.connectionString = string.IsNullOrWhiteSpace(connectionString) ? CONFIG.SystemConnectionString : connectionString;
        }

        #endregion

        #region Methods

        /// <summary>Guarda la plantilla del documento (IdDocumentoProgramado) y devuelve su Id.</summary>
        public int Save(CLS_DownloadCenterTemplateFields_Info templateFields)
        {
            try
            {
                // ExecuteScalar returns the Id produced by RETURNING, and Convert.ToInt32 turns it
                // into the new template's key.
                return Convert.ToInt32(SqlHelper.ExecuteScalar(connectionString,
                    @"INSERT INTO ""DownloadCenterTemplateFields"" (""IdDocumentoProgramado"", ""FechaInicial"", ""FechaFinal"", ""CriterioDescarga"", ""TipoComprobante"")
                      VALUES (@doc, @from, @to, @criterion, @voucherType) RETURNING ""Id""",
                    SqlHelper.Parameter("doc", templateFields.IdDocumentoProgramado),
                    SqlHelper.Parameter("from", templateFields.FechaInicial == DateTime.MinValue ? (DateTime?)null : templateFields.FechaInicial),
                    SqlHelper.Parameter("to", templateFields.FechaFinal == DateTime.MinValue ? (DateTime?)null : templateFields.FechaFinal),
                    SqlHelper.Parameter("criterion", (int)templateFields.MetodoDescarga),
                    SqlHelper.Parameter("voucherType", templateFields.TipoComprobante)));
            }
            catch (Exception ex)
            {
                throw new Exception("Save: " + ex.Message);
            }
        }

        /// <summary>La plantilla del documento; un documento sin plantilla guardada (los recurrentes) descarga por rango de fechas.</summary>
        public CLS_DownloadCenterTemplateFields_Info GetEntityObjectByIdDocumentoProgramado(int schedulingDocumentId)
        {
            try
            {
                // If a document has several templates, ORDER BY "Id" LIMIT 1 makes the earliest
                // saved one win.
                DataTable table = SqlHelper.ExecuteDataTable(connectionString,
                    @"SELECT ""Id"", ""FechaInicial"", ""FechaFinal"", ""CriterioDescarga"", ""TipoComprobante""
                      FROM ""DownloadCenterTemplateFields"" WHERE ""IdDocumentoProgramado"" = @doc ORDER BY ""Id"" LIMIT 1",
                    SqlHelper.Parameter("doc", schedulingDocumentId));

                // The default has no Id and uses criterion "0", which is the date-range case
                // described above.
                if (table.Rows.Count == 0)
                    return new CLS_DownloadCenterTemplateFields_Info { IdDocumentoProgramado = schedulingDocumentId, CriterioDescarga = "0" };

                DataRow row = table.Rows[0];
                return new CLS_DownloadCenterTemplateFields_Info
                {
                    Id = Convert.ToInt32(row["Id"]),
                    IdDocumentoProgramado = schedulingDocumentId,
                    FechaInicial = row["FechaInicial"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(row["FechaInicial"]),
                    FechaFinal = row["FechaFinal"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(row["FechaFinal"]),
                    CriterioDescarga = row["CriterioDescarga"].ToString(),
                    TipoComprobante = row["TipoComprobante"] as string
                };
            }
            catch (Exception ex)
            {
                throw new Exception("GetEntityObjectByIdDocumentoProgramado: " + ex.Message);
            }
        }

        #endregion
    }
}
