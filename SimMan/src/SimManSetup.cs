using System;
using Microsoft.Win32;

namespace SimMan
{
   public class SimManSetup
   {
       /// <summary>
       /// 
       /// class that handles all local settings for the simman GUI
       /// 
       /// </summary>

       // the registry key storing the settings

        private static RegistryKey currentUserKey = Registry.CurrentUser;
        private const string REG_KEY_SETUP = @"Software\Zalrevel Medical\SimMan\GUI\setup";
        private const string REG_KEY_PROFILES = @"Software\Zalrevel Medical\SimMan\Profiles";

        private const string REG_KEY_ALL_USERS_SETTINGS = @"Software\Zalrevel Medical\SimMan";

        // gets the current unit used for the Intra Cranial Pressure (ICP)
        public static string getICPUnit()
        {
            string retval = "mmHg";
            // Every getter falls back to a fixed default when the setup key or its value is
            // missing.
            RegistryKey key = currentUserKey.OpenSubKey(REG_KEY_SETUP);
            if (key != null)
            {
                string tmp_unit = (string)key.GetValue("ICPUnit");
                key.Close();
                if (tmp_unit != null)
                {
                    retval = tmp_unit;
                }
            }
            return retval;
        }
  

                // gets the current Temperature unit
        public static bool getTempInFahrenheit(bool currentTempInFahrenheit)
        {
            bool retval = currentTempInFahrenheit;
            RegistryKey key = currentUserKey.OpenSubKey(REG_KEY_SETUP);
            if (key != null)
            {
                string tmp_unit = (string)key.GetValue("TempInFahrenheit");
                key.Close();
                if (tmp_unit != null)
                {
                    // A stored value that is not "True" or "False" (case-insensitive) makes
                    // Boolean.Parse throw, and this method does not catch it.
                    retval = Boolean.Parse(tmp_unit);
                }
            }
            return retval;
        }

        // gets the current CO2 unit used
        public static string getCO2Unit()
        {
            string retval = "mmHg";
            RegistryKey key = currentUserKey.OpenSubKey(REG_KEY_SETUP);
            if (key != null)
            {
                string tmp_unit = (string)key.GetValue("CO2Unit");
                key.Close();
                if (tmp_unit != null)
                {
                    retval = tmp_unit;
                }
                else
                {
                    // if no value is found ==> check for CO2InkPa
                    if (getCO2InkPa(false))
                        retval = "kPa";
                }
            }
            return retval;
        }

        // gets if the CO2 value is preferred in kPa
        private static bool getCO2InkPa(bool currentCO2InkPa)
        {
            bool retval = currentCO2InkPa;
            RegistryKey key = currentUserKey.OpenSubKey(REG_KEY_SETUP);
            if (key != null)
            {
                string tmp_unit = (string)key.GetValue("CO2InkPa");
                key.Close();
                if (tmp_unit != null)
                {
                    retval = Boolean.Parse(tmp_unit);
                }
            }
            return retval;
        }


        /// <summary>
        /// Returns the name of the current profile, or null when no profile has been set
        /// </summary>
        /// <returns></returns>
        public static string getCurrentProfile()
        {
            string retval = null;
            RegistryKey key;
            try
            {
                key = currentUserKey.OpenSubKey(REG_KEY_SETUP);
                if (key != null)
                {
                    retval = (string)key.GetValue("CurrentProfile");
                    key.Close();
                    Params.dbPriOut( "Current profile set to '"+retval+"'.", (int)Params.DebugPriority.PARSING);
                }

            }
            catch (Exception er)
            {
                // Any registry error is reported to the caller as no profile, the same as an unset
                // value.
                er.ToString();
                return null;
            }
            return retval;
        }

        public static void setCommentScaleForCurrentProfile(string _commentScale)
        {
            RegistryKey key = null, profilekey = null;
            try
            {
                key = currentUserKey.OpenSubKey(REG_KEY_PROFILES, true);
                if (key == null)
                {
                    key = currentUserKey.CreateSubKey(REG_KEY_PROFILES);
                }

                // With no current profile, getCurrentProfile returns null, OpenSubKey throws on
                // it, and the catch below only logs the failure, so nothing is stored.
                profilekey = key.OpenSubKey(getCurrentProfile(), true);
                if (profilekey == null)
                {
                    profilekey = key.CreateSubKey(getCurrentProfile());
                }

                profilekey.SetValue("commentScale", _commentScale);
            }
            catch(Exception ex)
            {
                    // Even though this menas that the scale will be null in the scenario file parsing,
                    // we will not inform the user.
                    // This means that the scale will be the deafult '1' when being parsed by the mentor
                    Params.log(DateTime.Now.ToString() + " (SimManSetup.cs) setCommentScaleForCurrentProfile(string) : Unable to store value in regisrty. Message : ");
                    Params.log("    " + ex.Message);
            }
            finally
            {
                if (key != null)
                    key.Close();
                if (profilekey != null)
                    profilekey.Close();
            }
        }

        public static string getCommentScaleForCurrentProfile()
        {
            string retval = null;
            try
            {
                // With no current profile, the path ends at the Profiles key itself, so a
                // commentScale value stored there would be read.
                RegistryKey key = currentUserKey.OpenSubKey(REG_KEY_PROFILES + @"\" + getCurrentProfile());
                if (key != null)
                {
                    retval = (string)key.GetValue("commentScale");
                    key.Close();
                }

            }
            catch (Exception er)
            {
                er.ToString();
            }
            return retval;
        }
   }
}
