using SATProcessCore.DataLayer.Configuration.AutomaticDownloadParams;
using SATProcessCore.EntityObjects.AutomaticDownloadParams;
using System;

namespace SATProcessWinForm.Clasess.AutomaticDownload
{
    /// <summary>
    /// Los parámetros de la descarga automática guardados en la instalación, para las pantallas.
    /// </summary>
    public class AutomaticDownloadController
    {
        #region Methods

        /// <summary>Los parámetros de la instalación; null si aún no tiene.</summary>
        public IAutomaticDownloadParamsInfo findOne()
        {
            try
            {
                return new CLS_AutomaticDownloadParams_DAL("").findOne();
            }
            catch (Exception ex)
            {
                throw new Exception("findOne: " + ex.Message);
            }
        }

        #endregion
    }
}
