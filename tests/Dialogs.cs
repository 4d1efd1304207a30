using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Tests
{
    /// <summary>
    /// Answers the modal dialogs that the code under test opens, as a user would.
    /// </summary>
    static class Dialogs
    {
        /// <summary>
        /// Runs the action and hands each dialog it opens to the handler until the handler takes
        /// one.
        /// </summary>
        public static void Handle(Action action, Func<Form, bool> handle)
        {
            List<Form> before = Application.OpenForms.Cast<Form>().ToList();
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                timer.Stop();
                foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => !before.Contains(f) && f.Visible).ToList())
                {
                    if (handle(dialog))
                        return;
                }
                timer.Start();
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Dispose();
            }
        }

        /// <summary>
        /// Types the file name into a file dialog and presses its button.
        /// </summary>
        public static void ChooseFile(Action action, string fileName, string button)
        {
            Handle(action, dialog =>
            {
                List<Control> controls = Descendants(dialog).ToList();
                ComboBox name = controls.OfType<ComboBox>().FirstOrDefault(c => c.DropDownStyle != ComboBoxStyle.DropDownList);
                Button press = controls.OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == button);
                if (name == null || press == null)
                    return false;
                name.Text = fileName;
                press.PerformClick();
                return true;
            });
        }

        /// <summary>
        /// The title and text of the Scenario Builder's text window that the action opens, which
        /// is then closed, its choice ticked when asked.
        /// </summary>
        public static string[] ReadText(Action action, bool tickChoice = false)
        {
            string[] shown = null;
            Handle(action, dialog =>
            {
                if (!(dialog is SimMan.TextWindow))
                    return false;
                shown = new[] { dialog.Text, Descendants(dialog).OfType<TextBox>().Single().Text };
                Descendants(dialog).OfType<CheckBox>().Single().Checked = tickChoice;
                dialog.Close();
                return true;
            });
            return shown;
        }

        public static IEnumerable<Control> Descendants(Control control)
        {
            return control.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Descendants(c)));
        }
    }
}
