/*
 * Drives the ScenEdit window in xUnit tests without real input, pressing its menu items, toolbar
 * buttons and tool buttons and clicking at points on its frames through reflection.
 * ScenarioBuilderFixture gives the whole "ScenarioBuilder" collection one fresh temporary user
 * base folder. It sets that folder in the static Params before any window is made and deletes it
 * afterwards. The Window helpers find ScenEdit's fields and methods by name, so a renamed field
 * makes GetField return null and the helper fails at run time with a NullReferenceException. The
 * tests check what a new window shows, how the user convention and resizing change it, a second
 * window, and the build information.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SimMan;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The Scenario Builder's settings are static, so its tests run one after another with a user
    /// base folder of their own.
    /// </summary>
    [CollectionDefinition("ScenarioBuilder")]
    public class ScenarioBuilderCollection : ICollectionFixture<ScenarioBuilderFixture>
    {
    }

    /// <summary>
    /// Shared by every test class in the collection: xUnit makes it once before the first of those
    /// tests and disposes it after the last.
    /// </summary>
    public class ScenarioBuilderFixture : IDisposable
    {
        /// <summary>
        /// A new GUID in the name keeps separate runs from sharing a folder. The trailing separator
        /// means a name appended directly to UserBase names an entry inside the folder.
        /// </summary>
        public readonly string UserBase = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "ScenarioBuilderTests-" + Guid.NewGuid())).FullName + Path.DirectorySeparatorChar;

        public ScenarioBuilderFixture()
        {
            // Params.UserBase is static, so every window made in the collection reads and writes
            // under this folder until Dispose.
            Params.UserBase = UserBase;
        }

        public void Dispose()
        {
            // The recursive delete also removes what the tests saved there, such as
            // Scenarios\Cardiac.scn and Handlers\Sent.scn.
            Directory.Delete(UserBase, true);
        }
    }

    /// <summary>
    /// Reaches the window's own members as the designer and its handlers join them.
    /// </summary>
    static class Window
    {
        /// <summary>
        /// NonPublic and Static are included so private designer fields, such as panel2, and
        /// private methods, such as WndProc, are found.
        /// </summary>
        private const BindingFlags Members = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static;

        public static T Get<T>(this ScenEdit window, string field)
        {
            // The cast throws InvalidCastException when the field's value is not a T.
            return (T)typeof(ScenEdit).GetField(field, Members).GetValue(window);
        }

        public static void Set(this ScenEdit window, string field, object value)
        {
            typeof(ScenEdit).GetField(field, Members).SetValue(window, value);
        }

        public static object Call(this ScenEdit window, string method, params object[] args)
        {
            // Exceptions thrown inside the invoked method reach the caller wrapped in a
            // TargetInvocationException.
            return typeof(ScenEdit).GetMethod(method, Members).Invoke(window, args);
        }

        public static void Press(this ScenEdit window, string menuItemOrButton)
        {
            // Menu items and tool strip items have PerformClick. Any other control, such as a tool
            // button, gets its protected OnClick invoked, which raises Click without a mouse
            // message.
            object item = typeof(ScenEdit).GetField(menuItemOrButton, Members).GetValue(window);
            if (item is MenuItem)
                ((MenuItem)item).PerformClick();
            else if (item is ToolStripItem)
                ((ToolStripItem)item).PerformClick();
            else
                typeof(Control).GetMethod("OnClick", Members).Invoke(item, new object[] { EventArgs.Empty });
        }

        public static void ClickAt(Control control, int x, int y)
        {
            // Coordinates are relative to the control and mean a single left click. No mouse input
            // is involved, so this works on windows that were never shown.
            typeof(Control).GetMethod("OnMouseClick", Members).Invoke(control, new object[] { new MouseEventArgs(MouseButtons.Left, 1, x, y, 0) });
        }

        public static List<FrameIconComponent> Frames(this ScenEdit window)
        {
            // Every child of panel2 is cast, so a control of another type in it would throw. The
            // order is that of the Controls collection, which the tests compare with Frame0,
            // Frame1 and so on.
            return window.Get<Panel>("panel2").Controls.Cast<FrameIconComponent>().ToList();
        }

        public static FrameIconComponent Frame(this ScenEdit window, string id)
        {
            // Single throws when no frame, or more than one frame, has the id.
            return window.Frames().Single(f => f.nativeID == id);
        }

        /// <summary>
        /// Clicks the events part of a frame, the title row being part of it.
        /// </summary>
        public static void ClickEvents(FrameIconComponent frame)
        {
            // y = 5 falls in the first 16-pixel row, the title row.
            ClickAt(frame, 10, 5);
        }

        /// <summary>
        /// Clicks the n-th action row of a frame (0 based), or its empty actions row.
        /// </summary>
        public static void ClickAction(FrameIconComponent frame, int index)
        {
            // Rows are 16 pixels high: the title, then max(1, events) event rows, since an empty
            // frame still shows one, then the actions. For no events and index 0: 16 * (1 + 1 + 0)
            // + 8 = 40, the middle of the third row. For two events and index 1: 16 * (1 + 2 + 1)
            // + 8 = 72.
            ClickAt(frame, 10, 16 * (1 + Math.Max(1, frame.inputEvents.Count) + index) + 8);
        }

        public static SAPSButton Tool(this ScenEdit window, string name)
        {
            return window.Get<SAPSButton>(name);
        }

        public static void CreateFrames(this ScenEdit window, params Point[] places)
        {
            // In create-frame mode each click on panel2 makes a frame at that point. The asserts
            // on Location rely on this.
            window.Press("createFrameToolStripButton");
            foreach (Point place in places)
                ClickAt(window.Get<Panel>("panel2"), place.X, place.Y);
            // Returning to select mode makes later clicks select frames instead of creating them.
            window.Press("selectToolStripButton");
        }
    }

    /// <summary>
    /// Tests in one collection never run in parallel, which the static Params need.
    /// </summary>
    [Collection("ScenarioBuilder")]
    public class ScenarioBuilderWindowTests
    {
        [Fact]
        public void WindowOpensWithMenusToolbarAndToolboxes()
        {
            using (var window = new ScenEdit())
            {
                // Visible reads false for controls on a form that has not been shown, so the
                // visibility asserts need Show.
                window.Show();
                Assert.Equal(new[] { "&File", "&Edit", "&View", "&Settings", "&Help" }, window.Menu.MenuItems.Cast<MenuItem>().Select(m => m.Text));
                // Items counts every entry on the top strip, separators included.
                Assert.Equal(14, window.Get<ToolStrip>("toolStripTop").Items.Count);
                Assert.Equal("ECG", window.Tool("ecgOutputTool").Text);
                Assert.True(window.Get<Panel>("panel1").Visible);
                // A new scenario always starts with these two frames.
                Assert.Equal(new[] { "Frame0", "Frame1" }, window.Frames().Select(f => f.nativeID));
                Assert.Equal(8, window.Get<ImageList>("eventImageList").Images.Count);

                // The menu item toggles: the first press unchecks it and hides panel1, and the
                // second press shows panel1 again.
                window.Press("toolBoxMenuItem");
                Assert.False(window.Get<MenuItem>("toolBoxMenuItem").Checked);
                Assert.False(window.Get<Panel>("panel1").Visible);
                window.Press("toolBoxMenuItem");
                Assert.True(window.Get<Panel>("panel1").Visible);
            }
        }

        [Fact]
        public void UserConventionDecidesWhichToolsAreShown()
        {
            // The flag is static, so it is saved here and restored in finally, leaving later tests
            // the value they started with even when an assert fails.
            bool convention = Params.newUserConvention;
            try
            {
                // A fresh window is built for each value, so each check sees a window created
                // under that flag.
                foreach (bool newConvention in new[] { false, true })
                {
                    Params.newUserConvention = newConvention;
                    using (var window = new ScenEdit())
                    {
                        window.Show();
                        // The old convention shows the abc and rfid tools and the switch menu
                        // item. The new one shows the general tool, the manikin event menu and the
                        // common action button. The drug tool shows either way.
                        Assert.Equal(!newConvention, window.Tool("abcInputTool").Visible);
                        Assert.Equal(!newConvention, window.Tool("rfidDevicesInputTool").Visible);
                        Assert.Equal(newConvention, window.Tool("generalInputTool").Visible);
                        Assert.True(window.Tool("drugInputTool").Visible);
                        Assert.Equal(newConvention, window.Get<Control>("manikinEventMenu").Visible);
                        Assert.Equal(newConvention, window.Get<ToolStripItem>("editCommonActionToolStripButton").Visible);
                        Assert.Equal(!newConvention, window.Get<MenuItem>("switchUserConventionMenuItem").Visible);
                    }
                }
            }
            finally
            {
                Params.newUserConvention = convention;
            }
        }

        [Fact]
        public void ScenarioNameStaysCentredWhenTheWindowIsResized()
        {
            using (var window = new ScenEdit())
            {
                ToolStripLabel name = window.Get<ToolStripLabel>("scenarioNameLabel");
                // Worked numbers: narrowing by 200 moves the label's left margin by half of that,
                // 100. Widening by 400 then gives margin + 100.
                int margin = name.Margin.Left;

                window.Width -= 200;
                Assert.Equal(margin - 100, name.Margin.Left);
                window.Width += 400;
                Assert.Equal(margin + 100, name.Margin.Left);
                // The width is now 200 more than at the start. Taking away 2 * (margin + 200)
                // would, by halving, bring the margin to -100, but the margin stays at 0 instead
                // of going negative.
                window.Width -= 2 * (margin + 200);
                Assert.Equal(0, name.Margin.Left);
            }
        }

        [Fact]
        public void NewWindowOpensAnotherAndExitClosesIt()
        {
            using (var window = new ScenEdit())
            {
                window.Show();
                window.Press("newWindowMenuItem");
                // The menu item opens a second ScenEdit that is listed in Application.OpenForms,
                // and Single picks out the one that is not the test's window.
                ScenEdit other = Application.OpenForms.OfType<ScenEdit>().Single(w => w != window);
                Assert.Equal(new[] { "Frame0", "Frame1" }, other.Frames().Select(f => f.nativeID));

                // Exit disposes only the window it is pressed in, so the first window stays open.
                other.Press("exitMenuItem");
                Assert.True(other.IsDisposed);
                Assert.False(window.IsDisposed);
            }
        }

        [Fact]
        public void AboutShowsTheVersionAndTheBuildOfVerTxt()
        {
            // ver.txt is read beside the program, which here is the test host: the shipped one is
            // put there for the test.
            string verTxt = Path.Combine(Application.StartupPath, "ver.txt");
            // Guards against overwriting a ver.txt already in the test host's folder. The finally
            // below removes the copy, so this holds on the next run.
            Assert.False(File.Exists(verTxt));
            // The ver.txt shipped beside ScenEdit's assembly is the one copied.
            File.Copy(Path.Combine(Path.GetDirectoryName(typeof(ScenEdit).Assembly.Location), "ver.txt"), verTxt);
            using (var window = new ScenEdit())
            {
                string revision = null, build = null;
                DateTime buildTime = DateTime.MinValue;
                try
                {
                    window.getBuildInfo(ref revision, ref build, ref buildTime);
                }
                finally
                {
                    // Deleted straight after the read, even when getBuildInfo throws.
                    File.Delete(verTxt);
                }
                Version version = typeof(ScenEdit).Assembly.GetName().Version;
                Assert.Equal("1.0", revision);
                Assert.Equal("Build_1", build);
                // The build time comes from the assembly version: Build counts days after the base
                // date, and Revision counts two-second steps. For example, Build 10 and Revision
                // 100 give 10 days and 200 seconds after it.
                Assert.Equal(new DateTime(2000, 1, 1).AddDays(version.Build).AddSeconds(version.Revision * 2), buildTime);

                // The first element is checked as the dialog's title and the second as its body.
                string[] about = Dialogs.ReadText(() => window.Press("aboutMenuItem"));
                Assert.Equal("About", about[0]);
                Assert.Contains("Version 1.0" + Environment.NewLine + "N/A", about[1]);
            }
        }
    }
}
