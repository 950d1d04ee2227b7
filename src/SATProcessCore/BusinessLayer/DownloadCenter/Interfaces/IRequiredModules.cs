/*
 * Contract that returns the required-module records for a given document key.
 */
using SATProcessCore.EntityObjects.DownloadCenter;
using System.Collections.Generic;

namespace SATProcessCore.BusinessLayer.DownloadCenter.Interfaces
{
    public interface IRequiredModules
    {
        List<CLS_RequiredModules_Info> GetEntityObjectByDocumentKey(string documentKey);
    }
}
