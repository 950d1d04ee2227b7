/*
 * Saves template fields and finds them by scheduled document; the retry path treats a returned Id
 * of zero or less as none.
 */
using SATProcessCore.EntityObjects.DownloadCenter;

namespace SATProcessCore.BusinessLayer.DownloadCenter.Interfaces
{
    public interface IDownloadCenterTemplateFields
    {
        int Save(CLS_DownloadCenterTemplateFields_Info templateFields);
        CLS_DownloadCenterTemplateFields_Info GetEntityObjectByIdDocumentoProgramado(int schedulingDocumentId);
    }
}
