using System.Collections.Generic;

namespace SATProcessCore.EntityObjects.Permissions
{
    /// <summary>
    /// Proyecto (empresa) dado de alta en la base central, con la cadena de conexión de su base eBook.
    /// </summary>
    public class Project
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Key { get; set; }
        public string EbookConnectionString { get; set; }

        /// <summary>Las bases de contraseñas y de Estuder del proyecto, donde las tiene (esta instalación no las guarda).</summary>
        public string PasswordConnectionString { get; set; }
        public string EstuderConnectionString { get; set; }

        public bool fiel { get; set; }
        public bool ciec { get; set; }
        public bool path { get; set; }
        public List<Project> Projects { get; set; } = new List<Project>();
    }
}
