/*
 * Checks and controls the service named by ServiceName through the controller types from
 * ServiceControl. Each call creates a fresh controller instead of holding one. The only shared
 * values are the name and the timeout used by the start and stop waits. CLS_Resources_BAL reads
 * ServiceName and IsServiceInstalled to report whether the service exists. Every method rewraps
 * failures as an Exception whose message is the method name followed by the original message.
 */
using ServiceControl;
using System;
using System.Linq;

namespace SATProcessCore.BusinessLayer.Service
{
    /// <summary>
    /// El servicio de Windows "SATProcess Service", que hace las descargas: instalarlo, si está instalado, su estado,
    /// iniciarlo y detenerlo.
    /// </summary>
    public static class CLS_GeneralFunctions_BAL
    {
        #region Fields

        public const string ServiceName = "SATProcess Service";
        /// <summary>
        /// Bounds how long StartService and StopService wait for the target status after sending
        /// the command.
        /// </summary>
        private static readonly TimeSpan timeout = TimeSpan.FromSeconds(30);

        #endregion

        #region Methods

        public static bool IsServiceInstalled()
        {
            try
            {
                // Compares ServiceName with ordinal, case-sensitive equality against each listed
                // service's name. Unlike the status checks below, it works when the service does
                // not exist and returns false.
                return ServiceController.GetServices().Any(s => s.ServiceName == ServiceName);
            }
            catch (Exception ex)
            {
                throw new Exception("IsServiceInstalled: " + ex.Message);
            }
        }

        /// <summary>Verdadero si el servicio se está ejecutando; falla si no está instalado.</summary>
        public static bool IsServiceRunning()
        {
            try
            {
                // Builds a controller for the name and compares its current status. Any status
                // other than Running, such as a pending start, gives false.
                return new ServiceController(ServiceName).Status == ServiceControllerStatus.Running;
            }
            catch (Exception ex)
            {
                throw new Exception("IsServiceRunning: " + ex.Message);
            }
        }

        /// <summary>Verdadero si el servicio está detenido; falla si no está instalado.</summary>
        public static bool IsServiceStopped()
        {
            try
            {
                return new ServiceController(ServiceName).Status == ServiceControllerStatus.Stopped;
            }
            catch (Exception ex)
            {
                throw new Exception("IsServiceStopped: " + ex.Message);
            }
        }

        /// <summary>Instala el servicio (detenido); si ya está instalado, no hace nada.</summary>
        public static void InstallService()
        {
            try
            {
                ServiceInstaller.Install(ServiceName);
            }
            catch (Exception ex)
            {
                throw new Exception("InstallService: " + ex.Message);
            }
        }

        public static void StartService()
        {
            try
            {
                ServiceController service = new ServiceController(ServiceName);
                service.Start();
                // Waits up to the 30-second timeout for Running before returning, so a normal
                // return means the start completed within that time.
                service.WaitForStatus(ServiceControllerStatus.Running, timeout);
            }
            catch (Exception ex)
            {
                throw new Exception("StartService: " + ex.Message);
            }
        }

        public static void StopService()
        {
            try
            {
                ServiceController service = new ServiceController(ServiceName);
                service.Stop();
                // Mirrors StartService: waits up to the same timeout for Stopped after the stop
                // command.
                service.WaitForStatus(ServiceControllerStatus.Stopped, timeout);
            }
            catch (Exception ex)
            {
                throw new Exception("StopService: " + ex.Message);
            }
        }

        #endregion
    }
}
