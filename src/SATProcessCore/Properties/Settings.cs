using System.Configuration;

namespace SATProcessCore.Properties
{
    /// <summary>
    /// Settings del usuario del módulo SATProcessCore (se guardan en su archivo de configuración de usuario).
    /// </summary>
    public sealed class Settings : ApplicationSettingsBase
    {
        #region Properties

        public static Settings Default { get; } = (Settings)Synchronized(new Settings());

        /// <summary>Origen de los permisos de los proyectos que eligió el asistente de configuración.</summary>
        [UserScopedSetting]
        [DefaultSettingValue("0")]
        public int SourcePermissionsData
        {
            get { return (int)this["SourcePermissionsData"]; }
            set { this["SourcePermissionsData"] = value; }
        }

        #endregion
    }
}
