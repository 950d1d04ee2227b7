using System.ComponentModel;

namespace SATProcessCore.EntityObjects.Enums.DownloadCenter
{
    /// <summary>
    /// Cómo procesa el servicio un documento programado (columna ProcessAs).
    /// </summary>
    public enum eProcessAs
    {
        /// <summary>Solicitud al servicio de descarga masiva del SAT.</summary>
        [Description("En línea")]
        Online = 0,

        /// <summary>Metadatos de un periodo abierto o parcial, sin comprobación.</summary>
        [Description("Fuera de línea")]
        Offline = 1,

        /// <summary>Metadatos de un mes completo ya transcurrido, con descarga de los CFDIs faltantes.</summary>
        [Description("Comprobación")]
        Check = 2,

        /// <summary>Sólo metadatos.</summary>
        [Description("Metadatos")]
        Metadata = 3,

        /// <summary>Metadatos históricos.</summary>
        [Description("Histórico")]
        Historic = 4
    }
}
