using SATProcessCore.EntityObjects.Permissions;
using System.Data;

namespace SATProcessCore.DataLayer.Permissions
{
    /// <summary>
    /// Permisos de los usuarios sobre los proyectos. El segundo texto de las consultas es el origen que piden las
    /// fuentes de archivo o de usuario (archivo de permisos, usuario); las fuentes de base de datos no lo usan.
    /// </summary>
    public interface IPermissions
    {
        ProjectPermission GetByUserInitials(string userInitials);
        ProjectPermission GetByUserInitials(string userInitials, string source);
        Project GetProjectById(int projectId);
        Project GetProjectById(int projectId, string source);
        DataTable GetTableProjects(string userInitials, string source);
        void Save(ProjectPermission projectPermission);
    }
}
