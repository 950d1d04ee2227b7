// Stand-in for the vendor's central web service SATProcessWS: the data contract of a project registered with it (the
// registry keeps one per installation and one per project it downloads for).
namespace SATProcessCore.SATProcessWS
{
    public class CLS_ProjectConfiguration_Info
    {
        #region Properties

        /// <summary>Número del registro en el servicio; 0 mientras no se ha guardado.</summary>
        public int Id { get; set; }
        public int ProjectId { get; set; }
        public int CentralProjectId { get; set; }
        public bool IsCentral { get; set; }
        public string License { get; set; }
        public string ConnectionString { get; set; }
        public string GlobalConnectionString { get; set; }
        public string InstallationPath { get; set; }
        public bool Monitored { get; set; }
        public bool SendStatistics { get; set; }

        #endregion
    }
}
