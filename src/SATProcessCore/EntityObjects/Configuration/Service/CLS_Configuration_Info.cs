using SATProcessCore.SATProcessWS;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace SATProcessCore.EntityObjects.Configuration.Service
{
    /// <summary>
    /// La configuración del servicio SATProcess (su archivo de configuración).
    /// </summary>
    public class CLS_Configuration_Info
    {
        #region Properties

        /// <summary>Origen de los permisos de los proyectos (CLS_ProjectPermissionFactory_BAL.eSourceData).</summary>
        public int SourceData { get; set; }

        /// <summary>Iniciales del usuario cuyos proyectos atiende el servicio.</summary>
        public string MinetraUserInitials { get; set; }

        /// <summary>El mismo usuario bajo el otro nombre con que lo leen algunas pantallas.</summary>
        [XmlIgnore]
        public string ConsoftUserInitials
        {
            get { return MinetraUserInitials; }
            set { MinetraUserInitials = value; }
        }

        /// <summary>Directorio donde está instalado el servicio.</summary>
        public string InstallationPath { get; set; }

        /// <summary>Horas en que vence una solicitud de descarga.</summary>
        public int ExpirationHours { get; set; } = 72;

        public int ParallelDownloads { get; set; } = 3;
        public int ParallelExtractions { get; set; } = 3;
        public int ParallelImportations { get; set; } = 3;

        /// <summary>Las tareas automáticas del servicio.</summary>
        public List<CLS_Task_Info> Tasks { get; set; } = new List<CLS_Task_Info>();

        /// <summary>El registro de esta instalación en SATProcessWS.</summary>
        public CLS_ProjectConfiguration_Info ProjectConfiguration { get; set; }

        #endregion
    }
}
