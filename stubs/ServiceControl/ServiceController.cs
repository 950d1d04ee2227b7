// Stand-in for the Windows service control manager (System.ServiceProcess.ServiceController), which does not exist
// here. It keeps the state of each installed service in a small file, "<service name>.state", in the folder set in the
// settings (appSettings "ServiceStateFolder", relative to the program's folder when not rooted), so that every window
// and every run of the program sees the same state: a service is installed when its file exists (the product's installer
// writes it, with "Stopped"); Start and Stop rewrite it. Like the real controller, asking the state of a service that is
// not installed, starting a running service or stopping a stopped one throws InvalidOperationException.
using System;
using System.Configuration;
using System.IO;
using System.Linq;

namespace ServiceControl
{
    public enum ServiceControllerStatus
    {
        Stopped = 1,
        Running = 4
    }

    public class ServiceController
    {
        #region Fields

        private static string stateFolder;

        #endregion

        #region Constructors

        public ServiceController(string serviceName)
        {
            ServiceName = serviceName;
        }

        #endregion

        #region Properties

        /// <summary>The folder that holds the services' state files.</summary>
        public static string StateFolder
        {
            get
            {
                if (stateFolder == null)
                {
                    string folder = ConfigurationManager.AppSettings["ServiceStateFolder"];
                    folder = string.IsNullOrWhiteSpace(folder) ? "ServiceState" : folder;
                    stateFolder = Path.IsPathRooted(folder) ? folder : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, folder);
                }
                return stateFolder;
            }
            set { stateFolder = value; }
        }

        public string ServiceName { get; }

        public ServiceControllerStatus Status
        {
            get
            {
                if (!File.Exists(StateFile))
                    throw new InvalidOperationException($"El servicio {ServiceName} no está instalado en este equipo.");

                return (ServiceControllerStatus)Enum.Parse(typeof(ServiceControllerStatus), File.ReadAllText(StateFile).Trim());
            }
        }

        private string StateFile => Path.Combine(StateFolder, ServiceName + ".state");

        #endregion

        #region Methods

        /// <summary>The services installed on this machine.</summary>
        public static ServiceController[] GetServices()
        {
            if (!Directory.Exists(StateFolder))
                return new ServiceController[0];

            return Directory.GetFiles(StateFolder, "*.state").Select(f => new ServiceController(Path.GetFileNameWithoutExtension(f))).ToArray();
        }

        public void Start()
        {
            if (Status == ServiceControllerStatus.Running)
                throw new InvalidOperationException($"El servicio {ServiceName} ya se está ejecutando.");

            File.WriteAllText(StateFile, ServiceControllerStatus.Running.ToString());
        }

        public void Stop()
        {
            if (Status == ServiceControllerStatus.Stopped)
                throw new InvalidOperationException($"El servicio {ServiceName} no se está ejecutando.");

            File.WriteAllText(StateFile, ServiceControllerStatus.Stopped.ToString());
        }

        /// <summary>Waits until the service reaches the state; the stand-in changes state at once.</summary>
        public void WaitForStatus(ServiceControllerStatus desiredStatus, TimeSpan timeout)
        {
            if (Status != desiredStatus)
                throw new TimeoutException($"El servicio {ServiceName} no llegó al estado {desiredStatus}.");
        }

        #endregion
    }
}
