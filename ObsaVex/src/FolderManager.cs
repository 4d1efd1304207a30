using System;
using System.Collections.Generic;
using System.IO;

namespace ObsaVex
{
    /// <summary>
    /// The client's local folders, all under one base folder and created when asked for, and the
    /// server paths of its files.
    /// </summary>
    public class FolderManager
    {
        /// <summary>
        /// The OBSAVEX_BASE_FOLDER environment variable, else a folder in the user's documents.
        /// </summary>
        public static string BaseFolder = Environment.GetEnvironmentVariable("OBSAVEX_BASE_FOLDER")
            ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "ObsaVex");

        private static readonly FolderManager instance = new FolderManager();

        public static FolderManager get()
        {
            return instance;
        }

        public string ManikinType { get; private set; } = "NONE";

        /// <summary>
        /// Infant, Child or Adult: the age group of the manikin, whose scenarios are kept apart.
        /// </summary>
        public string ManikinGroup { get; private set; } = "Adult";

        public string SessionLanguage { get; private set; } = "";

        /// <summary>
        /// A local folder under the base folder, created when missing.
        /// </summary>
        private static string local(params string[] folders)
        {
            return Directory.CreateDirectory(Path.Combine(BaseFolder, Path.Combine(folders))).FullName;
        }

        public string getLocalScenarioDirectory()
        {
            return local("Scenarios", ManikinGroup);
        }

        public string getLocalThemesDirectory()
        {
            return getLocalThemesDirectory(ManikinType);
        }

        public string getLocalThemesDirectory(string manikinType)
        {
            return local("Themes", manikinType);
        }

        public string getLocalProfileDirectory()
        {
            return local("Profiles");
        }

        public string getLocalMonitorFileDirectory()
        {
            return local("MonitorLayouts");
        }

        public string getUserPatientsDirectory()
        {
            return local("Patients");
        }

        public string getServerRelativeRestartedFolder()
        {
            return "Restarted";
        }

        /// <summary>
        /// The server path of a local file: its path under the base folder, else its name.
        /// </summary>
        public string makeRelativeServerPath(string localFile)
        {
            string baseFolder = Path.GetFullPath(BaseFolder) + Path.DirectorySeparatorChar;
            string file = Path.GetFullPath(localFile);
            return file.StartsWith(baseFolder) && Path.IsPathRooted(localFile) ? file.Substring(baseFolder.Length) : Path.GetFileName(localFile);
        }

        /// <summary>
        /// A temp folder of this client's own, created when missing.
        /// </summary>
        public string GetSafeTempFolder()
        {
            return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "ObsaVex")).FullName;
        }

        public string GetUnpackedScenarioFolder()
        {
            return Path.Combine(GetSafeTempFolder(), "UnpackedScenario");
        }

        public void ManikinTypeChanged(string manikinType, List<string> infantTypes, List<string> childTypes)
        {
            ManikinType = manikinType;
            ManikinGroup = infantTypes.Contains(manikinType) ? "Infant" : childTypes.Contains(manikinType) ? "Child" : "Adult";
        }

        public void SetSessionLanguage(string twoLetterLanguage)
        {
            SessionLanguage = twoLetterLanguage;
        }
    }
}
