using NASA.PROCNASA.DataAccess;
using NASA.PROCNASA.GLOBAL;
using System;
using System.Linq;

namespace SATProcessCore.BusinessLayer.SATWSProcess
{
    /// <summary>
    /// Las acciones por estatus que se piden al servicio sobre las solicitudes SAT de un proyecto; quedan anotadas en el
    /// historial (ControlSolicitudes) de la base del proyecto como pendientes.
    /// </summary>
    public class CLS_verificacionsolicitudesBAL
    {
        #region Fields

        private static readonly string[] Actions = { "ReintentarDescarga", "ReintentarExtraccion", "ReintentarImportacion", "Dividir", "Reintentar" };

        private readonly string connectionString;

        #endregion

        #region Constructors

        public CLS_verificacionsolicitudesBAL() : this("")
        {
        }

        public CLS_verificacionsolicitudesBAL(string connectionString)
        {
            this.connectionString = string.IsNullOrWhiteSpace(connectionString) ? CONFIG.SystemConnectionString : connectionString;
        }

        #endregion

        #region Methods

        /// <summary>Anota la acción para el servicio; 1 si quedó anotada, 0 si no es una acción que el servicio conozca.</summary>
        public int Execute(string action)
        {
            try
            {
                if (!Actions.Contains(action))
                    return 0;

                return SqlHelper.ExecuteNonQuery(connectionString,
                    @"INSERT INTO ""ControlSolicitudes"" (""Estatus"", ""Accion"", ""Mensaje"") VALUES ('Pendiente', @action, @message)",
                    SqlHelper.Parameter("action", action), SqlHelper.Parameter("message", "Acción solicitada por " + gUsuario.Iniciales));
            }
            catch (Exception ex)
            {
                throw new Exception("Execute: " + ex.Message);
            }
        }

        #endregion
    }
}
