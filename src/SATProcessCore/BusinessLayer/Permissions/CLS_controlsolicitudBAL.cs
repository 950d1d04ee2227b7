using NASA.PROCNASA.DataAccess;
using NASA.PROCNASA.GLOBAL;
using System;
using System.Data;

namespace SATProcessCore.BusinessLayer.Permissions
{
    /// <summary>
    /// El historial de cada solicitud SAT (tabla ControlSolicitudes de la base central).
    /// </summary>
    public class CLS_controlsolicitudBAL
    {
        #region Fields

        private readonly string connectionString;

        #endregion

        #region Constructors

        public CLS_controlsolicitudBAL(string connectionString)
        {
            this.connectionString = string.IsNullOrWhiteSpace(connectionString) ? CONFIG.SystemConnectionString : connectionString;
        }

        #endregion

        #region Methods

        /// <summary>Los pasos de la solicitud, del más reciente: Fecha, Resultado, Estatus, Accion, Intentos, Mensaje.</summary>
        public DataTable GetHistoryControlByIdSolicitud(string idSolicitud)
        {
            try
            {
                return SqlHelper.ExecuteDataTable(connectionString,
                    @"SELECT ""Fecha"", ""Resultado"", ""Estatus"", ""Accion"", ""Intentos"", ""Mensaje""
                      FROM ""ControlSolicitudes"" WHERE ""IdSolicitud"" = @id ORDER BY ""Fecha"" DESC, ""Id"" DESC",
                    SqlHelper.Parameter("id", idSolicitud));
            }
            catch (Exception ex)
            {
                throw new Exception("GetHistoryControlByIdSolicitud: " + ex.Message);
            }
        }

        #endregion
    }
}
