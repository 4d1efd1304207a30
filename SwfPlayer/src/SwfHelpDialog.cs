/*
 * Builds the help window for one help id. The id's name, with its first four characters dropped
 * and spaces put between words, becomes both the window title and the page the player shows.
 * Whether the animation file exists is checked only once, while the dialog is built; the player
 * and a message label both fill the window, and only one of them stays visible.
 */
using System;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using FlashPlayer;

namespace SwfPlayer
{
    /// <summary>
    /// Shows one help page, playing its animation. A missing animation file is told to the user in
    /// the dialog.
    /// </summary>
    public class SwfHelpDialog : Form
    {
        private readonly FlashPlayerControl player = new FlashPlayerControl();
        private readonly Label messageLabel = new Label();

        public SwfHelpDialog(string swfFile, HelpDialogId id)
        {
            // HelpScenarioEditor is titled "Scenario Editor".
            string page = Regex.Replace(id.ToString().Substring("Help".Length), "(?<=[a-z])(?=[A-Z])", " ");
            // Substring drops four characters without checking that the name starts with Help, and
            // a name shorter than four characters throws; runs of capitals get no spaces.
            Text = "Help - " + page;
            ClientSize = new Size(800, 600);
            StartPosition = FormStartPosition.CenterScreen;

            player.Dock = DockStyle.Fill;
            messageLabel.Dock = DockStyle.Fill;
            messageLabel.TextAlign = ContentAlignment.MiddleCenter;
            Controls.Add(player);
            Controls.Add(messageLabel);

            if (File.Exists(swfFile))
            {
                messageLabel.Visible = false;
                // The player gets an absolute path because swfFile may be relative to the current
                // directory.
                player.Movie = Path.GetFullPath(swfFile);
                player.Page = page;
                player.Play();
            }
            else
            {
                player.Visible = false;
                messageLabel.Text = "The help animation '" + swfFile + "' was not found.";
            }
        }
    }
}
