namespace SATProcessCore.EntityObjects.Configuration.Historics
{
    /// <summary>
    /// Proyecto incluido en la configuración de históricos; Process indica si entra al proceso histórico.
    /// </summary>
    public class CLS_HistoricProject_Info
    {
        public int ID { get; set; }
        public string Name { get; set; }
        public bool Process { get; set; }
    }
}
