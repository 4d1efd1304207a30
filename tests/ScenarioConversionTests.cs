/*
 * Drives the scenario editor window through its menu items and tool buttons to check print
 * scaling, the switch from the old to the new user convention, the conversion of old handler and
 * scenario files, and the starting of the external editors. Every test shares the fixture's
 * UserBase folder for the files it writes and reads, and the static Params settings. The
 * constructor points all editor paths at one executable beside the test assembly and names a
 * per-test record file through an environment variable. The tests expect one line per editor call
 * in that record, and EditorCalls polls it because the editors run as separate processes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using SimMan;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Tests in one xUnit collection never run in parallel with each other, so classes in this
    /// collection cannot overlap their changes to the same static Params state.
    /// </summary>
    [Collection("ScenarioBuilder")]
    public class ScenarioConversionTests : IDisposable
    {
        private readonly ScenarioBuilderFixture fixture;
        /// <summary>
        /// Captured when the test class is built, so Dispose can put back the convention that tests
        /// flip.
        /// </summary>
        private readonly bool convention = Params.newUserConvention;
        /// <summary>
        /// A GUID-named file for each test instance, so one test's editor calls never appear in
        /// another test's record.
        /// </summary>
        private readonly string editorRecord;

        public ScenarioConversionTests(ScenarioBuilderFixture fixture)
        {
            this.fixture = fixture;
            editorRecord = Path.Combine(fixture.UserBase, "editor-" + Guid.NewGuid() + ".log");
            // The variable is set for this process only, and processes started from it inherit it,
            // which is how each launched editor learns the record path.
            Environment.SetEnvironmentVariable("EDITOR_STANDIN_LOG", editorRecord);
            string editor = Path.Combine(Path.GetDirectoryName(typeof(ScenarioConversionTests).Assembly.Location), "EditorStandIn.exe");
            // All four editors point at the same executable, so the record can tell calls apart
            // only by their order and their arguments.
            Params.HandlerEditor = Params.TrendEditor = Params.EventMenusEditor = Params.CommonActionEditor = editor;
        }

        public void Dispose()
        {
            Params.newUserConvention = convention;
            // Resets the no-warnings flag that a test can leave set by ticking a dialog's choice,
            // so later tests still get the log dialogs.
            extraUtil.clearNoWarningsFlag();
        }

        /// <summary>
        /// The calls of the editor stand-in, once there are as many as expected.
        /// </summary>
        private string[] EditorCalls(int expected)
        {
            // Polls up to 100 times at 50 ms, so about five seconds, until the file exists and has
            // at least the expected number of lines. After a timeout it still reads the file: a
            // missing file then throws, and too few lines fail the caller's assertion.
            for (int i = 0; i < 100 && (!File.Exists(editorRecord) || File.ReadAllLines(editorRecord).Length < expected); i++)
                Thread.Sleep(50);
            return File.ReadAllLines(editorRecord);
        }

        /// <summary>
        /// Leaves Frame0 holding abc and Frame1 holding abc, rfidDevices, misc and medic. These are
        /// the old events that the conversion tests expect to be rewritten. The convention is set
        /// to old before the window is built, and each frame is clicked before the tool presses
        /// that add events to it.
        /// </summary>
        private static ScenEdit OldConventionWindow()
        {
            Params.newUserConvention = false;
            var window = new ScenEdit();
            Window.ClickEvents(window.Frame("Frame0"));
            window.Press("abcInputTool");
            Window.ClickEvents(window.Frame("Frame1"));
            foreach (string tool in new[] { "abcInputTool", "rfidDevicesInputTool", "miscInputTool", "medicInputTool" })
                window.Press(tool);
            return window;
        }

        [Fact]
        public void FramesArePrintedAtTheChosenScale()
        {
            using (var window = new ScenEdit())
            {
                window.CreateFrames(new Point(100, 200));
                // Each pair is a scale menu item and the factor that the printed drawing should be
                // multiplied by.
                foreach (var scale in new[] { ("scale50MenuItem", 0.5f), ("scale200MenuItem", 2f) })
                {
                    window.Press(scale.Item1);
                    // The chosen item must end up as the only checked entry under the
                    // printing-scale menu, so the other scale is unchecked again.
                    Assert.Same(window.Get<MenuItem>(scale.Item1), window.Get<MenuItem>("printingScaleMenuItem").MenuItems.Cast<MenuItem>().Single(m => m.Checked));
                    using (var page = new Bitmap(1000, 1000))
                    using (Graphics graphics = Graphics.FromImage(page))
                    {
                        graphics.Clear(Color.White);
                        // The margin bounds start at 10,10, which is why every checked point is 10
                        // plus the scaled offset.
                        window.Call("OnPrintPage", window, new PrintPageEventArgs(graphics, new Rectangle(10, 10, 980, 980), new Rectangle(0, 0, 1000, 1000), null));
                        // At 0.5 the filled pixel is at (10+115, 10+104) = (125,114); at 2 it is
                        // (470,426). The test passes only if the drawing really scales.
                        Assert.Equal(Color.SteelBlue.ToArgb(), page.GetPixel(10 + (int)(230 * scale.Item2), 10 + (int)(208 * scale.Item2)).ToArgb());
                        // The unscaled x of 95 must stay white: (57,114) at 0.5, since 47.5
                        // truncates to 47, and (200,426) at 2. This pins where the drawing begins
                        // on the left.
                        Assert.Equal(Color.White.ToArgb(), page.GetPixel(10 + (int)(95 * scale.Item2), 10 + (int)(208 * scale.Item2)).ToArgb());
                    }
                }
            }
        }

        [Fact]
        public void SwitchingConventionConvertsOldEventsAndShowsTheLog()
        {
            using (ScenEdit window = OldConventionWindow())
            {
                window.Show();
                // The switch shows the converter log; the test reads its first line as the title
                // and its second as the body.
                string[] log = Dialogs.ReadText(() => window.Press("switchUserConventionMenuItem"));

                Assert.True(Params.newUserConvention);
                // abc is split into Airway, Breathing and Circulation, misc becomes general and
                // medic becomes customActions, while rfidDevices keeps its place among them.
                Assert.Equal(new[] { "Airway", "Breathing", "Circulation", "rfidDevices", "general", "customActions" }, window.Frame("Frame1").inputEvents.Cast<string>());
                // Frame0 keeps its abc event, and the log lists only Frame1's changes.
                Assert.Equal(new[] { "abc" }, window.Frame("Frame0").inputEvents.Cast<string>());
                Assert.True(window.Tool("generalInputTool").Visible);
                Assert.False(window.Tool("abcInputTool").Visible);
                Assert.Equal("User convention converter log", log[0]);
                string nl = Environment.NewLine;
                Assert.Equal("Frame1: abc -> Airway, Breathing, Circulation" + nl + "Frame1: misc -> general" + nl + "Frame1: medic -> customActions", log[1]);
                // Asking for the latest log must give exactly the lines shown by the switch.
                Assert.Equal(log, Dialogs.ReadText(() => window.Press("showLatestConverterLog")));
            }
        }

        [Fact]
        public void LogIsNotShownAgainOnceTheUserSaysSoUntilWarningsAreShownAgain()
        {
            using (ScenEdit window = OldConventionWindow())
            {
                window.Show();
                // Ticking the dialog's choice asks not to see the log again, and that makes the
                // show-warnings menu item visible.
                Dialogs.ReadText(() => window.Press("switchUserConventionMenuItem"), tickChoice: true);
                Assert.True(window.Get<MenuItem>("menuItemShowWarnings").Visible);

                var converter = new OldToNewUserConventionConverter(window);
                // This call is not wrapped in ReadText, so the test relies on it not showing the
                // log while the choice is ticked.
                converter.DisplayLog(true);
                // An explicit request from the menu still shows the log.
                Assert.NotNull(Dialogs.ReadText(() => window.Press("showLatestConverterLog"), tickChoice: true));

                // Showing warnings again clears the flag and hides the menu item.
                window.Press("menuItemShowWarnings");
                Assert.False(extraUtil.noWarnings);
                Assert.False(window.Get<MenuItem>("menuItemShowWarnings").Visible);
            }
        }

        [Fact]
        public void OldHandlersAreCopiedOnceAndConvertedByTheHandlerEditor()
        {
            // An old handler under Handlers/Cardiac is expected at the same relative place under
            // GenericHandlers, with the extension changed from .hnd to .ghd.
            string handler = Path.Combine(fixture.UserBase, "Handlers", "Cardiac", "Arrest.hnd");
            Directory.CreateDirectory(Path.GetDirectoryName(handler));
            File.WriteAllText(handler, "old handler");
            string converted = Path.Combine(fixture.UserBase, "GenericHandlers", "Cardiac", "Arrest.ghd");
            using (var window = new ScenEdit())
            {
                string[] first = null, second = null;
                // The same file is converted twice, to check that the second run leaves the
                // earlier result alone.
                Dialogs.ChooseFile(() => first = Dialogs.ReadText(() => window.Press("convertOldMenuItem")), handler, "Open");
                Dialogs.ChooseFile(() => second = Dialogs.ReadText(() => window.Press("convertOldMenuItem")), handler, "Open");

                // The copied file keeps the old text unchanged, because the actual conversion is
                // handed to the handler editor.
                Assert.Equal("old handler", File.ReadAllText(converted));
                Assert.Equal("Arrest.hnd: converted", first[1]);
                Assert.Equal("Arrest.hnd: converted before, left as it is", second[1]);
                // Only one editor call is recorded, so the second run did not start the editor
                // again. That one call passes the new file with -convert -hidden.
                Assert.Equal(new[] { converted + " -convert -hidden" }, EditorCalls(1));
            }
        }

        [Fact]
        public void ScenarioFilesAreConvertedToTheNewConventionWithoutALog()
        {
            string file = Path.Combine(fixture.UserBase, "Scenarios", "Old.scn");
            // The scenario is saved by an old-convention window first; the convention is then made
            // new before a second window converts the saved file.
            using (ScenEdit old = OldConventionWindow())
                Dialogs.ChooseFile(() => old.Press("saveScenarioMenuItem"), file, "Save");
            Params.newUserConvention = true;
            using (var window = new ScenEdit())
            {
                window.CreateFrames(new Point(300, 300));
                // The conversion rewrites the chosen file in place, which is why the assertions
                // reload the same path. The press must finish without waiting on a log dialog.
                Dialogs.ChooseFile(() => window.Press("convertToFromMenuItem"), file, "Open");

                Assert.True(Params.newUserConvention);
                Assert.Equal(3, window.Frames().Count);
                XElement scenario = XDocument.Load(file).Root;
                Assert.Equal("true", (string)scenario.Attribute("NewUserConvention"));
                // Frame0 keeps abc, while Frame1's events are rewritten just as in the in-window
                // switch.
                Assert.Equal(new[] { "abc" }, scenario.Elements("Frame").First(f => (string)f.Attribute("Id") == "Frame0").Elements("Event").Select(e => e.Value));
                Assert.Equal(new[] { "Airway", "Breathing", "Circulation", "rfidDevices", "general", "customActions" },
                    scenario.Elements("Frame").First(f => (string)f.Attribute("Id") == "Frame1").Elements("Event").Select(e => e.Value));
            }
        }

        [Fact]
        public void EditorsAreStartedAndCommonActionsCollectedAndSaved()
        {
            using (var window = new ScenEdit())
            {
                window.CreateFrames(new Point(100, 200));
                foreach (string frame in new[] { "Frame1", "Frame2" })
                {
                    // Both frames get the ECG action, yet only one SetECG file holding one SetECG
                    // entry is expected, so the same common action collected twice is saved once.
                    Window.ClickAction(window.Frame(frame), 0);
                    window.Press("ecgOutputTool");
                }
                // Pressed while Frame2 is still selected, the eyes action is saved as a generic
                // action in a file of its own.
                window.Press("eyesOutputTool");
                window.Press("editCommonActionToolStripButton");

                string folder = Path.Combine(fixture.UserBase, "CommonActions");
                // The names are sorted before comparing because Directory.GetFiles does not
                // promise any order.
                Assert.Equal(new[] { "GenericAction__EyesAction.xml", "SetECG.xml" }, Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(n => n));
                Assert.Equal(new[] { "SetECG" }, XDocument.Load(Path.Combine(folder, "SetECG.xml")).Root.Elements().Select(a => (string)a.Attribute("Key")));
                // The common action editor is started with the folder path ending in a directory
                // separator.
                Assert.Equal(new[] { folder + Path.DirectorySeparatorChar }, EditorCalls(1));

                window.Press("menuItemStartTrendEdit");
                // The trend editor adds a second call; its argument line is checked only at the
                // end.
                Assert.Equal(2, EditorCalls(2).Length);
                // The old convention and its layout mode are set before the event menus editor is
                // pressed. The record then expects empty argument lines for both the trend call
                // and this call.
                Params.newUserConvention = false;
                window.Call("setUserConvLayOutMode", false);
                window.Press("editEventMenusMenuItem");
                Assert.Equal(new[] { folder + Path.DirectorySeparatorChar, "", "" }, EditorCalls(3));
            }
        }
    }
}
