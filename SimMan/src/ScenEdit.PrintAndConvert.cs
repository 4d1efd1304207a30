/*
 * Holds the scenario window's printing, page setup and print-scale menu handlers, which share one
 * PrintDocument, so page settings carry into the preview. It also converts old handlers and
 * scenarios and starts the external editors. Scenario conversion runs a second, conversion-only
 * ScenEdit over each picked file. It briefly changes the global Params.newUserConvention, then
 * restores it and this window's file_changed.
 */
using System;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace SimMan
{
    /// <summary>
    /// Printing the scenario, converting old handlers and scenarios to the new user convention,
    /// and starting the other editors.
    /// </summary>
    public partial class ScenEdit
    {
        private readonly PrintDocument printDocument = new PrintDocument();

        // The printing scale that the Settings menu's radio items choose: 50, 100, 150 or 200 %.
        private float printScale = 1;

        private void OnMenuPrint(object sender, EventArgs e)
        {
            printDocument.DocumentName = scenarioNameLabel.Text;
            printPreviewDialog.Document = printDocument;
            try
            {
                printPreviewDialog.ShowDialog(this);
            }
            catch (InvalidPrinterException ex)
            {
                MessageBox.Show(this, ex.Message, windowTitle);
            }
        }

        /// <summary>
        /// Draws the scenario's frames, at their places on the canvas, at the printing scale.
        /// </summary>
        private void OnPrintPage(object sender, PrintPageEventArgs e)
        {
            // Transforms prepend, so frame coordinates are scaled first and then offset by the
            // margin. At scale 1.5, a frame at X 100 lands 150 right of the left margin.
            e.Graphics.TranslateTransform(e.MarginBounds.Left, e.MarginBounds.Top);
            e.Graphics.ScaleTransform(printScale, printScale);
            // In reverse order, the first frame in frames is painted last, over any frames it
            // overlaps.
            foreach (FrameIconComponent frame in frames.Reverse())
            {
                // ToData removes the canvas's scroll offset, so the printout is the same however
                // the canvas is scrolled.
                FrameData place = frame.ToData();
                // Without restoring, each frame's translation would add onto the next frame's.
                GraphicsState state = e.Graphics.Save();
                e.Graphics.TranslateTransform(place.X, place.Y);
                frame.Draw(e.Graphics);
                e.Graphics.Restore(state);
            }
            // Everything is printed on a single page.
            e.HasMorePages = false;
        }

        private void OnMenuScaleChosen(object sender, EventArgs e)
        {
            var chosen = (MenuItem)sender;
            foreach (MenuItem item in printingScaleMenuItem.MenuItems)
            {
                item.Checked = item == chosen;
            }
            // Relies on the menu items' order. An index of 0, 1, 2 or 3 gives a scale of 0.5, 1,
            // 1.5 or 2, so the third item gives 1.5.
            printScale = (chosen.Index + 1) * 0.5f;
        }

        private void OnMenuPageSettings(object sender, EventArgs e)
        {
            using (var dialog = new PageSetupDialog { Document = printDocument })
            {
                try
                {
                    dialog.ShowDialog(this);
                }
                catch (InvalidPrinterException ex)
                {
                    MessageBox.Show(this, ex.Message, windowTitle);
                }
            }
        }

        /// <summary>
        /// Copies the old handlers the user picks under the generic handlers folder and has the
        /// handler editor convert them.
        /// </summary>
        private void OnMenuConvertOld(object sender, EventArgs e)
        {
            string handlers = Params.UserBase + Params.HANDLER_DIR;
            Directory.CreateDirectory(handlers);
            using (var dialog = new OpenFileDialog { InitialDirectory = handlers, Filter = Params.resTranslate("OldHandlerFilter"), Multiselect = true })
            {
                if (dialog.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                string results = string.Join(Environment.NewLine, dialog.FileNames.Select(file =>
                {
                    string folder = Path.GetDirectoryName(file) + Path.DirectorySeparatorChar;
                    // A file in a subfolder of the handlers folder passes that subfolder, ending
                    // with a separator. A file outside the handlers folder passes an empty string.
                    int result = copyOldHandler(file, folder.StartsWith(handlers) ? folder.Substring(handlers.Length) : "");
                    // copyOldHandler answers 0 for converted and 2 for already converted. Any
                    // other answer is shown as its number.
                    return Path.GetFileName(file) + ": " + (result == 0 ? Params.resTranslate("Converted")
                        : result == 2 ? Params.resTranslate("AlreadyConverted") : Params.resTranslate("EditorAnswered") + " " + result);
                }));
                using (var window = new TextWindow(Params.resTranslate("ConvertOldTitle"), results))
                    window.ShowDialog(this);
            }
        }

        /// <summary>
        /// Converts the scenario files the user picks from the old user convention to the new one
        /// and saves them, without a log window.
        /// </summary>
        private void OnMenuConvertToFrom(object sender, EventArgs e)
        {
            using (var dialog = new OpenFileDialog { InitialDirectory = scenarioDirectory(), Filter = Params.resTranslate("ScenarioFilter"), Multiselect = true })
            {
                if (dialog.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                // Saved here and restored at the end, so the batch leaves this window's convention
                // and changed flag as they were.
                bool convention = Params.newUserConvention, changed = file_changed;
                using (var converter = new ScenEdit { OnlyDoConversion = true })
                {
                    foreach (string file in dialog.FileNames)
                    {
                        converter.openScenario(file);
                        // The test reads the global flag after openScenario, so the state the
                        // opening leaves decides whether the file is converted.
                        if (!Params.newUserConvention)
                        {
                            converter.convertFromOldToNewConvention();
                            // The flag is set to the new convention before saveScenario writes the
                            // converted scenario to the same file.
                            Params.newUserConvention = true;
                            saveScenario(file, converter.currentScenario());
                        }
                    }
                }
                Params.newUserConvention = convention;
                file_changed = changed;
            }
        }

        private void OnMenuEditEventMenus(object sender, EventArgs e)
        {
            // startEditor may return null. Otherwise its result is disposed at once.
            Win32.startEditor(Params.EventMenusEditor, "")?.Dispose();
        }

        private void menuItemStartTrendEdit_Click(object sender, EventArgs e)
        {
            Win32.startEditor(Params.TrendEditor, "")?.Dispose();
        }

        /// <summary>
        /// Without an earlier converter, a new one shows the NothingConverted text. Passing false
        /// shows the log even after the user chose no warnings.
        /// </summary>
        private void showLatestConverterLog_Click(object sender, EventArgs e)
        {
            (OldToNewUserConventionConverter.latest ?? new OldToNewUserConventionConverter(this)).DisplayLog(false);
        }

        /// <summary>
        /// Offers to show the converter's log again once the user chose not to see it.
        /// </summary>
        internal void updateShowWarningsMenuItem()
        {
            // Visible exactly while the no-warnings choice holds.
            menuItemShowWarnings.Visible = extraUtil.noWarnings;
        }
    }
}
