using NASA.PROCNASA.GLOBAL;
using SATProcessCore.BusinessLayer.Service;
using SATProcessCore.Global;
using System;
using System.Configuration;
using System.Data;
using System.IO;
using System.Linq;

namespace SATProcessCore.BusinessLayer.SystemResources
{
    /// <summary>
    /// Los recursos de este equipo que el servicio SATProcess necesita para descargar: el servicio instalado, la base
    /// central y el espacio libre en disco (appSettings "MinimumFreeDiskSpaceMB", 1024 si no se da).
    /// </summary>
    public class CLS_Resources_BAL
    {
        #region Methods

        /// <summary>Verdadero si todos los recursos están disponibles.</summary>
        public bool AllResourcesSuccess()
        {
            try
            {
                return GetResources().Rows.Cast<DataRow>().All(r => (bool)r["Disponible"]);
            }
            catch (Exception ex)
            {
                throw new Exception("AllResourcesSuccess: " + ex.Message);
            }
        }

        /// <summary>Cada recurso con su disponibilidad y el detalle (columnas Recurso, Disponible, Detalle).</summary>
        public DataTable GetResources()
        {
            try
            {
                DataTable table = new DataTable("Recursos");
                table.Columns.Add("Recurso", typeof(string));
                table.Columns.Add("Disponible", typeof(bool));
                table.Columns.Add("Detalle", typeof(string));

                bool installed = CLS_GeneralFunctions_BAL.IsServiceInstalled();
                table.Rows.Add("Servicio " + CLS_GeneralFunctions_BAL.ServiceName, installed, installed ? "Instalado" : "No está instalado en este equipo");

                string connectionError = Funciones.VerifyConnection(true, true, true, CONFIG.SystemConnectionString);
                table.Rows.Add("Base de datos central", connectionError.Length == 0, connectionError.Length == 0 ? "Conectada" : connectionError);

                long minimum = long.TryParse(ConfigurationManager.AppSettings["MinimumFreeDiskSpaceMB"], out long setting) ? setting : 1024;
                long free = new DriveInfo(Path.GetPathRoot(AppDomain.CurrentDomain.BaseDirectory)).AvailableFreeSpace / (1024 * 1024);
                table.Rows.Add("Espacio libre en disco", free >= minimum, $"{free:N0} MB libres (mínimo {minimum:N0} MB)");

                return table;
            }
            catch (Exception ex)
            {
                throw new Exception("GetResources: " + ex.Message);
            }
        }

        #endregion
    }
}
