using System;
using System.IO;
using System.Resources;

namespace SimMan
{
    /// <summary>
    /// The Scenario Builder's folders, constants and settings, its log and its texts.
    /// </summary>
    public static class Params
    {
        /// <summary>
        /// The user's base folder, ending with a separator: the SIMMAN_USER_BASE environment
        /// variable, else SimMan in the user's documents.
        /// </summary>
        public static string UserBase = (Environment.GetEnvironmentVariable("SIMMAN_USER_BASE")
            ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "SimMan")).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;

        public static readonly string SCENARIO_DIR = "Scenarios" + Path.DirectorySeparatorChar;
        public static readonly string HANDLER_DIR = "Handlers" + Path.DirectorySeparatorChar;
        public static readonly string GENERIC_HANDLERS_DIR = "GenericHandlers" + Path.DirectorySeparatorChar;
        public const string GENERIC_HANDLER_EXTENSION = ".ghd";
        public static readonly string COMMON_ACTIONS_DIR = "CommonActions" + Path.DirectorySeparatorChar;

        // The editor programs the Scenario Builder starts: each an environment variable, else the
        // program of that name beside the Scenario Builder.
        public static string HandlerEditor = editor("SIMMAN_HANDLER_EDITOR", "HandlerEditor.exe");
        public static string TrendEditor = editor("SIMMAN_TREND_EDITOR", "TrendEditor.exe");
        public static string EventMenusEditor = editor("SIMMAN_EVENT_MENUS_EDITOR", "EventMenusEditor.exe");
        public static string CommonActionEditor = editor("SIMMAN_COMMON_ACTION_EDITOR", "CommonActionEditor.exe");

        public const int WM_COPYDATA = 0x004A;

        /// <summary>
        /// The weight drug doses are converted for.
        /// </summary>
        public const double PATIENT_WEIGHT_KG = 70.0;

        /// <summary>
        /// Whether scenarios are built with the new user convention's tools: the
        /// SIMMAN_USER_CONVENTION environment variable set to "old" chooses the old one.
        /// </summary>
        public static bool newUserConvention = Environment.GetEnvironmentVariable("SIMMAN_USER_CONVENTION") != "old";

        public enum DebugPriority
        {
            ALWAYS,
            INFO,
            PARSING
        }

        /// <summary>
        /// Debug output up to this priority is logged.
        /// </summary>
        public static int DebugLevel = (int)DebugPriority.ALWAYS;

        public static string LogFile = Path.Combine(Path.GetTempPath(), "SimMan.log");

        private static readonly ResourceManager texts = new ResourceManager("SimMan.Strings", typeof(Params).Assembly);

        private static string editor(string variable, string program)
        {
            return Environment.GetEnvironmentVariable(variable) ?? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, program);
        }

        public static void log(string text)
        {
            File.AppendAllText(LogFile, text + Environment.NewLine);
        }

        public static void dbPriOut(string text, int priority)
        {
            if (priority <= DebugLevel)
            {
                log(text);
            }
        }

        /// <summary>
        /// A text of the Scenario Builder's string resources; the key itself when it has none.
        /// </summary>
        public static string resTranslate(string key)
        {
            return texts.GetString(key) ?? key;
        }
    }
}
