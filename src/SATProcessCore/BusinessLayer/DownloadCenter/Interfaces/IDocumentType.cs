/*
 * Read-only contract listing the document types, which CLS_StandardDocumentType pairs with their
 * default schedules.
 */
using SATProcessCore.EntityObjects.DownloadCenter;
using System.Collections.Generic;

namespace SATProcessCore.BusinessLayer.DownloadCenter.Interfaces
{
    public interface IDocumentType
    {
        List<CLS_DocumentType_Info> GetEntityObjects();
    }
}
