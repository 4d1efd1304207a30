/*
 * Keeps a scenario as FrameIconComponent controls on panel2, each built from a FrameData and read
 * back with ToData, so the canvas itself is the live scenario. Every editing handler calls
 * recordUndoStep before it changes anything, which snapshots the whole scenario as a ScenarioFile.
 * Undo and redo swap such snapshots in through showScenario, which rebuilds every frame control.
 * Saving and loading serialize the same ScenarioFile type, and file_changed is set by edits and
 * cleared on save or load, so that offerToSave runs before anything replaces the scenario.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace SimMan
{
    /// <summary>
    /// Building a scenario: its frames with their events and actions, the tools that change them,
    /// undo and redo, and the scenario file.
    /// </summary>
    public partial class ScenEdit
    {
        /// <summary>
        /// Created once and shared by saveScenario and readScenario, so both write and read the
        /// same ScenarioFile shape.
        /// </summary>
        private static readonly XmlSerializer scenarioSerializer = new XmlSerializer(typeof(ScenarioFile));

        // A click on the canvas creates a frame, else it clears the selection.
        private bool creatingFrames;

        /// <summary>
        /// Full path of the open file, or null for a new scenario; the save dialog suggests its
        /// file name.
        /// </summary>
        private string scenarioFile;
        /// <summary>
        /// Whole-scenario snapshots, oldest first; undo restores the last entry, and recordUndoStep
        /// keeps at most maxUndo of them.
        /// </summary>
        private readonly List<ScenarioFile> undoSteps = new List<ScenarioFile>();
        private readonly List<ScenarioFile> redoSteps = new List<ScenarioFile>();
        /// <summary>
        /// Holds FrameData snapshots rather than controls, so a paste still works after the
        /// originals are changed or deleted.
        /// </summary>
        private List<FrameData> copiedFrames = new List<FrameData>();

        private IEnumerable<FrameIconComponent> frames
        {
            // Cast requires panel2 to hold only FrameIconComponent controls; any other control
            // would throw InvalidCastException when this is enumerated.
            get { return panel2.Controls.Cast<FrameIconComponent>(); }
        }

        /// <summary>
        /// The frame whose events hold in every state of the scenario.
        /// </summary>
        private FrameIconComponent getFrame0()
        {
            // Null when no frame has that id.
            return frames.FirstOrDefault(f => f.nativeID == "Frame0");
        }

        private FrameIconComponent addFrame(FrameData data)
        {
            var frame = new FrameIconComponent(data);
            // FrameData keeps content coordinates, and AutoScrollPosition is zero or negative, so
            // adding it gives the visible position: X 300 with the panel scrolled 100 to the right
            // gives Location 200.
            frame.Location = new Point(data.X + panel2.AutoScrollPosition.X, data.Y + panel2.AutoScrollPosition.Y);
            frame.EventsClicked += OnFrameEventsClicked;
            frame.ActionsClicked += OnFrameActionsClicked;
            panel2.Controls.Add(frame);
            return frame;
        }

        private string nextFrameId()
        {
            // Takes the highest number after the "Frame" prefix plus one; ids that don't parse
            // count as 0. Frame0, Frame1 and Frame7 give Frame8, an empty canvas gives Frame1, and
            // gaps are never refilled.
            return "Frame" + (frames.Select(f => int.TryParse(f.nativeID.Substring("Frame".Length), out int n) ? n : 0).DefaultIfEmpty(0).Max() + 1);
        }

        private void selectFrame(FrameIconComponent frame)
        {
            // Clears the multi-selection left by Select All or paste before the handler takes its
            // single frame; passing null only clears.
            foreach (FrameIconComponent f in frames)
                f.isSelected = false;
            selectedFrameIconHandler.SelectFrame(frame);
        }

        private void OnFrameEventsClicked(object sender, EventArgs e, string className)
        {
            var frame = (FrameIconComponent)sender;
            selectFrame(frame);
            // Input and output tools in onToggleDown act on this last clicked frame.
            setLastClickedFrame(frame);
            setGUIState(userState.INPUT);
        }

        private void OnFrameActionsClicked(object sender, EventArgs e)
        {
            var frame = (FrameIconComponent)sender;
            selectFrame(frame);
            setLastClickedFrame(frame);
            setGUIState(userState.OUTPUT);
            if (frame.pendingModComponent != null)
            {
                enableSingleButton(frame.pendingModComponent.key, frame);
            }
        }

        private void OnCanvasClicked(object sender, MouseEventArgs e)
        {
            if (creatingFrames)
            {
                // The snapshot is taken before the frame exists, so undo removes it.
                recordUndoStep();
                // Subtracting AutoScrollPosition turns the click into content coordinates, the
                // inverse of addFrame.
                selectFrame(addFrame(new FrameData { Id = nextFrameId(), X = e.X - panel2.AutoScrollPosition.X, Y = e.Y - panel2.AutoScrollPosition.Y }));
                file_changed = true;
            }
            else
            {
                selectFrame(null);
                setGUIState(userState.NONE);
            }
        }

        /// <summary>
        /// The toolbar's create-frame and select buttons switch the canvas between creating and
        /// selecting frames; an output tool adds its action to the last clicked frame, an input
        /// tool its event.
        /// </summary>
        private void onToggleDown(object sender, EventArgs e)
        {
            // Null when no frame was clicked or it was cleared by delete or load; the tools below
            // then do nothing.
            var frame = lastClickedFrame as FrameIconComponent;
            switch (getButtonType(sender))
            {
                case buttonType.OTHER:
                    // Only the create-frame button turns creating on; any other OTHER button turns
                    // it off, and the context menu works only while selecting.
                    creatingFrames = sender == createFrameToolStripButton;
                    createFrameToolStripButton.Checked = creatingFrames;
                    selectToolStripButton.Checked = !creatingFrames;
                    enableContextMenu(!creatingFrames);
                    break;
                case buttonType.OUTPUT:
                    if (frame != null)
                    {
                        recordUndoStep();
                        // The button's key from actionKeys and its visible text become the new
                        // action.
                        frame.outputEvents.Add(new MyCanvas(actionKeys[(SAPSButton)sender], ((Control)sender).Text));
                        frame.UpdateLayout();
                        file_changed = true;
                    }
                    break;
                case buttonType.INPUT:
                    if (frame != null)
                    {
                        recordUndoStep();
                        // An SAPSButton names its event by its control name without "InputTool";
                        // other tool strip items use their text.
                        frame.inputEvents.Add(sender is SAPSButton ? ((SAPSButton)sender).Name.Replace("InputTool", "") : ((ToolStripItem)sender).Text);
                        frame.UpdateLayout();
                        file_changed = true;
                    }
                    break;
            }
        }

        private void newScenario()
        {
            // A new scenario always starts with Frame0 at (10, 10) and Frame1 at default
            // coordinates.
            showScenario(new ScenarioFile { NewUserConvention = Params.newUserConvention, Frames = { new FrameData { Id = "Frame0", X = 10, Y = 10 }, new FrameData { Id = "Frame1" } } });
            // When the window isn't shown yet, centering is left pending rather than done now.
            pendingCenterFrame = true;
            if (Visible)
            {
                checkCenterStartFrame();
            }
            // History is cleared after the new frames are shown, so undo can't bring back the
            // scenario that was replaced.
            undoSteps.Clear();
            redoSteps.Clear();
            updateUndoButtons();
            scenarioFile = null;
            scenarioNameLabel.Text = Params.resTranslate("NewScenarioName");
            file_changed = false;
        }

        /// <summary>
        /// Asks whether to save a changed scenario; false when the user cancels.
        /// </summary>
        private bool offerToSave()
        {
            if (!file_changed)
            {
                return true;
            }
            switch (MessageBox.Show(this, Params.resTranslate("SaveChangesText"), windowTitle, MessageBoxButtons.YesNoCancel))
            {
                case DialogResult.Yes:
                    OnMenuSave(this, EventArgs.Empty);
                    // OnMenuSave leaves file_changed true when its dialog is cancelled, so a
                    // cancelled save also cancels the caller.
                    return !file_changed;
                case DialogResult.No:
                    return true;
                // Cancel, or the box closed without a choice.
                default:
                    return false;
            }
        }

        private void OnMenuNewScenario(object sender, EventArgs e)
        {
            if (offerToSave())
            {
                newScenario();
            }
        }

        private void onDelete(object sender, EventArgs e)
        {
            List<FrameIconComponent> selected = frames.Where(f => f.isSelected).ToList();
            if (selected.Count == 0)
            {
                return;
            }
            // Recorded only when something will go, so an empty delete neither adds an undo step
            // nor clears redo.
            recordUndoStep();
            foreach (FrameIconComponent frame in selected)
            {
                panel2.Controls.Remove(frame);
                frame.Dispose();
            }
            selectedFrameIconHandler.UnSelectCurrentFrame();
            // Dropped so tools can't target a disposed frame.
            lastClickedFrame = null;
            setGUIState(userState.NONE);
            file_changed = true;
        }

        private void OnMenuCopy(object sender, EventArgs e)
        {
            // Replaces the previous copy; copying with nothing selected empties it, and a later
            // paste does nothing.
            copiedFrames = frames.Where(f => f.isSelected).Select(f => f.ToData()).ToList();
        }

        /// <summary>
        /// Pastes the copied frames, with their events and actions, as new frames beside them.
        /// </summary>
        private void OnMenuPaste(object sender, EventArgs e)
        {
            if (copiedFrames.Count == 0)
            {
                return;
            }
            recordUndoStep();
            foreach (FrameData copied in copiedFrames)
            {
                // nextFrameId sees the frames already pasted in this loop, so several frames get
                // successive ids; each lands 20 pixels right of and below its copy.
                FrameIconComponent frame = addFrame(new FrameData { Id = nextFrameId(), X = copied.X + 20, Y = copied.Y + 20, Events = copied.Events, Actions = copied.Actions });
                // Each call clears isSelected on every frame first, so the last pasted frame is
                // the one selected at the end.
                selectFrame(frame);
            }
            file_changed = true;
        }

        private void OnMenuSelectAll(object sender, EventArgs e)
        {
            // The handler's single selection is cleared, then every frame is marked.
            selectedFrameIconHandler.UnSelectCurrentFrame();
            foreach (FrameIconComponent frame in frames)
                frame.isSelected = true;
        }

        private ScenarioFile currentScenario()
        {
            // The user convention is stored with the frames, so files and undo steps carry it.
            return new ScenarioFile { NewUserConvention = Params.newUserConvention, Frames = frames.Select(f => f.ToData()).ToList() };
        }

        private void showScenario(ScenarioFile scenario)
        {
            selectedFrameIconHandler.UnSelectCurrentFrame();
            // Disposing a control removes it from its parent's Controls, so the list is copied
            // before the loop changes it.
            foreach (FrameIconComponent frame in frames.ToList())
            {
                frame.Dispose();
            }
            panel2.Controls.Clear();
            foreach (FrameData frame in scenario.Frames)
            {
                addFrame(frame);
            }
            // It pointed at a frame that was just disposed.
            lastClickedFrame = null;
            setGUIState(userState.NONE);
        }

        /// <summary>
        /// Keeps the scenario as it is before a change, at most maxUndo steps back.
        /// </summary>
        private void recordUndoStep()
        {
            // Taken before the change is applied; with maxUndo 20, the 21st step drops the oldest.
            undoSteps.Add(currentScenario());
            if (undoSteps.Count > maxUndo)
            {
                undoSteps.RemoveAt(0);
            }
            // A new change makes the redo steps meaningless.
            redoSteps.Clear();
            updateUndoButtons();
        }

        private void updateUndoButtons()
        {
            undoToolStripButton.Enabled = undoSteps.Count > 0;
            redoToolStripButton.Enabled = redoSteps.Count > 0;
        }

        /// <summary>
        /// Pushes the current scenario onto to, then shows and pops the last of from. Undo with [A,
        /// B] while showing C puts C on redo, shows B and leaves [A]; redo then pushes B back and
        /// shows C.
        /// </summary>
        private void stepTo(List<ScenarioFile> from, List<ScenarioFile> to)
        {
            if (from.Count == 0)
            {
                return;
            }
            to.Add(currentScenario());
            showScenario(from[from.Count - 1]);
            from.RemoveAt(from.Count - 1);
            updateUndoButtons();
            // Set even when the step returns to the saved state.
            file_changed = true;
        }

        private void OnUndoClicked(object sender, EventArgs e)
        {
            stepTo(undoSteps, redoSteps);
        }

        private void OnRedoClicked(object sender, EventArgs e)
        {
            stepTo(redoSteps, undoSteps);
        }

        private string scenarioDirectory()
        {
            // Creates the folder when it is missing and returns its full path either way.
            return Directory.CreateDirectory(Params.UserBase + Params.SCENARIO_DIR).FullName;
        }

        private void OnMenuSave(object sender, EventArgs e)
        {
            // Path.GetFileName(null) is null, so a new scenario starts with no suggested name.
            using (var dialog = new SaveFileDialog { InitialDirectory = scenarioDirectory(), Filter = Params.resTranslate("ScenarioFilter"), FileName = Path.GetFileName(scenarioFile) })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    // Save always asks for a file name, even when the scenario already has one.
                    saveScenario(dialog.FileName, currentScenario());
                    showScenarioName(dialog.FileName);
                }
            }
        }

        private static void saveScenario(string file, ScenarioFile scenario)
        {
            // StreamWriter overwrites an existing file.
            using (var writer = new StreamWriter(file))
            {
                scenarioSerializer.Serialize(writer, scenario);
            }
        }

        private void showScenarioName(string file)
        {
            scenarioFile = file;
            scenarioNameLabel.Text = Path.GetFileName(file);
            file_changed = false;
        }

        private void OnMenuLoad(object sender, EventArgs e)
        {
            // A change must be saved or dropped before another file replaces it.
            if (!offerToSave())
            {
                return;
            }
            using (var dialog = new OpenFileDialog { InitialDirectory = scenarioDirectory(), Filter = Params.resTranslate("ScenarioFilter") })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    openScenario(dialog.FileName);
                }
            }
        }

        private static ScenarioFile readScenario(string file)
        {
            using (var reader = new StreamReader(file))
            {
                return (ScenarioFile)scenarioSerializer.Deserialize(reader);
            }
        }

        private void openScenario(string file)
        {
            ScenarioFile scenario = readScenario(file);
            // The convention and its layout are set before the frames are shown.
            Params.newUserConvention = scenario.NewUserConvention;
            setUserConvLayOutMode(Params.newUserConvention);
            showScenario(scenario);
            // Undo steps from the previous scenario must not apply to the loaded one.
            undoSteps.Clear();
            redoSteps.Clear();
            updateUndoButtons();
            // Last, because it clears file_changed and records the path as the file to save over.
            showScenarioName(file);
        }

        /// <summary>
        /// Opens a scenario file that another program asks for; a relative name is taken under
        /// subPath.
        /// </summary>
        public void OnOpenFile(string file, string subPath)
        {
            if (offerToSave())
            {
                // A rooted path is used as is; "a.xml" with subPath "C:\S" opens "C:\S\a.xml".
                openScenario(Path.IsPathRooted(file) ? file : Path.Combine(subPath, file));
            }
        }

        private void OnListEventsTrends(object sender, EventArgs e)
        {
            // OfType skips output entries that aren't MyCanvas.
            List<MyCanvas> actions = frames.SelectMany(f => f.outputEvents.OfType<MyCanvas>()).ToList();
            // Three sections, each without duplicates and sorted: event names, action texts, and
            // the texts of actions whose key starts with "Trend".
            string text = Params.resTranslate("EventsHeader") + Environment.NewLine
                + string.Join(Environment.NewLine, frames.SelectMany(f => f.inputEvents.Cast<string>()).Distinct().OrderBy(n => n))
                + Environment.NewLine + Environment.NewLine + Params.resTranslate("ActionsHeader") + Environment.NewLine
                + string.Join(Environment.NewLine, actions.Select(a => a.text).Distinct().OrderBy(n => n))
                + Environment.NewLine + Environment.NewLine + Params.resTranslate("TrendsHeader") + Environment.NewLine
                + string.Join(Environment.NewLine, actions.Where(a => a.key.StartsWith("Trend")).Select(a => a.text).Distinct().OrderBy(n => n));
            // Shown modally and disposed once closed.
            using (var window = new TextWindow(Params.resTranslate("ListUsedTitle"), text))
                window.ShowDialog(this);
        }
    }
}
