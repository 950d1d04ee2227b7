using SATProcessCore.EntityObjects.Configuration.Service;
using System;
using System.Configuration;
using System.IO;
using System.Xml.Serialization;

namespace SATProcessCore.BusinessLayer.Configuration.Service
{
    /// <summary>
    /// El archivo de configuración del servicio SATProcess (XML; su ruta en el setting ServiceConfigurationFile, o
    /// SATProcessService.xml junto al programa).
    /// </summary>
    public class CLS_Configuration_BAL
    {
        #region Properties

        public string ConfigurationFile => ConfigurationManager.AppSettings["ServiceConfigurationFile"]
            ?? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SATProcessService.xml");

        #endregion

        #region Methods

        /// <summary>La configuración guardada; null si el servicio aún no se ha configurado.</summary>
        public CLS_Configuration_Info LoadFromFile()
        {
            try
            {
                if (!File.Exists(ConfigurationFile))
                    return null;

                using (FileStream stream = File.OpenRead(ConfigurationFile))
                    return (CLS_Configuration_Info)new XmlSerializer(typeof(CLS_Configuration_Info)).Deserialize(stream);
            }
            catch (Exception ex)
            {
                throw new Exception("LoadFromFile: " + ex.Message);
            }
        }

        #endregion
    }
}
