/*
 * Data-access contract for the default schedules proposed per document type. They can be looked up
 * by document key, by key and periodicity, or all at once, and are saved one at a time.
 */
using SATProcessCore.EntityObjects.DownloadCenter;
using ServerZeroCore.Global.Enumeradores;
using System.Collections.Generic;

namespace SATProcessCore.BusinessLayer.DownloadCenter.Interfaces
{
    public interface IDefaultDocumentTypeSchedules
    {
        CLS_DefaultDocumentTypeSchedules_Info GetEntityObjectByDocumentKey(string documentKey);
        CLS_DefaultDocumentTypeSchedules_Info GetEntityObjectByDocumentKeyAndPeriodicity(string documentKey, ePeriodicidad periodicity);
        List<CLS_DefaultDocumentTypeSchedules_Info> GetEntityObjects();
        int Save(CLS_DefaultDocumentTypeSchedules_Info info);
    }
}
