// Stand-in for the vendor's central web service SATProcessWS and the client the console talks to it with. The real
// service (the vendor's projects registry and the source of the download parameters) cannot be had here, so this one
// keeps its registry in a folder on this machine (DataFolder) and answers from what it was sent; the download
// parameters it serves are its own settings (settings.xml in the same folder, written with its installation
// settings the first time they are asked for, and read from there).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;

namespace SATProcessCore.SATProcessWS
{
    public class SATProcessWSClient
    {
        #region Fields

        private static readonly object storeLock = new object();
        private static string dataFolder;

        #endregion

        #region Properties

        /// <summary>
        /// Where the service keeps its registry and settings: the folder in SATPROCESSWS_DATA, or SATProcessWS under the
        /// user's local application data.
        /// </summary>
        public static string DataFolder
        {
            get
            {
                return dataFolder ?? Environment.GetEnvironmentVariable("SATPROCESSWS_DATA")
                    ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "SATProcessWS");
            }
            set { dataFolder = value; }
        }

        private static string ProjectsFile => Path.Combine(DataFolder, "projects.xml");

        private static string SettingsFile => Path.Combine(DataFolder, "settings.xml");

        #endregion

        #region Projects registry

        /// <summary>The registration of the project; null if it was never registered.</summary>
        public CLS_ProjectConfiguration_Info GetProject(int projectId)
        {
            lock (storeLock)
                return ReadProjects().Find(p => p.ProjectId == projectId);
        }

        /// <summary>The projects registered under a central installation; with onlyMonitored, those it still monitors.</summary>
        public List<CLS_ProjectConfiguration_Info> GetProjects(int centralProjectId, bool onlyMonitored)
        {
            lock (storeLock)
                return ReadProjects().Where(p => !p.IsCentral && p.CentralProjectId == centralProjectId && (!onlyMonitored || p.Monitored)).ToList();
        }

        /// <summary>Registers the project, or updates its registration (by Id); returns its Id.</summary>
        public int SaveProject(CLS_ProjectConfiguration_Info project)
        {
            lock (storeLock)
            {
                List<CLS_ProjectConfiguration_Info> projects = ReadProjects();
                int index = project.Id > 0 ? projects.FindIndex(p => p.Id == project.Id) : -1;

                if (index >= 0)
                {
                    projects[index] = project;
                }
                else
                {
                    project.Id = projects.Count == 0 ? 1 : projects.Max(p => p.Id) + 1;
                    projects.Add(project);
                }

                Write(ProjectsFile, projects);
                return project.Id;
            }
        }

        #endregion

        #region Download parameters

        /// <summary>
        /// The download parameters the service assigns: its settings. A service that has none yet starts with the
        /// settings it is installed with (2000 CFDIs a day, requests that expire in 24 hours, split in 4).
        /// </summary>
        public CLS_DownloadParameters_Info GetDownloadParameters()
        {
            lock (storeLock)
            {
                if (!File.Exists(SettingsFile))
                    Write(SettingsFile, new CLS_DownloadParameters_Info { LimiteCfdi = 2000, LimiteSolicitud = 24, TotalDivisiones = 4 });

                using (FileStream stream = File.OpenRead(SettingsFile))
                    return (CLS_DownloadParameters_Info)new XmlSerializer(typeof(CLS_DownloadParameters_Info)).Deserialize(stream);
            }
        }

        #endregion

        #region Store

        private static List<CLS_ProjectConfiguration_Info> ReadProjects()
        {
            if (!File.Exists(ProjectsFile))
                return new List<CLS_ProjectConfiguration_Info>();

            using (FileStream stream = File.OpenRead(ProjectsFile))
                return (List<CLS_ProjectConfiguration_Info>)new XmlSerializer(typeof(List<CLS_ProjectConfiguration_Info>)).Deserialize(stream);
        }

        private static void Write<T>(string file, T value)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            using (FileStream stream = File.Create(file))
                new XmlSerializer(typeof(T)).Serialize(stream, value);
        }

        #endregion
    }
}
