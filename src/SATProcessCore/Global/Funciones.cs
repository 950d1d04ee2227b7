using NASA.PROCNASA.DataAccess;
using NASA.PROCNASA.GLOBAL;
using SATProcessCore.BusinessLayer.Permissions;
using SATProcessCore.EntityObjects.Permissions;
using System;
using System.Reflection;

namespace SATProcessCore.Global
{
    public static class Funciones
    {
        #region Methods

        /// <summary>
        /// Indica si la instalación que sirve la conexión (la de este equipo si no se da) es la central.
        /// </summary>
        public static bool IsCentral(string connectionString = "", int projectId = 0)
        {
            try
            {
                string source = string.IsNullOrWhiteSpace(connectionString) ? CONFIG.SystemConnectionString : connectionString;
                return CLS_ProjectPermissionFactory_BAL.GetProjectConfig(source).IsCentral;
            }
            catch (Exception ex)
            {
                throw new Exception("IsCentral: " + ex.Message);
            }
        }

        /// <summary>
        /// Abre la conexión dada; devuelve el texto del error, vacío si se pudo conectar.
        /// </summary>
        public static string VerifyConnection(bool isCentral, bool monitored, bool hasSatProcess, string connectionString)
        {
            try
            {
                using (SqlHelper.OpenConnection(connectionString))
                    return string.Empty;
            }
            catch (Exception ex)
            {
                return $"No fue posible conectar con la base de datos {(isCentral ? "central" : "del proyecto")}: {ex.Message}";
            }
        }

        /// <summary>
        /// Devuelve el aviso de actualización cuando la central registra una versión más reciente que la de este programa.
        /// </summary>
        public static string VerifyVersion(ProjectPermission projectPermission)
        {
            string centralVersion = projectPermission?.ProjectConfig == null ? null
                : CLS_ProjectPermissionFactory_BAL.GetProjectConfig(projectPermission.ProjectConfig.CentralConnectionString).Version;

            if (!Version.TryParse(centralVersion, out Version version) || version <= Assembly.GetExecutingAssembly().GetName().Version)
                return string.Empty;

            return $"La central tiene la versión {version} de SATProcess; actualice este equipo.";
        }

        public static DateTime GetDateTimeNow()
        {
            return DateTime.Now;
        }

        /// <summary>
        /// Fin del día de la fecha dada.
        /// </summary>
        public static DateTime GetFlatEndDate(DateTime date)
        {
            return date.Date.AddDays(1).AddTicks(-1);
        }

        #endregion
    }
}
