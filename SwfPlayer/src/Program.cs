/*
 * Opens a Windows Forms window that shows a help .swf file. Main needs two arguments, the file
 * path and a dialog identifier, and prints a message and exits if either is missing. The
 * identifier is mapped to a HelpDialogId, and an SwfHelpDialog is run with the path and that id.
 */
using System;
using System.Windows.Forms;

namespace SwfPlayer
{
    static class Program
    {
        /// <summary>
        /// Der Haupteinstiegspunkt für die Anwendung.
        /// </summary>
        [STAThread]
        static void Main(String[] args)
        {
            if (args.Length == 0)
            {
                Console.WriteLine("Please enter the path to the .swf file");
                return;
            }

            // Only one argument was given here; any arguments beyond the second are ignored.
            if (args.Length < 2)
            {
                Console.WriteLine("Please specify SimMom or SimJunior id");
                return;
            }

            // These two calls must come before the form is created, because the text rendering
            // default cannot be changed once a window exists.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            HelpDialogId ident = DetermineID(args[1]);
            SwfHelpDialog form = new SwfHelpDialog(args[0], ident);
            Application.Run(form);
        }

        private static HelpDialogId DetermineID(String unsafeId)
        {
            // Upper-casing with the invariant culture makes matching case-insensitive, so "trend"
            // becomes "TREND" and yields HelpTrendEditor.
            switch (unsafeId.ToUpperInvariant())
            {
                case "SCENARIOEDITOR":
                case "SCENARIO EDITOR":
                case "SCENEDIT":
                case "SCENARIO":
                    {
                        return HelpDialogId.HelpScenarioEditor;
                    }

                case "HANDLEREDITOR":
                case "HANDLER EDITOR":
                case "HANDEDIT":
                case "HANDLEREDIT":
                case "HANDLER":
                    {
                        return HelpDialogId.HelpHandlerEditor;
                    }

                case "TRENDEDITOR":
                case "TREND EDITOR":
                case "TRENDEDIT":
                case "TREND":
                    {
                        return HelpDialogId.HelpTrendEditor;
                    }

                // Any unknown identifier, such as "XYZ", falls back to the scenario editor help.
                default:
                    {
                        return HelpDialogId.HelpScenarioEditor;
                    }
            }
        }
    }

    /// <summary>
    /// Values are numbered from 0 in declaration order, so HelpScenarioEditor is 5 and
    /// HelpTrendEditor is 7.
    /// </summary>
    public enum HelpDialogId
    {
        /** Hilfe für den Schuler-Modus. */
        HelpAutoMode = 0,

        /** Online-Hilfe für den Lehrer-Modus. */
        HelpInstructorMode,

        /**Online-Hilfe für den Offline-Modus.*/
        HelpOffline,

        /** Hilfe für training monitor client mode. */
        HelpMonitorClient,

        /** Hilfe für den Setup-/WLAN-Modus. */
        HelpWlanSetup,

        /**Online-Hilfe DEVELOPER-Modus. */
        HelpScenarioEditor,

        /**Online-Hilfe DEVELOPER-Modus. */
        HelpHandlerEditor,

        /**Online-Hilfe DEVELOPER-Modus. */
        HelpTrendEditor,
    }
}
