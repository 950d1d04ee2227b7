using LORVAVEX.MINETRA.Satelites.AuditaNET.Core.BusinessLayer.SATWSProcess;
using LORVAVEX.MINETRA.Satelites.AuditaNET.Core.EntityObjects.SATWSProcess;
using System;

namespace SATProcessCore.BusinessLayer.SATProcess
{
    /// <summary>
    /// Verificación de CFDIs (repaso): registra las solicitudes de usuario de comprobación (IsACheck) con que el servicio
    /// compara los metadatos del SAT con los CFDIs del proyecto y descarga los que falten. Con RangoDeFechasXAnioXMes el
    /// rango se parte por mes; por cada parte, una solicitud de emitidos y otra de recibidos, en la base central y su copia
    /// en la del proyecto.
    /// </summary>
    public class CLS_VerificacionCFDIBAL
    {
        #region Enums

        public enum TipoEjecucion
        {
            RangoDeFechasXAnioXMes
        }

        #endregion

        #region Fields

        private readonly string projectConnectionString;
        private readonly string centralConnectionString;

        #endregion

        #region Constructors

        public CLS_VerificacionCFDIBAL(string projectConnectionString, string centralConnectionString)
        {
            this.projectConnectionString = projectConnectionString;
            this.centralConnectionString = centralConnectionString;
        }

        #endregion

        #region Properties

        /// <summary>La carpeta del programa que pide la verificación.</summary>
        public string ExecutionPath { get; set; }
        public CLS_SolicitudUsuario_Info.Modo_Envio ModoDeEnvio { get; set; }
        public TipoEjecucion TipoDeEjecucion { get; set; }
        public int ProjectID { get; set; }
        public string ProjectName { get; set; }
        public DateTime FechaInicial { get; set; }
        public DateTime FechaFinal { get; set; }

        /// <summary>El repaso al que pertenecen las solicitudes (0 si no es de un repaso).</summary>
        public int IdRepaso { get; set; }

        #endregion

        #region Methods

        /// <summary>Registra las solicitudes de comprobación del rango (de inicio del primer día a fin del último).</summary>
        public void Start(DateTime startDate, DateTime endDate)
        {
            try
            {
                CLS_SolicitudUsuario_BAL centralBAL = new CLS_SolicitudUsuario_BAL(centralConnectionString);
                CLS_SolicitudUsuario_BAL projectBAL = new CLS_SolicitudUsuario_BAL(projectConnectionString);
                DateTime last = endDate.Date.AddDays(1).AddSeconds(-1);

                for (DateTime from = startDate.Date; from <= last; from = new DateTime(from.Year, from.Month, 1).AddMonths(1))
                {
                    DateTime monthEnd = new DateTime(from.Year, from.Month, 1).AddMonths(1).AddSeconds(-1);
                    DateTime to = monthEnd < last ? monthEnd : last;

                    foreach (CLS_SolicitudUsuario_Info.Tipo_Comprobante type in new[] { CLS_SolicitudUsuario_Info.Tipo_Comprobante.Emitidos, CLS_SolicitudUsuario_Info.Tipo_Comprobante.Recibidos })
                    {
                        CLS_SolicitudUsuario_Info request = new CLS_SolicitudUsuario_Info
                        {
                            IdProject = ProjectID,
                            NombreProyecto = ProjectName,
                            FechaInicial = from,
                            FechaFinal = to,
                            TipoComprobante = type,
                            TipoSolicitud = "CFDI",
                            ModoEnvio = ModoDeEnvio,
                            IsACheck = true,
                            IdRepaso = IdRepaso
                        };
                        centralBAL.Save(request);
                        projectBAL.Save(request);
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception("Start: " + ex.Message);
            }
        }

        #endregion
    }
}
