using NASA.PROCNASA.DataAccess;
using NASA.PROCNASA.GLOBAL;

namespace SATProcessCore.BusinessLayer.Permissions
{
    /// <summary>
    /// Permisos leídos de la central remota: la base que la configuración local (ProjectConfig) nombra como central.
    /// </summary>
    public class CLS_ProjectPermissionABCP_BAL : CLS_ProjectPermissionFactory_BAL
    {
        protected override string ConnectionString
        {
            get
            {
                object central = SqlHelper.ExecuteScalar(CONFIG.SystemConnectionString,
                    @"SELECT ""CentralConnectionString"" FROM ""ProjectConfig"" WHERE NOT ""IsCentral"" ORDER BY ""Id"" LIMIT 1");

                return string.IsNullOrWhiteSpace(central as string) ? CONFIG.SystemConnectionString : (string)central;
            }
        }
    }
}
