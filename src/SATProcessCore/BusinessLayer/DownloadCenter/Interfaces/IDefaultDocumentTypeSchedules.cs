using SATProcessCore.EntityObjects.DownloadCenter;
using ServerZeroCore.Global.Enumeradores;

namespace SATProcessCore.BusinessLayer.DownloadCenter.Interfaces
{
    public interface IDefaultDocumentTypeSchedules
    {
        CLS_DefaultDocumentTypeSchedules_Info GetEntityObjectByDocumentKey(string documentKey);
        CLS_DefaultDocumentTypeSchedules_Info GetEntityObjectByDocumentKeyAndPeriodicity(string documentKey, ePeriodicidad periodicity);
    }
}
