/*
 * A dialog with a read-only, scrollable text box that fills the window above an optional checkbox
 * and an OK button; the caller reads the checkbox state through Chosen after the dialog closes.
 */
using System.Drawing;
using System.Windows.Forms;

namespace SimMan
{
    /// <summary>
    /// Shows a text the user can read and copy, optionally with one choice to tick.
    /// </summary>
    public class TextWindow : Form
    {
        private readonly CheckBox choice = new CheckBox { Dock = DockStyle.Bottom, Visible = false };

        public TextWindow(string title, string text, string choiceText = null)
        {
            Text = title;
            ClientSize = new Size(480, 320);
            StartPosition = FormStartPosition.CenterParent;
            var textBox = new TextBox { Dock = DockStyle.Fill, Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, Text = text };
            var ok = new Button { Dock = DockStyle.Bottom, Text = "OK", DialogResult = DialogResult.OK };
            choice.Text = choiceText;
            // Only null hides the checkbox; an empty string still shows a box with no label.
            choice.Visible = choiceText != null;
            // Docked controls are laid out from the last added to the first, so OK takes the
            // bottom edge, the checkbox sits above it, and the text box, added first, fills the
            // rest.
            Controls.Add(textBox);
            Controls.Add(choice);
            Controls.Add(ok);
            AcceptButton = ok;
        }

        public bool Chosen
        {
            get { return choice.Checked; }
        }
    }
}
