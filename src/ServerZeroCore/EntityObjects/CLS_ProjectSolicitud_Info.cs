using SATProcessCore.EntityObjects.Permissions;
using System;

namespace ServerZeroCore.EntityObjects
{
    /// <summary>
    /// Un mes de una solicitud de descarga para un proyecto, y si ese mes está cerrado para el proyecto.
    /// </summary>
    public class CLS_ProjectSolicitud_Info
    {
        #region Properties

        public Project project { get; set; }
        public DateTime startDate { get; set; }
        public DateTime endDate { get; set; }
        public bool isClosedMonth { get; set; }

        #endregion
    }
}
