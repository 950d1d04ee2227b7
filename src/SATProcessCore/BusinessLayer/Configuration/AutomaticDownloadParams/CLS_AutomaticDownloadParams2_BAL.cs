using SATProcessCore.DataLayer.Configuration.AutomaticDownloadParams;
using SATProcessCore.EntityObjects.AutomaticDownloadParams;
using System;

namespace SATProcessCore.BusinessLayer.Configuration.AutomaticDownloadParams
{
    /// <summary>
    /// Trae de SATProcessWS los parámetros de la descarga automática y los guarda en la instalación.
    /// </summary>
    public class CLS_AutomaticDownloadParams2_BAL
    {
        #region Fields

        private readonly IAutomaticDownloadParamsDAL automaticDownloadParamsDAL;

        #endregion

        #region Constructors

        public CLS_AutomaticDownloadParams2_BAL(string connectionString)
        {
            automaticDownloadParamsDAL = new CLS_AutomaticDownloadParams_DAL(connectionString);
        }

        #endregion

        #region Methods

        /// <summary>
        /// Guarda los parámetros que asigna SATProcessWS: con replace, en lugar de los que hubiera; sin él, sólo si la
        /// instalación no tiene. Falso si el servicio no asigna parámetros.
        /// </summary>
        public bool downloadAndCreateParametersByWS(bool replace)
        {
            try
            {
                IAutomaticDownloadParamsInfo parameters = automaticDownloadParamsDAL.downloadParametersByWS();
                if (parameters == null)
                    return false;

                if (replace || automaticDownloadParamsDAL.findOne() == null)
                    automaticDownloadParamsDAL.save(parameters);

                return true;
            }
            catch (Exception ex)
            {
                throw new Exception("downloadAndCreateParametersByWS: " + ex.Message);
            }
        }

        #endregion
    }
}
