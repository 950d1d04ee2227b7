using SATProcessCore.SATProcessWS;

namespace SATProcessCore.BusinessLayer.Management
{
    /// <summary>
    /// Administración de los proyectos de la instalación ante el servicio central del fabricante (SATProcessWS).
    /// </summary>
    public class CLS_ProjectManager_BAL
    {
        #region Properties

        /// <summary>El cliente del servicio central: registro de proyectos y parámetros de descarga.</summary>
        public SATProcessWSClient SATProcessWS { get; } = new SATProcessWSClient();

        #endregion
    }
}
