using NASA.PROCNASA.DataAccess;
using System;
using System.Data;

namespace LORVAVEX.MINETRA.Satelites.AuditaNET.Core.BusinessLayer.SATWSProcess
{
    /// <summary>
    /// Solicitudes de descarga de usuario (tabla SolicitudesUsuario) y las solicitudes SAT en que se dividen (Solicitudes).
    /// </summary>
    public class CLS_SolicitudUsuario_BAL
    {
        #region Fields

        private readonly string connectionString;

        #endregion

        #region Constructors

        public CLS_SolicitudUsuario_BAL() : this(NASA.PROCNASA.GLOBAL.CONFIG.SystemConnectionString)
        {
        }

        public CLS_SolicitudUsuario_BAL(string connectionString)
        {
            this.connectionString = string.IsNullOrWhiteSpace(connectionString) ? NASA.PROCNASA.GLOBAL.CONFIG.SystemConnectionString : connectionString;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Historial de solicitudes de usuario de la base dada, una fila por solicitud SAT (o una sola si aún no tiene).
        /// </summary>
        public DataTable GetRequests(string connectionString)
        {
            try
            {
                return SqlHelper.ExecuteDataTable(string.IsNullOrWhiteSpace(connectionString) ? this.connectionString : connectionString,
                    @"SELECT su.""NombreProyecto"", su.""IdInterno"", su.""Fecha"", s.""IdSolicitud"",
                             s.""FechaInicial"" AS ""FechaInicialSAT"", s.""FechaFinal"" AS ""FechaFinalSAT"",
                             CAST(su.""TipoComprobante"" AS numeric) AS ""TipoComprobante"", su.""TipoSolicitud"",
                             CASE su.""Estatus"" WHEN 0 THEN 'Pendiente' WHEN 1 THEN 'Procesando' WHEN 2 THEN 'Completada'
                                  WHEN 3 THEN 'Detenida' WHEN 4 THEN 'Fallida' WHEN 5 THEN 'Reagendar' END AS ""Estatus"",
                             CAST(su.""TipoEjecucion"" AS numeric) AS ""TipoEjecucion"",
                             su.""FechaInicial"" AS ""FechaInicialSU"", su.""FechaFinal"" AS ""FechaFinalSU"",
                             CASE su.""ModoEnvio"" WHEN 0 THEN 'Descargar XML' WHEN 1 THEN 'Verificar' WHEN 2 THEN 'Solicitar y verificar'
                                  WHEN 3 THEN 'No automático' END AS ""ModoEnvio""
                      FROM ""SolicitudesUsuario"" su LEFT JOIN ""Solicitudes"" s ON s.""IdInterno"" = su.""IdInterno""
                      ORDER BY su.""Fecha"" DESC, su.""IdInterno"", s.""IdSolicitud""");
            }
            catch (Exception ex)
            {
                throw new Exception("GetRequests: " + ex.Message);
            }
        }

        #endregion
    }
}
