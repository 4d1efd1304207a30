/*
 * Asks the log filter manager whether two log items at given levels pass the selected filter, then
 * writes a temporary product key under the current user's registry, reads it back through an
 * installation product info and deletes the key.
 */
using System;
using System.IO;
using Microsoft.Win32;
using UnifiedTools;

namespace Example
{
    static class UnifiedToolsExample
    {
        public static void Run()
        {
            LogFilterManager filters = LogFilterManager.Get();
            Console.WriteLine("UnifiedTools: " + filters.SelectedFilter + " shows a level 3 Comment: " + filters.IsLogItemShown("Comment", 3)
                + ", a level 1 FinalUdvValues: " + filters.IsLogItemShown("FinalUdvValues", 1));

            // A product registered by this example, found through its registry values.
            const string key = @"Software\UnifiedToolsExample";
            using (RegistryKey product = Registry.CurrentUser.CreateSubKey(key))
            {
                // The directory is stored wrapped in double quotes, so the printed InstallPath
                // shows how the product info handles a quoted value.
                product.SetValue("InstallDir", "\"" + Directory.GetCurrentDirectory() + "\"");
                product.SetValue("Version", "4.2.1");
            }
            string path = @"HKEY_CURRENT_USER\" + key;
            // The same key is passed for every lookup, with Version and InstallDir as the value
            // names.
            var info = new UpdaterBasedInstallationProductInfo("Example product", path, path, "Version", path, "InstallDir");
            // A null download URL is printed as none.
            Console.WriteLine("  " + info.ProductName + " installed: " + info.Installed + " in " + info.InstallPath + ", version " + info.Version
                + ", Dev channel URL: " + (info.GetUpdateDownloadURL(false, AutoUpdateLocationEnum.Dev, "key") ?? "none"));
            // Removes the key with its values; this runs only when nothing above has thrown.
            Registry.CurrentUser.DeleteSubKeyTree(key);
        }
    }
}
