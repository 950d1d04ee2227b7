using System;

namespace LORVAVEX.MINETRA.Satelites.AuditaNET.Core.EntityObjects.SATWSProcess
{
    /// <summary>
    /// Una solicitud de descarga de usuario (tabla SolicitudesUsuario de la base central, con su copia en la base del proyecto).
    /// </summary>
    public class CLS_SolicitudUsuario_Info
    {
        #region Enums

        /// <summary>
        /// Estatus de la solicitud (columna Estatus), con los valores de las listas de xANC710010 y xSPR790010:
        /// 0 Procesando (Pendiente en el calendario), 1 Detenido (Error), 2 Completado, 3 En espera, 4 En espera de recursos
        /// disponibles, 5 Reagendada, 6 Esperando metadatos; 7 Fallida, la que el servicio dejó sin completar. De los nombres de
        /// un valor, el que se muestra (el último) es el de la consola.
        /// </summary>
        public enum Estatus_Solicitud
        {
            Pendiente = 0,
            Procesando = 0,
            Detenida = 1,
            Error = 1,
            Detenido = 1,
            Completada = 2,
            Completado = 2,
            Reagendar = 5,
            Fallida = 7
        }

        /// <summary>Columna TipoComprobante: 0 emitidos, 1 recibidos.</summary>
        public enum Tipo_Comprobante
        {
            Emitidos = 0,
            EMITIDOS = 0,
            Recibidos = 1
        }

        /// <summary>Columna ModoEnvio: qué hace el servicio con la solicitud.</summary>
        public enum Modo_Envio
        {
            DescargarXML = 0,
            Verificar = 1,
            SolicitarVerificar = 2,
            NoAutomatico = 3
        }

        #endregion

        #region Properties

        public string IdInterno { get; set; }
        public int IdProject { get; set; }
        public string NombreProyecto { get; set; }
        public DateTime Fecha { get; set; }
        public DateTime FechaInicial { get; set; }
        public DateTime FechaFinal { get; set; }
        public Tipo_Comprobante TipoComprobante { get; set; }
        public string TipoSolicitud { get; set; }
        public Estatus_Solicitud EstatusSolicitud { get; set; }
        public Modo_Envio ModoEnvio { get; set; }
        public bool IsACheck { get; set; }
        public int IdRepaso { get; set; }
        public int? ScheduledDocumentId { get; set; }
        public string Mensaje { get; set; }

        #endregion
    }
}
