using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace SimMan
{
    public class Win32
    {
        /// <summary>
        /// The data of a WM_COPYDATA message.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public class COPYDATACLASS
        {
            public nint dwData;
            public int cbData;
            public IntPtr lpData;
        }

        /// <summary>
        /// Starts an editor program; null, after telling the user, when it cannot be started.
        /// </summary>
        public static Process startEditor(string program, string arguments)
        {
            try
            {
                return Process.Start(new ProcessStartInfo(program, arguments) { UseShellExecute = false });
            }
            catch (Win32Exception e)
            {
                MessageBox.Show(Params.resTranslate("EditorNotStarted") + Environment.NewLine + program + Environment.NewLine + e.Message, ScenEdit.windowTitle);
                return null;
            }
        }

        /// <summary>
        /// Has the handler editor convert a handler of the generic handlers folder, waits for it
        /// and gives its exit code; -1 when it cannot be started.
        /// </summary>
        public static int startHandlerAndWaitForConversion(string handlerFile, bool showEditor, bool batchMode, bool autoConvert, double patientWeightKg)
        {
            string arguments = "\"" + Params.UserBase + Params.GENERIC_HANDLERS_DIR + handlerFile + "\" -convert" + (showEditor ? "" : " -hidden")
                + (batchMode ? " -batch" : "") + (autoConvert ? " -auto" : "") + (double.IsNaN(patientWeightKg) ? "" : " -weight " + patientWeightKg);
            using (Process editor = startEditor(Params.HandlerEditor, arguments))
            {
                if (editor == null)
                {
                    return -1;
                }
                editor.WaitForExit();
                return editor.ExitCode;
            }
        }
    }
}
