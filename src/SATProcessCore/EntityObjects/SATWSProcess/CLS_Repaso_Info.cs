using System;

namespace SATProcessCore.EntityObjects.SATWSProcess
{
    /// <summary>
    /// Un repaso: la revisión de los CFDIs de un periodo de un proyecto (tabla Repasos de la base central), con el estatus
    /// de la solicitud de usuario que lo atiende.
    /// </summary>
    public class CLS_Repaso_Info
    {
        #region Enums

        public enum Tipo_Repaso
        {
            Semanal = 0,
            Mensual = 1,
            Por_rango_de_fechas = 2
        }

        /// <summary>Los valores del estatus de las solicitudes de usuario (CLS_SolicitudUsuario_Info.Estatus_Solicitud).</summary>
        public enum Estatus_Solicitud
        {
            Detenida = 1,
            Completada = 2,
            Pendiente = 3
        }

        #endregion

        #region Properties

        public int ID { get; set; }
        public int IdProject { get; set; }
        public Tipo_Repaso TipoRepaso { get; set; }
        public DateTime FechaInicial { get; set; }
        public DateTime FechaFinal { get; set; }
        public Estatus_Solicitud EstatusSolicitud { get; set; } = Estatus_Solicitud.Pendiente;

        #endregion
    }
}
