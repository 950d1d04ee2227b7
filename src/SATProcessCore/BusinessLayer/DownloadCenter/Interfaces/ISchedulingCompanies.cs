/*
 * Data-access contract for the companies linked to a scheduled document. It offers DataTable
 * queries, a typed list that the retry path copies onto a new document, and saving one company.
 */
using SATProcessCore.EntityObjects.DownloadCenter;
using System.Collections.Generic;
using System.Data;

namespace SATProcessCore.BusinessLayer.DownloadCenter.Interfaces
{
    public interface ISchedulingCompanies
    {
        DataTable GetSchedulingCompanies(int schedulingDocumentId);
        DataTable GetSchedulingCompaniesById(int schedulingDocumentId, int companyId);
        List<CLS_SchedulingCompanies_Info> GetSchedulingCompaniesBySchedulingDocumentId(int schedulingDocumentId);
        int Save(CLS_SchedulingCompanies_Info company);
    }
}
