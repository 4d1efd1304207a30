/*
 * Sets up the scenario editor window: its controls and working state, then a constructor that adds
 * the frame canvas, the canvas context menu and the helper hint in code. The constructor maps each
 * output tool to its action key and puts the editor into its starting layout and state. The order
 * of those constructor steps matters: the button list and conversion layout come before the GUI
 * state, and the resize baselines and the initialized flag are set last. After that, the window's
 * own handlers open extra windows, close, show or hide the toolbox, and show the about text, while
 * OnShown centres the start frame once a centring is pending.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace SimMan
{
    /// <summary>
    /// The window's controls and fields, its constructor and the handlers of the window itself.
    /// </summary>
    public partial class ScenEdit
    {
        /// <summary>
        /// Holds designer-created components; Dispose releases them only when disposing is true and
        /// the container exists.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel inputOutputPanel;
        private System.Windows.Forms.TableLayoutPanel inputOutputLayoutPanel;
        private System.Windows.Forms.TableLayoutPanel outputLayoutPanel;
        private System.Windows.Forms.TableLayoutPanel otherOutputLayoutPanel;
        private SimMan.SAPSButton patientTimeOutputTool;
        private SimMan.SAPSButton mediaFilesOutputTool;
        private SimMan.SAPSButton commentOutputTool;
        private System.Windows.Forms.Label parametersLabel;
        private System.Windows.Forms.Label outputLabel;
        private System.Windows.Forms.Label trendsHandlersLabel;
        private System.Windows.Forms.TableLayoutPanel parametersLayoutPanel;
        private SimMan.SAPSButton energyThresholdOutputTool;
        private SimMan.SAPSButton ecgOutputTool;
        private SimMan.SAPSButton bpOutputTool;
        private SimMan.SAPSButton auscultationOutputTool;
        private SimMan.SAPSButton monitorControlsOutputTool;
        private SimMan.SAPSButton breathingOutputTool;
        private SimMan.SAPSButton convulsionsOutputTool;
        private SimMan.SAPSButton secretionsOutputTool;
        private SimMan.SAPSButton bleedingOutputTool;
        private SimMan.SAPSButton pulseStrengthOutputTool;
        private SimMan.SAPSButton eyesOutputTool;
        private SimMan.SAPSButton airwayOutputTool;
        private SimMan.SAPSButton vocalSoundOutputTool;
        private SimMan.SAPSButton pacingOutputTool;
        private SimMan.SAPSButton resetShockCountOutputTool;
        private System.Windows.Forms.TableLayoutPanel trendsLayoutPanel;
        private SimMan.SAPSButton trendOutputTool;
        private SimMan.SAPSButton trendMaxMinOutputTool;
        private System.Windows.Forms.Label otherOutputLabel;
        private System.Windows.Forms.TableLayoutPanel inputLayoutPanel;
        private System.Windows.Forms.Panel inputManikinPanel;
        private ZalrevelUserControls.ManikinEventMenu manikinEventMenu;
        private System.Windows.Forms.TableLayoutPanel otherInputLayoutPanel;
        private SimMan.SAPSButton eventTimeInputTool;
        private SimMan.SAPSButton parameterLimitsInputTool;
        private System.Windows.Forms.Label studentActionLabel;
        private System.Windows.Forms.Label inputLabel;
        private System.Windows.Forms.TableLayoutPanel studenInputLayoutPanel;
        private SimMan.SAPSButton customActionsInputTool;
        private SimMan.SAPSButton defibInputTool;
        private SimMan.SAPSButton precordInputTool;
        private SimMan.SAPSButton cprInputTool;
        private SimMan.SAPSButton pacingInputTool;
        private SimMan.SAPSButton pulseInputTool;
        private SimMan.SAPSButton headTiltInputTool;
        private SimMan.SAPSButton drugInputTool;
        private SimMan.SAPSButton autoInputTool;
        private SimMan.SAPSButton generalInputTool;
        private SimMan.SAPSButton medicInputTool;
        private SimMan.SAPSButton miscInputTool;
        private SimMan.SAPSButton abcInputTool;
        private SimMan.SAPSButton rfidDevicesInputTool;
        private System.Windows.Forms.Label otherInputLabel;
        private GraphicControls.GraphicToggleButton stomachDistentionEventTool;
        private GraphicControls.GraphicToggleButton xrayActionTool;
        private GraphicControls.GraphicToggleButton fontanelleActionTool;
        private GraphicControls.GraphicToggleButton torsoMotionActionTool;
        private System.Windows.Forms.ImageList eventImageList;
        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.MenuItem FileMenuItem;
        private System.Windows.Forms.MenuItem newWindowMenuItem;
        private System.Windows.Forms.MenuItem newScenarioMenuItem;
        private System.Windows.Forms.MenuItem openScenarioMenuItem;
        private System.Windows.Forms.MenuItem saveScenarioMenuItem;
        private System.Windows.Forms.MenuItem printScenarioMenuItem;
        private System.Windows.Forms.MenuItem convertMenuItem;
        private System.Windows.Forms.MenuItem switchUserConventionMenuItem;
        private System.Windows.Forms.MenuItem convertToFromMenuItem;
        private System.Windows.Forms.MenuItem convertOldMenuItem;
        private System.Windows.Forms.MenuItem exitMenuItem;
        private System.Windows.Forms.MenuItem EditMenuItem;
        private System.Windows.Forms.MenuItem copyMenuItem;
        private System.Windows.Forms.MenuItem pasteMenuItem;
        private System.Windows.Forms.MenuItem selectAllMenuItem;
        private System.Windows.Forms.MenuItem menuItemSeparator1;
        private System.Windows.Forms.MenuItem editEventMenusMenuItem;
        private System.Windows.Forms.MenuItem menuItemSeparator2;
        private System.Windows.Forms.MenuItem menuItemStartTrendEdit;
        private System.Windows.Forms.MenuItem menuItemSeparator3;
        private System.Windows.Forms.MenuItem menuItemStartCommonActionEditor;
        private System.Windows.Forms.MenuItem ViewMenuItem;
        private System.Windows.Forms.MenuItem listUsedMenuItem;
        private System.Windows.Forms.MenuItem toolBoxMenuItem;
        private System.Windows.Forms.MenuItem showLatestConverterLog;
        private System.Windows.Forms.MenuItem SettingsMenuItem;
        private System.Windows.Forms.MenuItem pageSettingsMenuItem;
        private System.Windows.Forms.MenuItem printingScaleMenuItem;
        private System.Windows.Forms.MenuItem scale50MenuItem;
        private System.Windows.Forms.MenuItem scale100MenuItem;
        private System.Windows.Forms.MenuItem scale150MenuItem;
        private System.Windows.Forms.MenuItem scale200MenuItem;
        private System.Windows.Forms.MenuItem menuItemShowWarnings;
        private System.Windows.Forms.MenuItem HelpMenuItem;
        private System.Windows.Forms.MenuItem showHelpMenuItem;
        private System.Windows.Forms.MenuItem aboutMenuItem;
        private System.Windows.Forms.PrintPreviewDialog printPreviewDialog;
        private System.Windows.Forms.ToolStrip toolStripTop;
        private System.Windows.Forms.ToolStripButton newToolStripButton;
        private System.Windows.Forms.ToolStripButton loadToolStripButton;
        private System.Windows.Forms.ToolStripButton saveToolStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator;
        private System.Windows.Forms.ToolStripButton helpToolStripButton;
        private System.Windows.Forms.ToolStripButton printToolStripButton;
        private System.Windows.Forms.ToolStripButton createFrameToolStripButton;
        private System.Windows.Forms.ToolStripButton selectToolStripButton;
        private System.Windows.Forms.ToolStripButton editCommonActionToolStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton deleteToolStripButton;
        private System.Windows.Forms.ToolStripButton undoToolStripButton;
        private System.Windows.Forms.ToolStripButton redoToolStripButton;
        private System.Windows.Forms.ToolStripLabel scenarioNameLabel;

        // The frame canvas beside the toolbox, where the scenario's frames live, its context menu
        // and the hint that asks the user to click a frame first.
        private Panel panel2;
        private ContextMenu panel2ContextMenu;
        private Label helperLabel;

        // The toolbar's create-frame and select buttons.
        private ArrayList toolStripTools;

        // Every SAPSButton of the toolbox, filled by setUserConvLayOutMode.
        private ArrayList mySAPSButtons;

        // The most undo steps kept.
        private int maxUndo = 300;

        /// <summary>
        /// Set by setLastClickedFrame, which also copies that frame's pendingModComponent into
        /// savedComponent, so the two change together.
        /// </summary>
        private BaseFrameIconComponent lastClickedFrame;
        private MyCanvas savedComponent;
        /// <summary>
        /// True while an input or output state is active or a single output tool has been enabled;
        /// setGUIState clears it for the NONE state.
        /// </summary>
        private bool helperActivated;
        /// <summary>
        /// Set when the old-to-new convention converter reports that it changed anything; it is
        /// never reset in this class.
        /// </summary>
        private bool handlerBeenConverted;

        // Scenario files are converted without a log window.
        private bool OnlyDoConversion;

        // Handlers are converted by the handler editor without asking the user.
        private bool batchMode;
        /// <summary>
        /// Passed with batchMode to Win32.startHandlerAndWaitForConversion when copyOldHandler
        /// converts a copied handler.
        /// </summary>
        private bool AutoConvert;

        /// <summary>
        /// ScenEdit_Resize does nothing until this is true, so resizes during construction cannot
        /// use the width and margin baselines before they are recorded.
        /// </summary>
        private bool initialized;
        /// <summary>
        /// Baselines for centring the scenario name: a form 100 pixels wider than at start gives
        /// the label 50 pixels more left margin.
        /// </summary>
        private int originalScenEditWidth;
        private int originalScenarioNameMargin;

        private readonly SelectedFrameIconHandler selectedFrameIconHandler = new SelectedFrameIconHandler();

        // The action key of each output tool, as enableSingleButton knows it.
        private readonly Dictionary<SAPSButton, string> actionKeys;

        public ScenEdit()
        {
            // Must run first, because the steps below read copyMenuItem, pasteMenuItem,
            // deleteToolStripButton and panel1, which it creates.
            InitializeComponent();

            // The canvas fills whatever space the docked toolbox leaves, and it scrolls when
            // frames lie outside the visible area.
            panel2 = new Panel { Dock = DockStyle.Fill, AutoScroll = true, BackColor = Color.White };
            panel2.MouseClick += OnCanvasClicked;
            // The items reuse the texts of the Edit menu and the delete button so their labels
            // match; enableContextMenu is what attaches or removes this menu on panel2.
            panel2ContextMenu = new ContextMenu(new[] {
                new MenuItem(copyMenuItem.Text, OnMenuCopy), new MenuItem(pasteMenuItem.Text, OnMenuPaste), new MenuItem(deleteToolStripButton.Text, onDelete) });
            Controls.Add(panel2);
            // Docking is laid out from the back of the z-order forward, so bringing the Fill panel
            // to the front makes it take only the space other docked controls leave.
            panel2.BringToFront();
            // Shown or hidden through OnInputOutPutHelperEvent; it is visible in the NONE state,
            // when neither panel is enabled.
            helperLabel = new Label { Dock = DockStyle.Bottom, Height = 40, TextAlign = ContentAlignment.MiddleCenter, Text = Params.resTranslate("HelperText") };
            panel1.Controls.Add(helperLabel);
            // getButtonType classifies anything in this list as OTHER before it checks for menu
            // items.
            toolStripTools = new ArrayList { createFrameToolStripButton, selectToolStripButton };
            // Each value matches a case label in enableSingleButton, so sending a tool's key there
            // enables that tool; vocalSoundOutputTool uses "VocalSoundsAction", though
            // "SoundAction" reaches it too.
            actionKeys = new Dictionary<SAPSButton, string> {
                { monitorControlsOutputTool, "VitalSignsAction" }, { ecgOutputTool, "SetECG" }, { bpOutputTool, "BPAction" },
                { airwayOutputTool, "AirwayAction" }, { vocalSoundOutputTool, "VocalSoundsAction" }, { commentOutputTool, "CommentAction" },
                { pacingOutputTool, "SetPaceCaptureLevel" }, { breathingOutputTool, "BreathingAction" }, { mediaFilesOutputTool, "MediaAction" },
                { trendOutputTool, "TrendAction" }, { trendMaxMinOutputTool, "TrendMaxMinAction" }, { eyesOutputTool, "GenericAction: EyesAction" },
                { bleedingOutputTool, "GenericAction: BleedingAction" }, { secretionsOutputTool, "GenericAction: FluidsAction" },
                { convulsionsOutputTool, "GenericAction: ConvulsionsAction" }, { auscultationOutputTool, "GenericAction: SoundAction" },
                { energyThresholdOutputTool, "GenericAction: EnergyThresholdAction" }, { patientTimeOutputTool, "TimeoutAction" },
                { resetShockCountOutputTool, "DefibEnabled" }, { pulseStrengthOutputTool, "PulseStrengthAction" } };

            // Each printed page is drawn by OnPrintPage.
            printDocument.PrintPage += OnPrintPage;
            Text = windowTitle;
            // Builds mySAPSButtons and hooks onToggleDown to each button; setOutPutButtons loops
            // over that list, so this must run before any output state is set.
            setUserConvLayOutMode(Params.newUserConvention);
            // Starts with both tool panels and the manikin menu disabled and the helper hint
            // shown.
            setGUIState(userState.NONE);
            // Runs the toggle handler as if the select button had been pressed.
            onToggleDown(selectToolStripButton, EventArgs.Empty);
            newScenario();

            // Recorded after the layout and scenario set-up above, so ScenEdit_Resize measures
            // width changes from the window as first built.
            originalScenEditWidth = Bounds.Width;
            originalScenarioNameMargin = scenarioNameLabel.Margin.Left;
            initialized = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Centring happens here rather than in the constructor because CenterStartFrame works from
        /// screen coordinates, which depend on where the window is placed; it only acts when a
        /// centring is pending.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            checkCenterStartFrame();
        }

        private void OnMenuNewWindow(object sender, EventArgs e)
        {
            // Each window is a separate ScenEdit with its own scenario, but static fields such as
            // file_changed and pendingCenterFrame are shared by all of them.
            new ScenEdit().Show();
        }

        private void OnMenuExit(object sender, EventArgs e)
        {
            Close();
        }

        private void OnToolBox(object sender, EventArgs e)
        {
            // The check mark drives visibility; hiding panel1 lets the Fill-docked canvas take its
            // width.
            toolBoxMenuItem.Checked = !toolBoxMenuItem.Checked;
            panel1.Visible = toolBoxMenuItem.Checked;
        }

        private void OnMenuAbout(object sender, EventArgs e)
        {
            // getBuildInfo resets all three values itself; if reading the version throws early,
            // buildTime stays at DateTime(0) and prints as 0001-01-01 00:00.
            string revision = "", build = "";
            DateTime buildTime = DateTime.MinValue;
            getBuildInfo(ref revision, ref build, ref buildTime);
            string text = windowTitle + Environment.NewLine + "Version " + revision + Environment.NewLine + build + Environment.NewLine
                + "Built " + buildTime.ToString("yyyy-MM-dd HH:mm");
            // The title drops the mnemonic ampersand and trailing dots, so "&About..." becomes
            // "About"; the using block disposes the dialog once it closes.
            using (var about = new TextWindow(aboutMenuItem.Text.Replace("&", "").TrimEnd('.'), text))
                about.ShowDialog(this);
        }

        private void OnInputOutPutHelperEvent(helperAction action)
        {
            // ENABLE shows the hint and DISABLE hides it, so it is visible only while setGUIState
            // is in NONE.
            helperLabel.Visible = action == helperAction.ENABLE;
        }
    }
}
