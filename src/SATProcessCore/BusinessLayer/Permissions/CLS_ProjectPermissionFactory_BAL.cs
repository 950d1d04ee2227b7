/*
 * Reads and writes which projects each user may use, against the database given by
 * ConnectionString, which a subclass may override. Queries join Projects to ProjectPermissions by
 * user initials and turn rows into projects through ToProject. GetByUserInitials also attaches the
 * installation's ProjectConfig, which is always read from CONFIG.SystemConnectionString. Save
 * replaces a user's whole permission set inside one transaction, upserting each project as it
 * goes, and rewrites Permisos.cfg from the same data only after the commit. Every public query
 * wraps a failure in a new Exception whose message starts with the method's name.
 */
using NASA.PROCNASA.DataAccess;
using NASA.PROCNASA.GLOBAL;
using SATProcessCore.DataLayer.Permissions;
using SATProcessCore.EntityObjects.Management;
using SATProcessCore.EntityObjects.Permissions;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Transactions;
using System.Xml.Linq;

namespace SATProcessCore.BusinessLayer.Permissions
{
    /// <summary>
    /// Permisos leídos de la base central de esta instalación (GLOBAL.CONFIG.SystemConnectionString).
    /// GetPermissionsInstance entrega la fuente que corresponde: esta, o la de la central remota (ABCP).
    /// </summary>
    public class CLS_ProjectPermissionFactory_BAL : IPermissions
    {
        /// <summary>
        /// Only DAL selects this class in GetPermissionsInstance; every other value yields
        /// CLS_ProjectPermissionABCP_BAL.
        /// </summary>
        public enum eSourceData
        {
            DAL, Connection, CentralConnection, CentralController, CentralABCP, API, MetaDataBase, MINETRASATPROCESSDB, RemoteCentral
        }

        #region Constructors

        /// <summary>
        /// Protected, so instances come only from GetPermissionsInstance or from a subclass.
        /// </summary>
        protected CLS_ProjectPermissionFactory_BAL()
        {
        }

        #endregion

        #region Factory

        /// <summary>
        /// With no argument this always returns the local-database implementation, which is the one
        /// the tests use.
        /// </summary>
        public static CLS_ProjectPermissionFactory_BAL GetPermissionsInstance()
        {
            return new CLS_ProjectPermissionFactory_BAL();
        }

        public static CLS_ProjectPermissionFactory_BAL GetPermissionsInstance(eSourceData sourceData)
        {
            // The subclass is returned through the base type, so callers see the same members with
            // its overrides, such as ConnectionString.
            return sourceData == eSourceData.DAL ? new CLS_ProjectPermissionFactory_BAL() : new CLS_ProjectPermissionABCP_BAL();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Every query and write below goes through this property, so overriding it redirects all
        /// of them except the ProjectConfig lookup.
        /// </summary>
        protected virtual string ConnectionString => CONFIG.SystemConnectionString;

        public ProjectPermission GetByUserInitials(string userInitials)
        {
            return GetByUserInitials(userInitials, "");
        }

        public ProjectPermission GetByUserInitials(string userInitials, string source)
        {
            try
            {
                // Only projects that have a ProjectPermissions row for these initials come back,
                // sorted by name; unknown initials give an empty Projects list rather than null.
                DataTable table = SqlHelper.ExecuteDataTable(ConnectionString,
                    @"SELECT p.""Id"", p.""Name"", p.""Key"", p.""EbookConnectionString"", p.""fiel"", p.""ciec"", p.""path""
                      FROM ""Projects"" p JOIN ""ProjectPermissions"" pp ON pp.""ProjectId"" = p.""Id""
                      WHERE pp.""UserInitials"" = @user ORDER BY p.""Name""",
                    SqlHelper.Parameter("user", userInitials));

                return new ProjectPermission
                {
                    UserInitials = userInitials,
                    Projects = table.Rows.Cast<DataRow>().Select(ToProject).ToList(),
                    ProjectConfig = GetProjectConfig(CONFIG.SystemConnectionString)
                };
            }
            catch (Exception ex)
            {
                throw new Exception("GetByUserInitials: " + ex.Message);
            }
        }

        public Project GetProjectById(int projectId)
        {
            return GetProjectById(projectId, "");
        }

        public Project GetProjectById(int projectId, string source)
        {
            try
            {
                DataTable table = SqlHelper.ExecuteDataTable(ConnectionString,
                    @"SELECT ""Id"", ""Name"", ""Key"", ""EbookConnectionString"", ""fiel"", ""ciec"", ""path"" FROM ""Projects"" WHERE ""Id"" = @id",
                    SqlHelper.Parameter("id", projectId));

                // When no project matches the Id this returns null, so callers must check the
                // result before using it.
                return table.Rows.Count == 0 ? null : ToProject(table.Rows[0]);
            }
            catch (Exception ex)
            {
                throw new Exception("GetProjectById: " + ex.Message);
            }
        }

        public DataTable GetTableProjects(string userInitials, string source)
        {
            try
            {
                // The columns are renamed to PROJECTID, PROJECTNAME and ConnectionString, and
                // callers read them by those names.
                return SqlHelper.ExecuteDataTable(ConnectionString,
                    @"SELECT p.""Id"" AS ""PROJECTID"", p.""Name"" AS ""PROJECTNAME"", p.""EbookConnectionString"" AS ""ConnectionString""
                      FROM ""Projects"" p JOIN ""ProjectPermissions"" pp ON pp.""ProjectId"" = p.""Id""
                      WHERE pp.""UserInitials"" = @user ORDER BY p.""Name""",
                    SqlHelper.Parameter("user", userInitials));
            }
            catch (Exception ex)
            {
                throw new Exception("GetTableProjects: " + ex.Message);
            }
        }

        public void Save(ProjectPermission projectPermission)
        {
            try
            {
                // If any statement throws, Complete is never reached and disposing the scope rolls
                // the work back, so the delete below is undone and the user keeps the previous
                // permissions.
                using (TransactionScope transaction = new TransactionScope())
                {
                    // The user's permissions are cleared first and rebuilt from Projects, so a
                    // project missing from the list loses its permission, and an empty list leaves
                    // the user with none.
                    SqlHelper.ExecuteNonQuery(ConnectionString, @"DELETE FROM ""ProjectPermissions"" WHERE ""UserInitials"" = @user",
                        SqlHelper.Parameter("user", projectPermission.UserInitials));

                    foreach (Project project in projectPermission.Projects)
                    {
                        // ON CONFLICT updates an existing project instead of failing. COALESCE
                        // keeps the stored EbookConnectionString when the new one is null, while
                        // every other column is overwritten.
                        SqlHelper.ExecuteNonQuery(ConnectionString,
                            @"INSERT INTO ""Projects"" (""Id"", ""Name"", ""Key"", ""EbookConnectionString"", ""fiel"", ""ciec"", ""path"")
                              VALUES (@id, @name, @key, @cs, @fiel, @ciec, @path)
                              ON CONFLICT (""Id"") DO UPDATE SET ""Name"" = @name, ""Key"" = @key,
                                  ""EbookConnectionString"" = COALESCE(@cs, ""Projects"".""EbookConnectionString""),
                                  ""fiel"" = @fiel, ""ciec"" = @ciec, ""path"" = @path;
                              INSERT INTO ""ProjectPermissions"" (""UserInitials"", ""ProjectId"") VALUES (@user, @id)",
                            SqlHelper.Parameter("id", project.Id), SqlHelper.Parameter("name", project.Name), SqlHelper.Parameter("key", project.Key),
                            SqlHelper.Parameter("cs", project.EbookConnectionString), SqlHelper.Parameter("fiel", project.fiel),
                            SqlHelper.Parameter("ciec", project.ciec), SqlHelper.Parameter("path", project.path),
                            SqlHelper.Parameter("user", projectPermission.UserInitials));
                    }
                    transaction.Complete();
                }

                // This runs after the commit, so a failure while writing the file still reports a
                // Save error even though the database change stays.
                SavePermissionsFile(projectPermission);
            }
            catch (Exception ex)
            {
                throw new Exception("Save: " + ex.Message);
            }
        }

        /// <summary>
        /// El archivo de permisos (Permisos.cfg junto al programa) que el asistente de configuración copia al directorio
        /// del servicio: el usuario y sus proyectos.
        /// </summary>
        private static void SavePermissionsFile(ProjectPermission projectPermission)
        {
            // Null initials, names and keys become empty attributes, and the three flags are
            // written as bool values.
            XElement file = new XElement("Permisos", new XAttribute("UserInitials", projectPermission.UserInitials ?? ""),
                projectPermission.Projects.Select(p => new XElement("Project", new XAttribute("Id", p.Id), new XAttribute("Name", p.Name ?? ""),
                    new XAttribute("Key", p.Key ?? ""), new XAttribute("fiel", p.fiel), new XAttribute("ciec", p.ciec), new XAttribute("path", p.path))));
            // Permisos.cfg in the application base directory is overwritten on each save.
            file.Save(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Permisos.cfg"));
        }

        /// <summary>
        /// Configuración de la instalación que sirve la conexión dada (tabla ProjectConfig); sin registro, es la central.
        /// </summary>
        public static ProjectConfig GetProjectConfig(string connectionString)
        {
            // Only the row with the lowest Id is read.
            DataTable table = SqlHelper.ExecuteDataTable(connectionString,
                @"SELECT ""IsCentral"", ""Monitored"", ""HasSatProcess"", ""CentralConnectionString"", ""Version"" FROM ""ProjectConfig"" ORDER BY ""Id"" LIMIT 1");

            // With an empty table the connection is treated as the central itself: every flag is
            // true, CentralConnectionString points back at the same connection, and Version is
            // left unset.
            if (table.Rows.Count == 0)
                return new ProjectConfig { IsCentral = true, Monitored = true, HasSatProcess = true, CentralConnectionString = connectionString };

            DataRow row = table.Rows[0];
            return new ProjectConfig
            {
                IsCentral = Convert.ToBoolean(row["IsCentral"]),
                Monitored = Convert.ToBoolean(row["Monitored"]),
                HasSatProcess = Convert.ToBoolean(row["HasSatProcess"]),
                CentralConnectionString = row["CentralConnectionString"].ToString(),
                Version = row["Version"].ToString()
            };
        }

        private static Project ToProject(DataRow row)
        {
            // Null flag columns read as false, and a null EbookConnectionString becomes an empty
            // string through DBNull's ToString, while a null Id would throw.
            return new Project
            {
                Id = Convert.ToInt32(row["Id"]),
                Name = row["Name"].ToString(),
                Key = row["Key"].ToString(),
                EbookConnectionString = row["EbookConnectionString"].ToString(),
                fiel = row["fiel"] != DBNull.Value && Convert.ToBoolean(row["fiel"]),
                ciec = row["ciec"] != DBNull.Value && Convert.ToBoolean(row["ciec"]),
                path = row["path"] != DBNull.Value && Convert.ToBoolean(row["path"])
            };
        }

        #endregion
    }
}
