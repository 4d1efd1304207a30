/*
 * Describes an installed product whose install path and version are read from the registry, and
 * builds update URLs for release, beta or dev locations. The main constructor stores the registry
 * locations, resolves InstallPath either under the Program Files folder (for paths starting with
 * '@') or from a registry value, then counts the product as installed only if that directory
 * exists and a version was read. The three URL getters share one rewrite scheme: Beta swaps
 * '/release/' for '/dev/' and may add a folder under '/Updates/', while Dev needs a decrypted key
 * and renames host part, folder and file names from it.
 */
using System;
using System.IO;

namespace UnifiedTools
{
	public class UpdaterBasedInstallationProductInfo : InstallationProductInfo
	{
		#region variables

        private string updateURL = "";
		private string updateVersionURL = "";
		private string fullUpdaterURL = "";
		private string fullUpdaterVersionURL = "";
		private string title = "";

		/// <summary>
		/// Registry key paths and value names given to the constructor, used to read the install
		/// path and the version.
		/// </summary>
		private string PathRegistryPath { get; set; }
		private string PathRegValue { get; set; }
		private string VersionRegistryPath { get; set; }
        private string VersionRegValue { get; set; }
        private string AutoUpdaterSubPath;

        private string regVersion = "";
		private string regMain = "";
		private string launch = "";

		private Version currentVersion = new Version("0.0.0.0");
		private String sCurrentVersion = "";
		private string icon = "";

		private string infoURL = "";

		#endregion

		#region constructors

		/// <summary>
		/// Creates an empty instance.
		/// </summary>
		public UpdaterBasedInstallationProductInfo()
		{
		}

		/// <summary>
		/// Creates a new instance by reading out the passed registry.
		/// </summary>
        public UpdaterBasedInstallationProductInfo(string aName, string aMainRegPath, string aVersionRegPath, string aVersionRegValue, string aPathRegPath, string aPathRegValue, System.Collections.Generic.List<InstallationManager.InstallationEnum> aSubInstallers = null, string aPathToUpdaterFile = null)
            :this()
		{
            // A null list becomes an empty one, so SubInstallers is never null after this
            // constructor.
            if (aSubInstallers != null) 
            {
                this.SubInstallers = aSubInstallers;
            }
            else 
            {
                this.SubInstallers = new System.Collections.Generic.List<InstallationManager.InstallationEnum>();
            }

            this.AutoUpdaterSubPath = aPathToUpdaterFile;
            this.ProductName = aName;

			this.PathRegistryPath = aPathRegPath;
			this.VersionRegistryPath = aVersionRegPath;

			this.PathRegValue = aPathRegValue;
			this.VersionRegValue = aVersionRegValue;

			this.MainRegistryPath = aMainRegPath;

			try
			{
			    //Find installation path
				if (PathRegistryPath != null)
				{
                    //Paths relative to the program files folder start with '@'
					if (PathRegistryPath.StartsWith("@"))
					{
                        // An InstallPath that already names a directory is kept; otherwise the
                        // text after '@' is joined to the Program Files folder, e.g. '@Tools\App'
                        // gives '<ProgramFiles>\Tools\App'.
                        if (!System.IO.Directory.Exists(InstallPath))
                        {
                            this.InstallPath = Path.Combine(ProgramFilesx86(), PathRegistryPath.Substring(1));
                        }
					}
					else
					{
                        this.InstallPath = this.GetRegistryValue(PathRegistryPath, PathRegValue);
					    // Registry values may be wrapped in quotes; stripping them lets
					    // Directory.Exists and GetDirectoryName see the bare path.
					    if (!String.IsNullOrEmpty(this.InstallPath) && InstallPath.StartsWith("\"") && InstallPath.EndsWith("\""))
					    {
					        InstallPath = InstallPath.Substring(1, InstallPath.Length - 2);
					    }

					    // If the value points at a file, such as an executable, its parent
					    // directory is used instead.
					    if (!String.IsNullOrEmpty(this.InstallPath) && !Directory.Exists(InstallPath))
					    {
					        InstallPath = Path.GetDirectoryName(this.InstallPath);
					    }
					}
				}
			}
			catch { }

            // Any error while resolving the path above is swallowed, leaving InstallPath as it
            // was; installed then means it names an existing directory.
            this.Installed = InstallPath != null && InstallPath != "" && Directory.Exists(InstallPath);

			if (Installed)
			{
				if (File.Exists(InstallPath) && !Directory.Exists(InstallPath))
				{
					InstallPath = Path.GetDirectoryName(InstallPath);
				}

				// A version path starting with '#' skips the registry read, so Version keeps its
				// prior value; VersionRegistryPath must not be null here, as this check sits
				// outside the try.
				if (!VersionRegistryPath.StartsWith("#"))
				{
					this.Version = this.GetRegistryValue(VersionRegistryPath, VersionRegValue);
				}

				// Being installed also needs a non-empty version string.
				Installed = Version != null && Version != "";
			}
		}

    /// <summary>
    /// Returns the SpecialFolder.ProgramFiles folder, against which the '@' form of
    /// PathRegistryPath is resolved.
    /// </summary>
    private static String ProgramFilesx86() 
    {
            return Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
    }

    /// <summary>
    /// Auto update is switched off for this product type whatever the URL fields hold.
    /// </summary>
    public override bool InitializeAutoUpdate()
    {
            return false;
    }

    /// <summary>
    /// Picks the full or regular download URL and rewrites it for the location; Release and any
    /// other location return it unchanged, and Dev returns null when the decrypted key fails the
    /// check.
    /// </summary>
    public override string GetUpdateDownloadURL(bool fullUpdate, AutoUpdateLocationEnum location, string customBetaLocation = null)
    {
        String downloadURL = null;

        if (fullUpdate)
        {
            downloadURL = fullUpdaterURL;
        }
        else
        {
            downloadURL = updateURL;
        }

        switch (location)
        {
            case AutoUpdateLocationEnum.Beta:
                if (String.IsNullOrEmpty(customBetaLocation))
                {
                    downloadURL = downloadURL.Replace("/release/", "/dev/");
                }
                else
                {
                    // The custom value is inserted right after '/Updates/' with no separator
                    // added, e.g. 'QA/' turns '/Updates/App.exe' into '/Updates/QA/App.exe'.
                    downloadURL = downloadURL.Replace("/release/", "/dev/").Replace("/Updates/", "/Updates/" + customBetaLocation);
                }
                break;
            case AutoUpdateLocationEnum.Dev:
                // For Dev, customBetaLocation carries an encrypted key rather than a folder name,
                // so it is decrypted before checking.
                string keyString = InstallationProductInfo.Decrypt(customBetaLocation);

                // Together these prefix checks require the key to begin with 'Updates' and to
                // contain ':'; short keys stop at the first failed StartsWith before any Substring
                // can run past the end.
                if (!keyString.StartsWith("Up") || !keyString.Substring(2).StartsWith("da") || !keyString.Substring(4).StartsWith("te") || !keyString.Substring(6).StartsWith("s") || keyString.IndexOf(":") < 0)
                {
                    return null;
                }
                else
                {
                    // Example with key 'UpdatesQA:_rc': '…/software/release/Updates/App.exe'
                    // becomes '…/devsoftware/dev/UpdatesQA/App_rc.exe', the part before ':' naming
                    // the folder and the part after it suffixing the file name.
                    downloadURL = downloadURL.Replace("software", "devsoftware").Replace("/release/", "/dev/").Replace("/Updates/", "/" + keyString.Substring(0, keyString.IndexOf(":")) + "/").Replace(".exe", keyString.Substring(keyString.IndexOf(":") + 1) + ".exe").Replace(".txt", keyString.Substring(keyString.IndexOf(":") + 1) + ".txt");
                    // Moves the suffix before '_version', e.g. 'App_version.txt' first becomes
                    // 'App_version_rc.txt' and then 'App_rc_version.txt'.
                    if (downloadURL.Contains("_version") && downloadURL.Contains(".txt"))
                    {
                        downloadURL = downloadURL.Replace("_version", "").Replace(".txt", "_version.txt");
                    }
                }
                break;
            default:
                break;
        }

        return downloadURL;
    }

    /// <summary>
    /// Same selection and rewriting as GetUpdateDownloadURL, applied to the version-file URLs.
    /// </summary>
    public override string GetUpdateVersionURL(bool fullUpdate, AutoUpdateLocationEnum location, string customBetaLocation = null)
    {
        String versionURL = null;

        if (fullUpdate)
        {
            versionURL = fullUpdaterVersionURL;
        }
        else
        {
            versionURL = updateVersionURL;
        }

        switch (location)
        {
            case AutoUpdateLocationEnum.Beta:
                if (String.IsNullOrEmpty(customBetaLocation))
                {
                    versionURL = versionURL.Replace("/release/", "/dev/");
                }
                else
                {
                    versionURL = versionURL.Replace("/release/", "/dev/").Replace("/Updates/", "/Updates/" + customBetaLocation);
                }
                break;
            case AutoUpdateLocationEnum.Dev:
                string keyString = InstallationProductInfo.Decrypt(customBetaLocation);

                if (!keyString.StartsWith("Up") || !keyString.Substring(2).StartsWith("da") || !keyString.Substring(4).StartsWith("te") || !keyString.Substring(6).StartsWith("s") || keyString.IndexOf(":") < 0)
                {
                    return null;
                }
                else
                {
                    versionURL = versionURL.Replace("software", "devsoftware").Replace("/release/", "/dev/").Replace("/Updates/", "/" + keyString.Substring(0, keyString.IndexOf(":")) + "/").Replace(".exe", keyString.Substring(keyString.IndexOf(":") + 1) + ".exe").Replace(".txt", keyString.Substring(keyString.IndexOf(":") + 1) + ".txt"); 
                    if (versionURL.Contains("_version") && versionURL.Contains(".txt"))
                    {
                        versionURL =versionURL.Replace("_version", "").Replace(".txt", "_version.txt");
                    }
                }
                break;
            default:
                break;
        }

        return versionURL;
    }

    /// <summary>
    /// Same location rewriting applied to infoURL, which has no separate full-update variant.
    /// </summary>
    public override string GetUpdateInformationURL(AutoUpdateLocationEnum location, string customBetaLocation = null)
    {
        String infoDownloadURL = infoURL;

        switch (location)
        {
            case AutoUpdateLocationEnum.Beta:
                if (String.IsNullOrEmpty(customBetaLocation))
                {
                    infoDownloadURL = infoDownloadURL.Replace("/release/", "/dev/");
                }
                else
                {
                    infoDownloadURL = infoDownloadURL.Replace("/release/", "/dev/").Replace("/Updates/", "/Updates/" + customBetaLocation);
                }
                break;
            case AutoUpdateLocationEnum.Dev:
                string keyString = InstallationProductInfo.Decrypt(customBetaLocation);

                if (!keyString.StartsWith("Up") || !keyString.Substring(2).StartsWith("da") || !keyString.Substring(4).StartsWith("te") || !keyString.Substring(6).StartsWith("s") || keyString.IndexOf(":") < 0)
                {
                    return null;
                }
                else
                {
                    infoDownloadURL = infoDownloadURL.Replace("software", "devsoftware").Replace("/release/", "/dev/").Replace("/Updates/", "/" + keyString.Substring(0, keyString.IndexOf(":")) + "/").Replace(".exe", keyString.Substring(keyString.IndexOf(":") + 1) + ".exe").Replace(".txt", keyString.Substring(keyString.IndexOf(":") + 1) + ".txt");
                    if (infoDownloadURL.Contains("_version") && infoDownloadURL.Contains(".txt"))
                    {
                        infoDownloadURL = infoDownloadURL.Replace("_version", "").Replace(".txt", "_version.txt");
                    }
                }
                break;
            default:
                break;
        }
        return infoDownloadURL;
    }
        #endregion
    }
}
