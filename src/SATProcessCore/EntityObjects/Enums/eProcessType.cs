namespace SATProcessCore.EntityObjects.Enums
{
    /// <summary>
    /// Los procesos que el servicio corre como tareas automáticas.
    /// </summary>
    public enum eProcessType
    {
        /// <summary>Repaso diario de las descargas.</summary>
        Refresh = 0,

        /// <summary>Cuadre diario de metadatos contra CFDIs.</summary>
        CountSquare = 1,

        /// <summary>Verificación de CFDIs cancelados.</summary>
        VerifiedCanceled = 2,

        /// <summary>Cuadres globales.</summary>
        Tally = 3,

        /// <summary>Cierres mensuales.</summary>
        Closures = 4,

        /// <summary>Descarga de los parámetros de descarga de SATProcessWS.</summary>
        DownloadWSSetting = 5
    }
}
