/*
 * Entry point. Loads App.config settings into the static CONFIG and gUsuario holders, then runs
 * MainForm on a single-threaded apartment UI thread.
 */
using NASA.PROCNASA.GLOBAL;
using System;
using System.Configuration;
using System.Windows.Forms;

namespace SATProcessWinForm
{
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            // Runs before any form is created, so CONFIG is already filled when database code
            // reads it.
            LoadSettings();
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }

        /// <summary>Carga los settings (App.config) en GLOBAL.CONFIG y gUsuario.</summary>
        public static void LoadSettings()
        {
            // A missing key leaves its property null; nothing here checks for that.
            CONFIG.SystemConnectionString = ConfigurationManager.AppSettings["SystemConnectionString"];
            CONFIG.LicenseSerial = ConfigurationManager.AppSettings["LicenseSerial"];
            CONFIG.ProjectCode = ConfigurationManager.AppSettings["ProjectCode"];
            CONFIG.ProjectName = ConfigurationManager.AppSettings["ProjectName"];
            gUsuario.Iniciales = ConfigurationManager.AppSettings["UserInitials"];
        }
    }
}
