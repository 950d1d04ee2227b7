// Stand-in for the vendor's central web service SATProcessWS: the data contract of the download parameters it assigns
// (daily CFDI limit, request limit, divisions of a request).
namespace SATProcessCore.SATProcessWS
{
    public class CLS_DownloadParameters_Info
    {
        #region Properties

        public int LimiteCfdi { get; set; }
        public int LimiteSolicitud { get; set; }
        public int TotalDivisiones { get; set; }

        #endregion
    }
}
