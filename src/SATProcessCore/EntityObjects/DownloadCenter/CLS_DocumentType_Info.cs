using System;
using System.Collections.Generic;
using System.Linq;

namespace SATProcessCore.EntityObjects.DownloadCenter
{
    /// <summary>
    /// Un tipo de documento que el servicio sabe descargar (tabla DocumentTypes), con sus programaciones propuestas.
    /// </summary>
    public class CLS_DocumentType_Info : ICloneable
    {
        #region Properties

        public string DocumentKey { get; set; }
        public string Name { get; set; }
        public List<CLS_DefaultDocumentTypeSchedules_Info> DefaultValues { get; set; } = new List<CLS_DefaultDocumentTypeSchedules_Info>();

        #endregion

        #region Methods

        /// <summary>Una copia con copias de sus programaciones: los cambios a unas no tocan las otras.</summary>
        public object Clone()
        {
            CLS_DocumentType_Info copy = (CLS_DocumentType_Info)MemberwiseClone();
            copy.DefaultValues = DefaultValues?.Select(x => x.Copy()).ToList();
            return copy;
        }

        #endregion
    }
}
