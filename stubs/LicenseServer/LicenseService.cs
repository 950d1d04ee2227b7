// Stand-in for the vendor's licence server, the server that CLS_LicenseServiceProxy asks whether a module's serial key
// is in force. The real server cannot be had here, so this one answers every serial key the same way: the licence is
// deactivated. No key, seed, setting or date makes a module valid through it.
namespace LicenseServer
{
    public static class LicenseService
    {
        /// <summary>The server answers requests (there is nothing to start).</summary>
        public static bool IsRunning()
        {
            return true;
        }

        /// <summary>The answer about a module's licence: always that it is deactivated.</summary>
        public static string VerifyLicenseExpiration(string programCode, string serialKey)
        {
            return $"La licencia del módulo {programCode} con número de serie {serialKey} se encuentra DESACTIVADA.";
        }
    }
}
