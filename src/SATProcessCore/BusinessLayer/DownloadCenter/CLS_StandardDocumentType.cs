/*
 * Pairs each document type with the default schedules proposed for it. Both lists load through the
 * injected interfaces. A schedule belongs to a type when their DocumentKey values match, ignoring
 * case. Types left without schedules are dropped.
 */
using SATProcessCore.BusinessLayer.DownloadCenter.Interfaces;
using SATProcessCore.EntityObjects.DownloadCenter;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SATProcessCore.BusinessLayer.DownloadCenter
{
    /// <summary>
    /// Los tipos de documento con las programaciones que se proponen para cada uno.
    /// </summary>
    public class CLS_StandardDocumentType
    {
        #region Fields

        private readonly IDocumentType documentType;

        #endregion

        #region Constructors

        public CLS_StandardDocumentType(IDocumentType documentType, IDefaultDocumentTypeSchedules defaultDocumentTypeSchedules)
        {
            this.documentType = documentType;
            DefaultDocumentTypeSchedules = defaultDocumentTypeSchedules;
        }

        #endregion

        #region Properties

        public IDefaultDocumentTypeSchedules DefaultDocumentTypeSchedules { get; }

        #endregion

        #region Methods

        /// <summary>Los tipos de documento que tienen programaciones propuestas, cada uno con las suyas (DefaultValues).</summary>
        public List<CLS_DocumentType_Info> GetDocumentsWithDefaultValues()
        {
            try
            {
                List<CLS_DefaultDocumentTypeSchedules_Info> defaultValues = DefaultDocumentTypeSchedules.GetEntityObjects();
                List<CLS_DocumentType_Info> documents = documentType.GetEntityObjects();

                // Every type gets a list, empty when nothing matches, so the Count filter below
                // never meets null.
                foreach (CLS_DocumentType_Info document in documents)
                    document.DefaultValues = defaultValues.Where(x => x.DocumentKey.Equals(document.DocumentKey, StringComparison.OrdinalIgnoreCase)).ToList();

                // Example: types A and B with one schedule keyed "a" return only A.
                return documents.Where(x => x.DefaultValues.Count > 0).ToList();
            }
            catch (Exception ex)
            {
                // Any failure becomes a plain Exception prefixed with the method name, and the
                // inner exception is not kept.
                throw new Exception("GetDocumentsWithDefaultValues: " + ex.Message);
            }
        }

        #endregion
    }
}
