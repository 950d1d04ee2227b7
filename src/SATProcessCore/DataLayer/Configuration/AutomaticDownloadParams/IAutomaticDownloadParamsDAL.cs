/*
 * Contract for automatic download parameters: read the stored ones, read those assigned by the web
 * service, and replace the stored ones.
 */
using SATProcessCore.EntityObjects.AutomaticDownloadParams;

namespace SATProcessCore.DataLayer.Configuration.AutomaticDownloadParams
{
    public interface IAutomaticDownloadParamsDAL
    {
        IAutomaticDownloadParamsInfo findOne();
        IAutomaticDownloadParamsInfo downloadParametersByWS();
        void save(IAutomaticDownloadParamsInfo parameters);
    }
}
