using SATProcessCore.EntityObjects.Management;

namespace SATProcessCore.EntityObjects.Permissions
{
    /// <summary>
    /// Los proyectos que tiene un usuario y la configuración de la instalación.
    /// </summary>
    public class ProjectPermission : Project
    {
        public string UserInitials { get; set; }
        public ProjectConfig ProjectConfig { get; set; }
    }
}
