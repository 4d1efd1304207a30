/*
 * Keeps the name of the profile file the client runs, which starts as the default profile. It
 * resolves profile names against the local profile folder that FolderManager supplies.
 */
using System.IO;

namespace ObsaVex
{
    /// <summary>
    /// The simulation profiles in the local profile folder and the one the client runs.
    /// </summary>
    public class ProfileManager
    {
        private const string DefaultProfile = "00_default.pro";

        private static readonly ProfileManager instance = new ProfileManager();

        public static ProfileManager get()
        {
            return instance;
        }

        /// <summary>
        /// Holds a bare file name that RunningProfileWithPath and FileExists join onto the local
        /// profile folder; Path.Combine returns a rooted value unchanged, so an absolute path here
        /// replaces the folder.
        /// </summary>
        public string RunningProfile { get; set; } = DefaultProfile;

        public string RunningProfileWithPath
        {
            get { return Path.Combine(FolderManager.get().getLocalProfileDirectory(), RunningProfile); }
        }

        public string GetDefaultProfile()
        {
            return DefaultProfile;
        }

        public bool FileExists(string profile)
        {
            return File.Exists(Path.Combine(FolderManager.get().getLocalProfileDirectory(), profile));
        }
    }
}
