using SATProcessCore.DataLayer.Configuration.AutomaticDownloadParams;
using SATProcessCore.EntityObjects.AutomaticDownloadParams;
using System;

namespace SATProcessCore.BusinessLayer.Configuration.AutomaticDownloadParams
{
    /// <summary>
    /// Los parámetros de la descarga automática, por la capa de datos que se le da.
    /// </summary>
    public class CLS_AutomaticDownloadParams_BAL
    {
        #region Fields

        private readonly CLS_AutomaticDownloadParams_DAL dal;

        #endregion

        #region Constructors

        public CLS_AutomaticDownloadParams_BAL(CLS_AutomaticDownloadParams_DAL dal)
        {
            this.dal = dal;
        }

        #endregion

        #region Methods

        /// <summary>Los parámetros guardados; null si no hay.</summary>
        public IAutomaticDownloadParamsInfo findOne()
        {
            try
            {
                return dal.findOne();
            }
            catch (Exception ex)
            {
                throw new Exception("findOne: " + ex.Message);
            }
        }

        #endregion
    }
}
