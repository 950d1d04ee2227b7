namespace NASA.PROCNASA.GLOBAL
{
    /// <summary>
    /// Configuración global del programa, cargada de los settings al iniciar (Program.Main).
    /// </summary>
    public static class CONFIG
    {
        #region Properties

        public static string SystemConnectionString { get; set; }
        public static string LicenseSerial { get; set; }
        public static string ProjectCode { get; set; }
        public static string ProjectName { get; set; }

        #endregion
    }

    /// <summary>
    /// Usuario de la sesión; el inicio de sesión no forma parte de este programa: las iniciales vienen de los settings.
    /// </summary>
    public static class gUsuario
    {
        public static string Iniciales { get; set; }
    }
}
