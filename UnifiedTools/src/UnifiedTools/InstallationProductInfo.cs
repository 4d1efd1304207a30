using System;
using System.Collections.Generic;
using System.Drawing;
using Microsoft.Win32;

namespace UnifiedTools
{
    /// <summary>
    /// An installed product: where and in which version it is installed, and where its updates
    /// are found for each update channel.
    /// </summary>
    public abstract class InstallationProductInfo
    {
        public string ProductName { get; set; }

        public Icon Icon { get; set; }

        /// <summary>
        /// The full registry path of the product, such as HKEY_CURRENT_USER\Software\Vendor\App.
        /// </summary>
        public string MainRegistryPath { get; set; }

        public string InstallPath { get; set; }

        public bool Installed { get; set; }

        public string Version { get; set; }

        public List<InstallationManager.InstallationEnum> SubInstallers { get; set; }

        /// <summary>
        /// Reads a value of a full registry path, such as HKEY_CURRENT_USER\Software\Vendor\App;
        /// null when the key or the value is missing.
        /// </summary>
        public string GetRegistryValue(string keyPath, string valueName)
        {
            object value = Registry.GetValue(keyPath, valueName, null);
            return value == null ? null : value.ToString();
        }

        /// <summary>
        /// Would turn the hidden key of the Dev update channel into text. No decoder is shipped,
        /// so no key comes back and the Dev channel stays closed.
        /// </summary>
        public static string Decrypt(string encrypted)
        {
            return "";
        }

        /// <summary>
        /// Tells if the auto update feature is enabled for this product.
        /// </summary>
        /// <returns>If <c>false</c> no auto updates are searched for.</returns>
        /// <remarks>The default implementation returns <c>false</c> only.</remarks>
        public virtual bool InitializeAutoUpdate()
        {
            return false;
        }

        public abstract string GetUpdateDownloadURL(bool fullUpdate, AutoUpdateLocationEnum location, string customBetaLocation = null);

        public abstract string GetUpdateVersionURL(bool fullUpdate, AutoUpdateLocationEnum location, string customBetaLocation = null);

        public abstract string GetUpdateInformationURL(AutoUpdateLocationEnum location, string customBetaLocation = null);

        /// <summary>
        /// Installs a downloaded update file; returns <c>true</c> when it replaces the default
        /// installation, which this default does not.
        /// </summary>
        public virtual bool InstallDownloadedFile(string targetFile, out bool success, out string error)
        {
            success = false;
            error = null;
            return false;
        }

        /// <summary>
        /// Tells if the update is downloaded apart from the installation.
        /// </summary>
        public virtual bool IsDownloadSeparate()
        {
            return false;
        }
    }
}
