/*
 * Checks that SimManSetup reads its unit choices and per-profile settings from two keys under the
 * current user's registry hive. The constructor requires both keys to be absent, so the tests see
 * the defaults. Dispose removes the keys along with any parent keys left empty. Being in the
 * shared collection keeps these registry writes from overlapping other tests in it.
 */
using System;
using Microsoft.Win32;
using SimMan;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Writes the Scenario Builder's settings where SimManSetup reads them, and removes them again.
    /// </summary>
    [Collection("ScenarioBuilder")]
    public class SimManSetupTests : IDisposable
    {
        private const string Setup = @"Software\Zalrevel Medical\SimMan\GUI\setup";
        private const string Profiles = @"Software\Zalrevel Medical\SimMan\Profiles";

        public SimManSetupTests()
        {
            // A key left over from an installation or an earlier run fails the test here, instead
            // of silently changing the defaults being checked.
            Assert.Null(Registry.CurrentUser.OpenSubKey(Setup));
            Assert.Null(Registry.CurrentUser.OpenSubKey(Profiles));
        }

        public void Dispose()
        {
            // With false, a missing key is not an error, so Dispose also works after tests that
            // never wrote that key.
            Registry.CurrentUser.DeleteSubKeyTree(Setup, false);
            Registry.CurrentUser.DeleteSubKeyTree(Profiles, false);
            // Parents are tried from the deepest up, and each is deleted only when it has no
            // subkeys and no values, so keys still used on the machine are kept.
            foreach (string parent in new[] { @"Software\Zalrevel Medical\SimMan\GUI", @"Software\Zalrevel Medical\SimMan", @"Software\Zalrevel Medical" })
            {
                using (RegistryKey key = Registry.CurrentUser.OpenSubKey(parent))
                    if (key == null || key.SubKeyCount > 0 || key.ValueCount > 0)
                        continue;
                Registry.CurrentUser.DeleteSubKey(parent);
            }
        }

        private static void SetSetup(string name, string value)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(Setup))
                key.SetValue(name, value);
        }

        [Fact]
        public void UnitsHaveDefaultsUntilTheyAreSet()
        {
            // With nothing stored, both units default to mmHg and temperatures default to
            // Fahrenheit.
            Assert.Equal("mmHg", SimManSetup.getICPUnit());
            Assert.Equal("mmHg", SimManSetup.getCO2Unit());
            Assert.True(SimManSetup.getTempInFahrenheit(true));

            // CO2InkPa alone switches the unit to kPa.
            SetSetup("CO2InkPa", "True");
            Assert.Equal("kPa", SimManSetup.getCO2Unit());
            // Once CO2Unit is stored it takes precedence over CO2InkPa, giving %.
            SetSetup("CO2Unit", "%");
            SetSetup("ICPUnit", "cmH2O");
            SetSetup("TempInFahrenheit", "False");
            Assert.Equal("%", SimManSetup.getCO2Unit());
            Assert.Equal("cmH2O", SimManSetup.getICPUnit());
            Assert.False(SimManSetup.getTempInFahrenheit(true));
        }

        [Fact]
        public void CommentScaleIsStoredForTheCurrentProfileOnly()
        {
            // With no current profile, the setter is expected to leave the profiles key present
            // but without any profile under it.
            Assert.Null(SimManSetup.getCurrentProfile());
            SimManSetup.setCommentScaleForCurrentProfile("2");
            using (RegistryKey profiles = Registry.CurrentUser.OpenSubKey(Profiles))
                Assert.Empty(profiles.GetSubKeyNames());

            SetSetup("CurrentProfile", "Training");
            Assert.Equal("Training", SimManSetup.getCurrentProfile());
            SimManSetup.setCommentScaleForCurrentProfile("1.5");
            Assert.Equal("1.5", SimManSetup.getCommentScaleForCurrentProfile());
            // The scale is stored as commentScale under the profile's own subkey.
            using (RegistryKey profile = Registry.CurrentUser.OpenSubKey(Profiles + @"\Training"))
                Assert.Equal("1.5", profile.GetValue("commentScale"));
        }
    }
}
