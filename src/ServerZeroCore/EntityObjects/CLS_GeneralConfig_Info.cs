namespace ServerZeroCore.EntityObjects
{
    /// <summary>
    /// Configuración general del servicio ServerZero de la máquina (su CONFIG/ServerZeroConfig.xml).
    /// </summary>
    public class CLS_GeneralConfig_Info
    {
        #region Properties

        public string ClientAlias { get; set; }
        public string ClientHostName { get; set; }
        public int ClientPort { get; set; }
        public int ServicePort { get; set; }
        public string WinUser { get; set; }
        public bool IsMonitorable { get; set; }

        #endregion
    }
}
