/*
 * Checks three parts of the shared tools library: the views and levels of the log filter manager,
 * how an updater-based product info finds its install path and version in the registry, and a
 * product info that always reports itself as not installed. The updater tests write Path and
 * Version values under a current-user key of their own and use a temporary folder, and Dispose
 * removes both.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Microsoft.Win32;
using UnifiedTools;
using Xunit;

namespace Tests
{
    public class LogFilterManagerTests
    {
        [Fact]
        public void BasicViewIsSelectedFirstAndShowsOnlyItsFourTypesAboveLevelZero()
        {
            // The detailed-view test puts SelectedFilter back in finally, because this test
            // expects the basic view to be the one selected.
            LogFilterManager filters = LogFilterManager.Get();
            Assert.Equal("LogFilter_BasicView", filters.SelectedFilter);

            // Each type has its own highest shown level: Comment up to 5, DrugEvent at least to 3,
            // and FinalUdvValues only at 0.
            Assert.True(filters.IsLogItemShown("Comment", 5));
            Assert.False(filters.IsLogItemShown("Comment", 6));
            Assert.True(filters.IsLogItemShown("DrugEvent", 3));
            Assert.True(filters.IsLogItemShown("FinalUdvValues", 0));
            Assert.False(filters.IsLogItemShown("FinalUdvValues", 1));
        }

        [Fact]
        public void DetailedViewAndNoSelectionSetTheLevelForEveryType()
        {
            LogFilterManager filters = LogFilterManager.Get();
            string selected = filters.SelectedFilter;
            try
            {
                // The detailed view shows FastForwardStop at 5 but still hides Comment at 6.
                filters.SelectedFilter = "LogFilter_DetailedView";
                Assert.True(filters.IsLogItemShown("FastForwardStop", 5));
                Assert.False(filters.IsLogItemShown("Comment", 6));

                // With no selection every type gets level 1, so ParameterValues at level 2 is
                // hidden.
                filters.SelectedFilter = null;
                Assert.Equal(1, filters.GetFilterLevel("Comment"));
                Assert.False(filters.IsLogItemShown("ParameterValues", 2));
            }
            finally
            {
                filters.SelectedFilter = selected;
            }
        }

        [Fact]
        public void UnknownTypeIsRefused()
        {
            // A type that no filter knows throws KeyNotFoundException rather than answering false.
            Assert.Throws<KeyNotFoundException>(() => LogFilterManager.Get().IsLogItemShown("NoSuchType", 0));
        }
    }

    public class UpdaterBasedInstallationProductInfoTests : IDisposable
    {
        private const string KeyPath = @"Software\UnifiedToolsTests";
        private const string FullKeyPath = @"HKEY_CURRENT_USER\" + KeyPath;
        /// <summary>
        /// A new folder for each test instance, created in the field initializer so it exists
        /// before the test body runs.
        /// </summary>
        private readonly string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;

        public void Dispose()
        {
            Registry.CurrentUser.DeleteSubKeyTree(KeyPath, false);
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// Writes only the values that are not null, then builds a product that reads both version
        /// and path from that key. versionPath lets a test give another version location.
        /// </summary>
        private UpdaterBasedInstallationProductInfo Find(object path, object version, string versionPath = FullKeyPath)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(KeyPath))
            {
                if (path != null) key.SetValue("Path", path);
                if (version != null) key.SetValue("Version", version);
            }
            return new UpdaterBasedInstallationProductInfo("Tool", FullKeyPath, versionPath, "Version", FullKeyPath, "Path");
        }

        [Fact]
        public void ProductWithPathAndVersionIsInstalled()
        {
            var product = Find(folder, "2.1.0");

            Assert.True(product.Installed);
            Assert.Equal(folder, product.InstallPath);
            Assert.Equal("2.1.0", product.Version);
            Assert.Empty(product.SubInstallers);
        }

        [Fact]
        public void QuotedPathLosesItsQuotesAndFilePathGivesItsFolder()
        {
            string file = Path.Combine(folder, "tool.exe");
            File.WriteAllText(file, "");

            // A path wrapped in quotes and a path to an existing file both resolve to the
            // containing folder.
            Assert.Equal(folder, Find("\"" + folder + "\"", "1").InstallPath);
            Assert.Equal(folder, Find(file, "1").InstallPath);
        }

        [Fact]
        public void AtPathIsTakenUnderProgramFiles()
        {
            // A path starting with @ is taken under Program Files; since that folder does not
            // exist, the product is not installed.
            var product = new UpdaterBasedInstallationProductInfo("Tool", FullKeyPath, FullKeyPath, "Version", "@Vendor" + Path.DirectorySeparatorChar + "NoSuchApp", null);

            Assert.Equal(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles), "Vendor" + Path.DirectorySeparatorChar + "NoSuchApp"), product.InstallPath);
            Assert.False(product.Installed);
        }

        [Fact]
        public void ProductWithoutVersionOrPathIsNotInstalled()
        {
            // Each case lacks one part: no version value, a version location of #3.0, a path that
            // does not exist, or a path value name the key lacks.
            Assert.False(Find(folder, null).Installed);
            Assert.False(Find(folder, "3.0", "#3.0").Installed);
            Assert.False(Find(Path.Combine(folder, "missing", "app"), "3.0").Installed);
            Assert.False(new UpdaterBasedInstallationProductInfo("Tool", FullKeyPath, FullKeyPath, "Version", FullKeyPath, "NoSuchValue").Installed);
        }
    }

    public class SonoSimInstallationProductInfoTests
    {
        [Fact]
        public void ProductIsNeverInstalledAndAnswersItsFallbacks()
        {
            // Every answer is a fixed fallback, whatever the machine has installed.
            var product = new SonoSimInstallationProductInfo();

            Assert.False(product.Installed);
            Assert.Equal("SonoSim", product.ProductName);
            Assert.False(product.InitializeAutoUpdate());
            // With the first argument true both URLs are null; with false the download URL is a
            // fixed value and the version URL is empty.
            Assert.Null(product.GetUpdateDownloadURL(true, AutoUpdateLocationEnum.Release));
            Assert.Null(product.GetUpdateVersionURL(true, AutoUpdateLocationEnum.Release));
            Assert.Equal("http://upgrade.sonosim.com/Software/", product.GetUpdateDownloadURL(false, AutoUpdateLocationEnum.Release));
            Assert.Equal("", product.GetUpdateVersionURL(false, AutoUpdateLocationEnum.Beta));
            Assert.Null(product.GetUpdateInformationURL(AutoUpdateLocationEnum.Release));
            Assert.False(product.IsDownloadSeparate());
            Assert.Equal(0, product.GetUpdateSize());
            Assert.Null(product.GetCaseLegendsURL());

            // The call returns true while reporting that the install did not succeed.
            Assert.True(product.InstallDownloadedFile("update.exe", out bool success, out string error));
            Assert.False(success);
        }
    }
}
