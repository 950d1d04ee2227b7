// Stand-in for the installer of a Windows service (what InstallUtil or "sc create" do with the service's executable),
// for the service control manager stand-in in ServiceController.cs: installing a service writes its state file, stopped.
using System.IO;

namespace ServiceControl
{
    public static class ServiceInstaller
    {
        #region Methods

        /// <summary>Installs the service (stopped); a service already installed keeps its state.</summary>
        public static void Install(string serviceName)
        {
            string stateFile = Path.Combine(ServiceController.StateFolder, serviceName + ".state");
            // sc create fails on an existing service; this returns.
            if (File.Exists(stateFile))
                return;

            Directory.CreateDirectory(ServiceController.StateFolder);
            File.WriteAllText(stateFile, ServiceControllerStatus.Stopped.ToString());
        }

        #endregion
    }
}
