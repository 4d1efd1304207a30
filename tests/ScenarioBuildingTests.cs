/*
 * Builds scenarios through ScenEdit as a user would, using the Window helpers to create, select,
 * delete, copy and paste frames, to add events and actions with the tool buttons, to undo and
 * redo, and to save and reopen files. Frames hold their input events as strings and their actions
 * as MyCanvas items with a key and a text. Whether the input or the output tools are enabled
 * follows the part of a frame that was clicked last. The shared fixture supplies the user base
 * folder that scenarios are saved under. A WM_COPYDATA message built by hand makes the window open
 * a scenario by name.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SimMan;
using Xunit;

namespace Tests
{
    [Collection("ScenarioBuilder")]
    public class ScenarioBuildingTests
    {
        /// <summary>
        /// xUnit passes in the collection's single fixture, shared with ScenarioBuilderTests.
        /// </summary>
        private readonly ScenarioBuilderFixture fixture;

        public ScenarioBuildingTests(ScenarioBuilderFixture fixture)
        {
            this.fixture = fixture;
        }

        [Fact]
        public void FramesAreCreatedSelectedDeletedAndChangesUndone()
        {
            using (var window = new ScenEdit())
            {
                window.Show();
                FrameIconComponent start = window.Frame("Frame1");
                ToolStripLabel name = window.Get<ToolStripLabel>("scenarioNameLabel");
                // Screen coordinates are compared because the frame sits in panel2 while the label
                // sits in the top tool strip.
                Rectangle label = window.Get<ToolStrip>("toolStripTop").RectangleToScreen(name.Bounds);
                Assert.Equal(20, start.Top);
                // The start frame must lie centred under the scenario name. The range of one pixel
                // allows for the two integer halvings.
                Assert.InRange(start.Parent.RectangleToScreen(start.Bounds).Left + start.Width / 2 - (label.Left + label.Width / 2), -1, 1);

                // The new frames take the next free ids in click order, Frame2 to Frame4, and sit
                // at the clicked points.
                window.CreateFrames(new Point(100, 200), new Point(300, 200), new Point(500, 200));
                Assert.Equal(new[] { "Frame0", "Frame1", "Frame2", "Frame3", "Frame4" }, window.Frames().Select(f => f.nativeID));
                Assert.Equal(new Point(300, 200), window.Frame("Frame3").Location);

                Window.ClickEvents(window.Frame("Frame2"));
                Window.ClickEvents(window.Frame("Frame3"));
                // Clicking a second frame deselects the first, so only Frame3 is selected and only
                // Frame3 is deleted.
                Assert.Equal(new[] { "Frame3" }, window.Frames().Where(f => f.isSelected).Select(f => f.nativeID));
                window.Press("deleteToolStripButton");
                Assert.DoesNotContain("Frame3", window.Frames().Select(f => f.nativeID));

                window.Press("undoToolStripButton");
                Assert.Contains("Frame3", window.Frames().Select(f => f.nativeID));
                window.Press("redoToolStripButton");
                Assert.DoesNotContain("Frame3", window.Frames().Select(f => f.nativeID));
                // After the undone delete is redone there is nothing left to redo, so redo turns
                // disabled.
                Assert.False(window.Get<ToolStripItem>("redoToolStripButton").Enabled);
            }
        }

        [Fact]
        public void CopiedFramesArePastedWithTheirEventsAndActions()
        {
            using (var window = new ScenEdit())
            {
                window.CreateFrames(new Point(100, 200));
                FrameIconComponent frame = window.Frame("Frame2");
                Window.ClickEvents(frame);
                // The tool adds to the part of the frame clicked last: the events part here, and
                // the actions row below.
                window.Press("cprInputTool");
                // The frame has one event, and max(1, 1) = 1, so index 0 still hits y = 40, the
                // empty actions row.
                Window.ClickAction(frame, 0);
                window.Press("commentOutputTool");

                window.Press("copyMenuItem");
                window.Press("pasteMenuItem");
                FrameIconComponent pasted = window.Frame("Frame3");
                // The paste takes the next id and lies 20 pixels right of and below the copied
                // frame: (100, 200) becomes (120, 220).
                Assert.Equal(new Point(120, 220), pasted.Location);
                Assert.Equal(new[] { "cpr" }, pasted.inputEvents.Cast<string>());
                Assert.Equal("CommentAction", pasted.outputEvents.Cast<MyCanvas>().Single().key);
                // The pasted frame takes over the selection from the original.
                Assert.True(pasted.isSelected);
                Assert.False(frame.isSelected);

                window.Press("selectAllMenuItem");
                window.Press("copyMenuItem");
                window.Press("pasteMenuItem");
                // Select all covers the four frames, so pasting doubles the count to 8.
                Assert.Equal(8, window.Frames().Count);
                window.Press("undoToolStripButton");
                // One undo takes the whole paste back, so a paste is a single undo step.
                Assert.Equal(4, window.Frames().Count);
            }
        }

        [Fact]
        public void UndoKeepsAtMostMaxUndoSteps()
        {
            using (var window = new ScenEdit())
            {
                // maxUndo is set before any change, so only the last two of the three creations
                // can be undone.
                window.Set("maxUndo", 2);
                window.CreateFrames(new Point(10, 100), new Point(10, 200), new Point(10, 300));
                window.Press("undoToolStripButton");
                window.Press("undoToolStripButton");
                Assert.False(window.Get<ToolStripItem>("undoToolStripButton").Enabled);
                window.Press("undoToolStripButton");
                // The frame count was 2 + 3 = 5. Two undos bring it to 3, and the third press,
                // with undo disabled, leaves it at 3.
                Assert.Equal(3, window.Frames().Count);
            }
        }

        [Fact]
        public void ToolsAddActionsAndEventsToTheClickedFrame()
        {
            using (var window = new ScenEdit())
            {
                window.CreateFrames(new Point(100, 200), new Point(300, 200));
                FrameIconComponent frame2 = window.Frame("Frame2"), frame3 = window.Frame("Frame3");

                Window.ClickAction(frame2, 0);
                // Clicking an actions row enables the output tools and disables the input tools.
                // Clicking the events part does the reverse.
                Assert.True(window.Get<TableLayoutPanel>("outputLayoutPanel").Enabled);
                Assert.False(window.Get<TableLayoutPanel>("inputLayoutPanel").Enabled);
                window.Press("ecgOutputTool");
                window.Press("bpOutputTool");
                Window.ClickEvents(frame3);
                Assert.True(window.Get<TableLayoutPanel>("inputLayoutPanel").Enabled);
                Assert.False(window.Get<TableLayoutPanel>("outputLayoutPanel").Enabled);
                window.Press("drugInputTool");

                // Actions keep the order the tools were pressed in. Each one has a key and a
                // display text.
                Assert.Equal(new[] { "SetECG", "BPAction" }, frame2.outputEvents.Cast<MyCanvas>().Select(a => a.key));
                Assert.Equal(new[] { "ECG", "BP" }, frame2.outputEvents.Cast<MyCanvas>().Select(a => a.text));
                Assert.Equal(new[] { "drug" }, frame3.inputEvents.Cast<string>());
                Assert.Empty(frame3.outputEvents);

                // Frame2 has no events, so index 1 hits y = 16 * (1 + 1 + 1) + 8 = 56, the BP
                // action.
                Window.ClickAction(frame2, 1);
                // mySAPSButtons holds all tool buttons, and isOutPut picks out the action tools.
                var enabled = window.Get<System.Collections.ArrayList>("mySAPSButtons").Cast<SAPSButton>().Where(b => b.isOutPut() && b.Enabled);
                // Clicking an existing action enables only the tool that made it. It also records
                // the frame and the action, as the next two asserts check.
                Assert.Equal(new[] { "bpOutputTool" }, enabled.Select(b => b.Name));
                Assert.Same(frame2, window.Get<BaseFrameIconComponent>("lastClickedFrame"));
                Assert.Equal("BPAction", window.Get<MyCanvas>("savedComponent").key);
            }
        }

        [Fact]
        public void EachActionKeyEnablesItsToolAndAnUnknownKeyNone()
        {
            using (var window = new ScenEdit())
            {
                FrameIconComponent frame0 = window.Frame("Frame0"), frame1 = window.Frame("Frame1");
                Window.ClickEvents(frame0);
                var keys = new Dictionary<string, string> {
                    { "VitalSignsAction", "monitorControlsOutputTool" }, { "SoundAction", "vocalSoundOutputTool" }, { "DebriefCommentAction", "commentOutputTool" },
                    { "TrendMaxMinAction", "trendOutputTool" }, { "GenericAction: FluidsAction", "secretionsOutputTool" }, { "DefibEnabled", "resetShockCountOutputTool" } };
                // enableSingleButton turns a key into the one tool that makes it, leaves only that
                // tool enabled, and makes the frame passed in the last clicked frame.
                foreach (var key in keys)
                {
                    window.enableSingleButton(key.Key, frame1);
                    var enabled = window.Get<System.Collections.ArrayList>("mySAPSButtons").Cast<SAPSButton>().Where(b => b.isOutPut() && b.Enabled);
                    Assert.Equal(new[] { key.Value }, enabled.Select(b => b.Name));
                }
                Assert.Same(frame1, window.Get<BaseFrameIconComponent>("lastClickedFrame"));

                Window.ClickEvents(frame0);
                // A key with no tool enables no action tool and leaves the last clicked frame as
                // it was, Frame0 from the click before.
                window.enableSingleButton("NoSuchAction", frame1);
                Assert.DoesNotContain(window.Get<System.Collections.ArrayList>("mySAPSButtons").Cast<SAPSButton>(), b => b.isOutPut() && b.Enabled);
                Assert.Same(frame0, window.Get<BaseFrameIconComponent>("lastClickedFrame"));
            }
        }

        [Fact]
        public void ClickingTheCanvasClearsTheSelectionAndTheGuiState()
        {
            using (var window = new ScenEdit())
            {
                // Shown, because the helper label's visibility is asserted.
                window.Show();
                Window.ClickEvents(window.Frame("Frame1"));
                Assert.False(window.Get<Label>("helperLabel").Visible);

                // No frame lies at (600, 500), so this click lands on the empty canvas.
                Window.ClickAt(window.Get<Panel>("panel2"), 600, 500);
                Assert.DoesNotContain(window.Frames(), f => f.isSelected);
                Assert.False(window.Get<TableLayoutPanel>("inputLayoutPanel").Enabled);
                Assert.False(window.Get<TableLayoutPanel>("outputLayoutPanel").Enabled);
                Assert.True(window.Get<Label>("helperLabel").Visible);
            }
        }

        [Fact]
        public void ListUsedShowsTheEventsActionsAndTrends()
        {
            using (var window = new ScenEdit())
            {
                Window.ClickEvents(window.Frame("Frame0"));
                window.Press("pulseInputTool");
                Window.ClickAction(window.Frame("Frame1"), 0);
                window.Press("trendOutputTool");
                window.Press("eyesOutputTool");

                string[] list = Dialogs.ReadText(() => window.Press("listUsedMenuItem"));
                string nl = Environment.NewLine;
                Assert.Equal("Used events and trends", list[0]);
                // The actions are listed as Eyes then Trend, the reverse of the order the tools
                // were pressed. The trend action is also listed under Trends.
                Assert.Equal("Events:" + nl + "pulse" + nl + nl + "Actions:" + nl + "Eyes" + nl + "Trend" + nl + nl + "Trends:" + nl + "Trend", list[1]);
            }
        }

        [Fact]
        public void ScenarioIsSavedAndOpenedAgain()
        {
            string file = Path.Combine(fixture.UserBase, "Scenarios", "Cardiac.scn");
            using (var window = new ScenEdit())
            {
                window.CreateFrames(new Point(100, 200));
                Window.ClickAction(window.Frame("Frame2"), 0);
                window.Press("airwayOutputTool");
                Window.ClickEvents(window.Frame("Frame2"));
                window.Press("headTiltInputTool");

                // The file dialog that the press opens is given this path, and the label then
                // shows the file name.
                Dialogs.ChooseFile(() => window.Press("saveToolStripButton"), file, "Save");
                Assert.Equal("Cardiac.scn", window.Get<ToolStripLabel>("scenarioNameLabel").Text);
                window.Press("newScenarioMenuItem");
                Assert.Equal(2, window.Frames().Count);
                // A new scenario goes back to the two start frames and the default name.
                Assert.Equal("New scenario", window.Get<ToolStripLabel>("scenarioNameLabel").Text);

                Dialogs.ChooseFile(() => window.Press("openScenarioMenuItem"), file, "Open");
                FrameIconComponent frame = window.Frame("Frame2");
                Assert.Equal(new Point(100, 200), frame.Location);
                Assert.Equal(new[] { "headTilt" }, frame.inputEvents.Cast<string>());
                Assert.Equal("AirwayAction", frame.outputEvents.Cast<MyCanvas>().Single().key);
                // Opening the file replaces the blank scenario with the three saved frames,
                // together with Frame2's place, event and action.
                Assert.Equal(3, window.Frames().Count);
            }
        }

        [Fact]
        public void ScenarioIsOpenedForAnotherProgramsCopyDataMessage()
        {
            string file = Path.Combine(fixture.UserBase, "Handlers", "Sent.scn");
            using (var window = new ScenEdit())
            {
                window.CreateFrames(new Point(50, 300));
                // The Handlers folder is made first and the scenario saved there. The message
                // below names only the file, not its folder.
                Directory.CreateDirectory(Path.GetDirectoryName(file));
                Dialogs.ChooseFile(() => window.Press("saveScenarioMenuItem"), file, "Save");
                window.Press("newScenarioMenuItem");

                SendCopyData(window, 1234, "Sent.scn");
                // The message tagged 1234 leaves the blank scenario as it is.
                Assert.Equal(2, window.Frames().Count);
                SendCopyData(window, 1235, "Sent.scn");
                // The message tagged 1235 loads Sent.scn, so the count is 3 and the name label
                // changes.
                Assert.Equal(3, window.Frames().Count);
                Assert.Equal("Sent.scn", window.Get<ToolStripLabel>("scenarioNameLabel").Text);
            }
        }

        private static void SendCopyData(ScenEdit window, int tag, string text)
        {
            // The text is copied into unmanaged memory, and that block belongs to this method
            // until the finally frees it.
            IntPtr data = Marshal.StringToHGlobalAuto(text);
            // cbData is set to the character count plus one for the ending null.
            var copyData = new Win32.COPYDATACLASS { dwData = tag, cbData = text.Length + 1, lpData = data };
            IntPtr message = Marshal.AllocHGlobal(Marshal.SizeOf(copyData));
            try
            {
                // false is passed because the newly allocated block holds no earlier structure to
                // release.
                Marshal.StructureToPtr(copyData, message, false);
                // The address of the structure goes in LParam. Reading Handle creates the window
                // handle if it does not exist yet.
                Message m = Message.Create(window.Handle, Params.WM_COPYDATA, IntPtr.Zero, message);
                // Calling WndProc directly handles the message synchronously on the test thread,
                // with no message loop.
                window.Call("WndProc", m);
            }
            finally
            {
                // Both blocks are freed after WndProc returns, even when it throws.
                Marshal.FreeHGlobal(message);
                Marshal.FreeHGlobal(data);
            }
        }
    }
}
