using NASA.PROCNASA.DataAccess;
using System;
using System.Data;

namespace SATProcessCore.BusinessLayer.SATProcess
{
    /// <summary>
    /// Los CFDIs faltantes que dejaron los cuadres diarios de un proyecto (tabla CFDIsFaltantes de su base eBook).
    /// </summary>
    public class CLS_CFDIsFaltantesBAL
    {
        #region Fields

        private readonly string connectionString;

        #endregion

        #region Constructors

        public CLS_CFDIsFaltantesBAL(string connectionString)
        {
            this.connectionString = connectionString;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Los UUIDs faltantes de los comprobantes del rango. Columnas: Fecha, UUID, RFCEmisor, RFCReceptor, Ubicacion
        /// (dónde falta: "CFDI" o "Metadatos") y TipoComprobante ("EMITIDO"/"RECIBIDO").
        /// </summary>
        public DataTable GetCFDIsFaltantes(DateTime startDate, DateTime endDate, string connectionString)
        {
            try
            {
                return SqlHelper.ExecuteDataTable(string.IsNullOrWhiteSpace(connectionString) ? this.connectionString : connectionString,
                    @"SELECT ""Fecha"", ""UUID"", ""RFCEmisor"", ""RFCReceptor"", ""Ubicacion"", ""TipoComprobante"" FROM ""CFDIsFaltantes""
                      WHERE ""Fecha"" BETWEEN @start AND @end ORDER BY ""Fecha"", ""UUID""",
                    SqlHelper.Parameter("start", startDate), SqlHelper.Parameter("end", endDate));
            }
            catch (Exception ex)
            {
                throw new Exception("GetCFDIsFaltantes: " + ex.Message);
            }
        }

        #endregion
    }
}
