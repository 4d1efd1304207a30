using System.Drawing.Printing;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using ZalrevelUserControls;
using System.Windows.Forms;
using SapsCommonResources;

namespace SimMan
{
	/// <summary>
	/// Main window that shows current events and a toolbox for input events.
	/// </summary>
	public partial class ScenEdit : System.Windows.Forms.Form
	{
		#region Windows Form Designer generated code

		/// <summary>
		/// Builds the localized menus, toolbar and toolboxes from resources with layout suspended;
		/// the scenario name label's left margin is 300 pixels.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScenEdit));
			this.panel1 = new System.Windows.Forms.Panel();
			this.inputOutputPanel = new System.Windows.Forms.Panel();
			this.inputOutputLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.outputLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.otherOutputLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.patientTimeOutputTool = new SimMan.SAPSButton();
			this.mediaFilesOutputTool = new SimMan.SAPSButton();
			this.commentOutputTool = new SimMan.SAPSButton();
			this.parametersLabel = new System.Windows.Forms.Label();
			this.outputLabel = new System.Windows.Forms.Label();
			this.trendsHandlersLabel = new System.Windows.Forms.Label();
			this.parametersLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.energyThresholdOutputTool = new SimMan.SAPSButton();
			this.ecgOutputTool = new SimMan.SAPSButton();
			this.bpOutputTool = new SimMan.SAPSButton();
			this.auscultationOutputTool = new SimMan.SAPSButton();
			this.monitorControlsOutputTool = new SimMan.SAPSButton();
			this.breathingOutputTool = new SimMan.SAPSButton();
			this.convulsionsOutputTool = new SimMan.SAPSButton();
			this.secretionsOutputTool = new SimMan.SAPSButton();
			this.bleedingOutputTool = new SimMan.SAPSButton();
			this.pulseStrengthOutputTool = new SimMan.SAPSButton();
			this.eyesOutputTool = new SimMan.SAPSButton();
			this.airwayOutputTool = new SimMan.SAPSButton();
			this.vocalSoundOutputTool = new SimMan.SAPSButton();
			this.pacingOutputTool = new SimMan.SAPSButton();
			this.resetShockCountOutputTool = new SimMan.SAPSButton();
			this.trendsLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.trendOutputTool = new SimMan.SAPSButton();
			this.trendMaxMinOutputTool = new SimMan.SAPSButton();
			this.otherOutputLabel = new System.Windows.Forms.Label();
			this.inputLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.inputManikinPanel = new System.Windows.Forms.Panel();
			this.manikinEventMenu = new ZalrevelUserControls.ManikinEventMenu();
			this.otherInputLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.eventTimeInputTool = new SimMan.SAPSButton();
			this.parameterLimitsInputTool = new SimMan.SAPSButton();
			this.studentActionLabel = new System.Windows.Forms.Label();
			this.inputLabel = new System.Windows.Forms.Label();
			this.studenInputLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.customActionsInputTool = new SimMan.SAPSButton();
			this.defibInputTool = new SimMan.SAPSButton();
			this.precordInputTool = new SimMan.SAPSButton();
			this.cprInputTool = new SimMan.SAPSButton();
			this.pacingInputTool = new SimMan.SAPSButton();
			this.pulseInputTool = new SimMan.SAPSButton();
			this.headTiltInputTool = new SimMan.SAPSButton();
			this.drugInputTool = new SimMan.SAPSButton();
			this.autoInputTool = new SimMan.SAPSButton();
			this.generalInputTool = new SimMan.SAPSButton();
			this.medicInputTool = new SimMan.SAPSButton();
			this.miscInputTool = new SimMan.SAPSButton();
			this.abcInputTool = new SimMan.SAPSButton();
			this.rfidDevicesInputTool = new SimMan.SAPSButton();
			this.otherInputLabel = new System.Windows.Forms.Label();
			this.stomachDistentionEventTool = new GraphicControls.GraphicToggleButton();
			this.xrayActionTool = new GraphicControls.GraphicToggleButton();
			this.fontanelleActionTool = new GraphicControls.GraphicToggleButton();
			this.torsoMotionActionTool = new GraphicControls.GraphicToggleButton();
			this.eventImageList = new System.Windows.Forms.ImageList(this.components);
			this.mainMenu1 = new System.Windows.Forms.MainMenu(this.components);
			this.FileMenuItem = new System.Windows.Forms.MenuItem();
			this.newWindowMenuItem = new System.Windows.Forms.MenuItem();
			this.newScenarioMenuItem = new System.Windows.Forms.MenuItem();
			this.openScenarioMenuItem = new System.Windows.Forms.MenuItem();
			this.saveScenarioMenuItem = new System.Windows.Forms.MenuItem();
			this.printScenarioMenuItem = new System.Windows.Forms.MenuItem();
			this.convertMenuItem = new System.Windows.Forms.MenuItem();
			this.switchUserConventionMenuItem = new System.Windows.Forms.MenuItem();
			this.convertToFromMenuItem = new System.Windows.Forms.MenuItem();
			this.convertOldMenuItem = new System.Windows.Forms.MenuItem();
			this.exitMenuItem = new System.Windows.Forms.MenuItem();
			this.EditMenuItem = new System.Windows.Forms.MenuItem();
			this.copyMenuItem = new System.Windows.Forms.MenuItem();
			this.pasteMenuItem = new System.Windows.Forms.MenuItem();
			this.selectAllMenuItem = new System.Windows.Forms.MenuItem();
			this.menuItemSeparator1 = new System.Windows.Forms.MenuItem();
			this.editEventMenusMenuItem = new System.Windows.Forms.MenuItem();
			this.menuItemSeparator2 = new System.Windows.Forms.MenuItem();
			this.menuItemStartTrendEdit = new System.Windows.Forms.MenuItem();
			this.menuItemSeparator3 = new System.Windows.Forms.MenuItem();
			this.menuItemStartCommonActionEditor = new System.Windows.Forms.MenuItem();
			this.ViewMenuItem = new System.Windows.Forms.MenuItem();
			this.listUsedMenuItem = new System.Windows.Forms.MenuItem();
			this.toolBoxMenuItem = new System.Windows.Forms.MenuItem();
			this.showLatestConverterLog = new System.Windows.Forms.MenuItem();
			this.SettingsMenuItem = new System.Windows.Forms.MenuItem();
			this.pageSettingsMenuItem = new System.Windows.Forms.MenuItem();
			this.printingScaleMenuItem = new System.Windows.Forms.MenuItem();
			this.scale50MenuItem = new System.Windows.Forms.MenuItem();
			this.scale100MenuItem = new System.Windows.Forms.MenuItem();
			this.scale150MenuItem = new System.Windows.Forms.MenuItem();
			this.scale200MenuItem = new System.Windows.Forms.MenuItem();
			this.menuItemShowWarnings = new System.Windows.Forms.MenuItem();
			this.HelpMenuItem = new System.Windows.Forms.MenuItem();
			this.showHelpMenuItem = new System.Windows.Forms.MenuItem();
			this.aboutMenuItem = new System.Windows.Forms.MenuItem();
			this.printPreviewDialog = new System.Windows.Forms.PrintPreviewDialog();
			this.toolStripTop = new System.Windows.Forms.ToolStrip();
			this.newToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.loadToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.saveToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.helpToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.printToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.createFrameToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.selectToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.editCommonActionToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.deleteToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.undoToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.redoToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.scenarioNameLabel = new System.Windows.Forms.ToolStripLabel();
			this.panel1.SuspendLayout();
			this.inputOutputPanel.SuspendLayout();
			this.inputOutputLayoutPanel.SuspendLayout();
			this.outputLayoutPanel.SuspendLayout();
			this.otherOutputLayoutPanel.SuspendLayout();
			this.parametersLayoutPanel.SuspendLayout();
			this.trendsLayoutPanel.SuspendLayout();
			this.inputLayoutPanel.SuspendLayout();
			this.inputManikinPanel.SuspendLayout();
			this.otherInputLayoutPanel.SuspendLayout();
			this.studenInputLayoutPanel.SuspendLayout();
			this.toolStripTop.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.BackColor = System.Drawing.Color.Silver;
			this.panel1.Controls.Add(this.inputOutputPanel);
			this.panel1.Name = "panel1";
			// 
			// inputOutputPanel
			// 
			resources.ApplyResources(this.inputOutputPanel, "inputOutputPanel");
			this.inputOutputPanel.Controls.Add(this.inputOutputLayoutPanel);
			this.inputOutputPanel.Name = "inputOutputPanel";
			// 
			// inputOutputLayoutPanel
			// 
			resources.ApplyResources(this.inputOutputLayoutPanel, "inputOutputLayoutPanel");
			this.inputOutputLayoutPanel.Controls.Add(this.outputLayoutPanel, 0, 0);
			this.inputOutputLayoutPanel.Controls.Add(this.inputLayoutPanel, 0, 1);
			this.inputOutputLayoutPanel.Name = "inputOutputLayoutPanel";
			// 
			// outputLayoutPanel
			// 
			resources.ApplyResources(this.outputLayoutPanel, "outputLayoutPanel");
			this.outputLayoutPanel.Controls.Add(this.otherOutputLayoutPanel, 0, 6);
			this.outputLayoutPanel.Controls.Add(this.parametersLabel, 0, 1);
			this.outputLayoutPanel.Controls.Add(this.outputLabel, 0, 0);
			this.outputLayoutPanel.Controls.Add(this.trendsHandlersLabel, 0, 3);
			this.outputLayoutPanel.Controls.Add(this.parametersLayoutPanel, 0, 2);
			this.outputLayoutPanel.Controls.Add(this.trendsLayoutPanel, 0, 4);
			this.outputLayoutPanel.Controls.Add(this.otherOutputLabel, 0, 5);
			this.outputLayoutPanel.Name = "outputLayoutPanel";
			// 
			// otherOutputLayoutPanel
			// 
			resources.ApplyResources(this.otherOutputLayoutPanel, "otherOutputLayoutPanel");
			this.otherOutputLayoutPanel.Controls.Add(this.patientTimeOutputTool, 0, 0);
			this.otherOutputLayoutPanel.Controls.Add(this.mediaFilesOutputTool, 1, 0);
			this.otherOutputLayoutPanel.Controls.Add(this.commentOutputTool, 2, 0);
			this.otherOutputLayoutPanel.Name = "otherOutputLayoutPanel";
			// 
			// patientTimeOutputTool
			// 
			resources.ApplyResources(this.patientTimeOutputTool, "patientTimeOutputTool");
			this.patientTimeOutputTool.AutoCheck = false;
			this.patientTimeOutputTool.ButtonType = SimMan.SAPSButton.buttonType.Output;
			this.patientTimeOutputTool.Convention = SimMan.SAPSButton.buttonConvention.Both;
			this.patientTimeOutputTool.Mode = SimMan.SAPSButton.buttonMode.SimManAndSimBaby;
			this.patientTimeOutputTool.Name = "patientTimeOutputTool";
			this.patientTimeOutputTool.UseVisualStyleBackColor = true;
			// 
			// mediaFilesOutputTool
			// 
			resources.ApplyResources(this.mediaFilesOutputTool, "mediaFilesOutputTool");
			this.mediaFilesOutputTool.AutoCheck = false;
			this.mediaFilesOutputTool.ButtonType = SimMan.SAPSButton.buttonType.Output;
			this.mediaFilesOutputTool.Convention = SimMan.SAPSButton.buttonConvention.Both;
			this.mediaFilesOutputTool.Mode = SimMan.SAPSButton.buttonMode.SimManAndSimBaby;
			this.mediaFilesOutputTool.Name = "mediaFilesOutputTool";
			this.mediaFilesOutputTool.UseVisualStyleBackColor = true;
			// 
			// commentOutputTool
			// 
			resources.ApplyResources(this.commentOutputTool, "commentOutputTool");
			this.commentOutputTool.AutoCheck = false;
			this.commentOutputTool.ButtonType = SimMan.SAPSButton.buttonType.Output;
			this.commentOutputTool.Convention = SimMan.SAPSButton.buttonConvention.Both;
			this.commentOutputTool.Mode = SimMan.SAPSButton.buttonMode.SimManAndSimBaby;
			this.commentOutputTool.Name = "commentOutputTool";
			this.commentOutputTool.UseVisualStyleBackColor = true;
			// 
			// parametersLabel
			// 
			resources.ApplyResources(this.parametersLabel, "parametersLabel");
			this.parametersLabel.Name = "parametersLabel";
			// 
			// outputLabel
			// 
			this.outputLabel.AllowDrop = true;
			resources.ApplyResources(this.outputLabel, "outputLabel");
			this.outputLabel.BackColor = System.Drawing.Color.Gray;
			this.outputLabel.Name = "outputLabel";
			// 
			// trendsHandlersLabel
			// 
			resources.ApplyResources(this.trendsHandlersLabel, "trendsHandlersLabel");
			this.trendsHandlersLabel.Name = "trendsHandlersLabel";
			// 
			// parametersLayoutPanel
			// 
			resources.ApplyResources(this.parametersLayoutPanel, "parametersLayoutPanel");
			this.parametersLayoutPanel.Controls.Add(this.energyThresholdOutputTool, 0, 3);
			this.parametersLayoutPanel.Controls.Add(this.ecgOutputTool, 0, 0);
			this.parametersLayoutPanel.Controls.Add(this.bpOutputTool, 1, 0);
			this.parametersLayoutPanel.Controls.Add(this.auscultationOutputTool, 2, 1);
			this.parametersLayoutPanel.Controls.Add(this.monitorControlsOutputTool, 0, 1);
			this.parametersLayoutPanel.Controls.Add(this.breathingOutputTool, 2, 0);
			this.parametersLayoutPanel.Controls.Add(this.convulsionsOutputTool, 2, 4);
			this.parametersLayoutPanel.Controls.Add(this.secretionsOutputTool, 1, 4);
			this.parametersLayoutPanel.Controls.Add(this.bleedingOutputTool, 0, 4);
			this.parametersLayoutPanel.Controls.Add(this.pulseStrengthOutputTool, 2, 2);
			this.parametersLayoutPanel.Controls.Add(this.eyesOutputTool, 1, 2);
			this.parametersLayoutPanel.Controls.Add(this.airwayOutputTool, 0, 2);
			this.parametersLayoutPanel.Controls.Add(this.vocalSoundOutputTool, 1, 1);
			this.parametersLayoutPanel.Controls.Add(this.pacingOutputTool, 2, 3);
			this.parametersLayoutPanel.Controls.Add(this.resetShockCountOutputTool, 1, 3);
			this.parametersLayoutPanel.Name = "parametersLayoutPanel";
			// 
			// energyThresholdOutputTool
			// 
			resources.ApplyResources(this.energyThresholdOutputTool, "energyThresholdOutputTool");
			this.energyThresholdOutputTool.AutoCheck = false;
			this.energyThresholdOutputTool.ButtonType = SimMan.SAPSButton.buttonType.Output;
			this.energyThresholdOutputTool.Convention = SimMan.SAPSButton.buttonConvention.Both;
			this.energyThresholdOutputTool.Mode = SimMan.SAPSButton.buttonMode.SimManAndSimBaby;
			this.energyThresholdOutputTool.Name = "energyThresholdOutputTool";
			this.energyThresholdOutputTool.UseVisualStyleBackColor = true;
			// 
			// ecgOutputTool
			// 
			resources.ApplyResources(this.ecgOutputTool, "ecgOutputTool");
			this.ecgOutputTool.AutoCheck = false;
			this.ecgOutputTool.ButtonType = SimMan.SAPSButton.buttonType.Output;
			this.ecgOutputTool.Convention = SimMan.SAPSButton.buttonConvention.Both;
			this.ecgOutputTool.Mode = SimMan.SAPSButton.buttonMode.SimManAndSimBaby;
			this.ecgOutputTool.Name = "ecgOutputTool";
			this.ecgOutputTool.UseVisualStyleBackColor = true;
			// 
			// bpOutputTool
			// 
			resources.ApplyResources(this.bpOutputTool, "bpOutputTool");
			this.bpOutputTool.AutoCheck = false;
			this.bpOutputTool.ButtonType = SimMan.SAPSButton.buttonType.Output;
			this.bpOutputTool.Convention = SimMan.SAPSButton.buttonConvention.Both;
			this.bpOutputTool.Mode = SimMan.SAPSButton.buttonMode.SimManAndSimBaby;
			this.bpOutputTool.Name = "bpOutputTool";
			this.bpOutputTool.ThreeState = true;
			this.bpOutputTool.UseVisualStyleBackColor = true;
			// 
			// auscultationOutputTool
			// 
			resources.ApplyResources(this.auscultationOutputTool, "auscultationOutputTool");
			this.auscultationOutputTool.AutoCheck = false;
			this.auscultationOutputTool.ButtonType = SimMan.SAPSButton.buttonType.Output;
			this.auscultationOutputTool.Convention = SimMan.SAPSButton.buttonConvention.Both;
			this.auscultationOutputTool.Mode = SimMan.SAPSButton.buttonMode.SimManAndSimBaby;
			this.auscultationOutputTool.Name = "auscultationOutputTool";
			this.auscultationOutputTool.UseVisualStyleBackColor = true;
			// 
			// monitorControlsOutputTool
			// 
			resources.ApplyResources(this.monitorControlsOutputTool, "monitorControlsOutputTool");
			this.monitorControlsOutputTool.ButtonType = SimMan.SAPSButton.buttonType.Output;
			this.monitorControlsOutputTool.Convention = SimMan.SAPSButton.buttonConvention.Both;
			this.monitorControlsOutputTool.Mode = SimMan.SAPSButton.buttonMode.SimManAndSimBaby;
			this.monitorControlsOutputTool.Name = "monitorControlsOutputTool";
			this.monitorControlsOutputTool.UseVisualStyleBackColor = true;
			// 
			// breathingOutputTool
			// 
			resources.ApplyResources(this.breathingOutputTool, "breathingOutputTool");
			this.breathingOutputTool.AutoCheck = false;
			this.breathingOutputTool.ButtonType = SimMan.SAPSButton.buttonType.Output;
			this.breathingOutputTool.Convention = SimMan.SAPSButton.buttonConvention.Both;
			this.breathingOutputTool.Mode = SimMan.SAPSButton.buttonMode.SimManAndSimBaby;
			this.breathingOutputTool.Name = "breathingOutputTool";
			this.breathingOutputTool.ThreeState = true;
			this.breathingOutputTool.UseVisualStyleBackColor = true;
			// 
			// convulsionsOutputTool
			// 
			resources.ApplyResources(this.convulsionsOutputTool, "convulsionsOutputTool");
			this.convulsionsOutputTool.AutoCheck = false;
			this.convulsionsOutputTool.ButtonType = SimMan.SAPSButton.buttonType.Output;
			this.convulsionsOutputTool.Convention = SimMan.SAPSButton.buttonConvention.Both;
			this.convulsionsOutputTool.Mode = SimMan.SAPSButton.buttonMode.SimManAndSimBaby;
			this.convulsionsOutputTool.Name = "convulsionsOutputTool";
			this.convulsionsOutputTool.UseVisualStyleBackColor = true;
			// 
			// secretionsOutputTool
			// 
			resources.ApplyResources(this.secretionsOutputTool, "secretionsOutputTool");
			this.secretionsOutputTool.AutoCheck = false;
			this.secretionsOutputTool.ButtonType = SimMan.SAPSButton.buttonType.Output;
			this.secretionsOutputTool.Convention = SimMan.SAPSButton.buttonConvention.Both;
			this.secretionsOutputTool.Mode = SimMan.SAPSButton.buttonMode.SimManAndSimBaby;
			this.secretionsOutputTool.Name = "secretionsOutputTool";
			this.secretionsOutputTool.UseVisualStyleBackColor = true;
			// 
			// bleedingOutputTool
			// 
			resources.ApplyResources(this.bleedingOutputTool, "bleedingOutputTool");
			this.bleedingOutputTool.AutoCheck = false;
			this.bleedingOutputTool.ButtonType = SimMan.SAPSButton.buttonType.Output;
			this.bleedingOutputTool.Convention = SimMan.SAPSButton.buttonConvention.Both;
			this.bleedingOutputTool.Mode = SimMan.SAPSButton.buttonMode.SimManAndSimBaby;
			this.bleedingOutputTool.Name = "bleedingOutputTool";
			this.bleedingOutputTool.UseVisualStyleBackColor = true;
			// 
			// pulseStrengthOutputTool
			// 
			resources.ApplyResources(this.pulseStrengthOutputTool, "pulseStrengthOutputTool");
			this.pulseStrengthOutputTool.AutoCheck = false;
			this.pulseStrengthOutputTool.ButtonType = SimMan.SAPSButton.buttonType.Output;
			this.pulseStrengthOutputTool.Convention = SimMan.SAPSButton.buttonConvention.Both;
			this.pulseStrengthOutputTool.Mode = SimMan.SAPSButton.buttonMode.SimManAndSimBaby;
			this.pulseStrengthOutputTool.Name = "pulseStrengthOutputTool";
			this.pulseStrengthOutputTool.UseVisualStyleBackColor = true;
			// 
			// eyesOutputTool
			// 
			resources.ApplyResources(this.eyesOutputTool, "eyesOutputTool");
			this.eyesOutputTool.AutoCheck = false;
			this.eyesOutputTool.ButtonType = SimMan.SAPSButton.buttonType.Output;
			this.eyesOutputTool.Convention = SimMan.SAPSButton.buttonConvention.Both;
			this.eyesOutputTool.Mode = SimMan.SAPSButton.buttonMode.SimManAndSimBaby;
			this.eyesOutputTool.Name = "eyesOutputTool";
			this.eyesOutputTool.UseVisualStyleBackColor = true;
			// 
			// airwayOutputTool
			// 
			resources.ApplyResources(this.airwayOutputTool, "airwayOutputTool");
			this.airwayOutputTool.AutoCheck = false;
			this.airwayOutputTool.ButtonType = SimMan.SAPSButton.buttonType.Output;
			this.airwayOutputTool.Convention = SimMan.SAPSButton.buttonConvention.Both;
			this.airwayOutputTool.Mode = SimMan.SAPSButton.buttonMode.SimManAndSimBaby;
			this.airwayOutputTool.Name = "airwayOutputTool";
			this.airwayOutputTool.UseVisualStyleBackColor = true;
			// 
			// vocalSoundOutputTool
			// 
			resources.ApplyResources(this.vocalSoundOutputTool, "vocalSoundOutputTool");
			this.vocalSoundOutputTool.AutoCheck = false;
			this.vocalSoundOutputTool.ButtonType = SimMan.SAPSButton.buttonType.Output;
			this.vocalSoundOutputTool.Convention = SimMan.SAPSButton.buttonConvention.Both;
			this.vocalSoundOutputTool.Mode = SimMan.SAPSButton.buttonMode.SimManAndSimBaby;
			this.vocalSoundOutputTool.Name = "vocalSoundOutputTool";
			this.vocalSoundOutputTool.UseVisualStyleBackColor = true;
			// 
			// pacingOutputTool
			// 
			resources.ApplyResources(this.pacingOutputTool, "pacingOutputTool");
			this.pacingOutputTool.AutoCheck = false;
			this.pacingOutputTool.ButtonType = SimMan.SAPSButton.buttonType.Output;
			this.pacingOutputTool.Convention = SimMan.SAPSButton.buttonConvention.Both;
			this.pacingOutputTool.Mode = SimMan.SAPSButton.buttonMode.SimManAndSimBaby;
			this.pacingOutputTool.Name = "pacingOutputTool";
			this.pacingOutputTool.UseVisualStyleBackColor = true;
			// 
			// resetShockCountOutputTool
			// 
			resources.ApplyResources(this.resetShockCountOutputTool, "resetShockCountOutputTool");
			this.resetShockCountOutputTool.AutoCheck = false;
			this.resetShockCountOutputTool.ButtonType = SimMan.SAPSButton.buttonType.Output;
			this.resetShockCountOutputTool.Convention = SimMan.SAPSButton.buttonConvention.Both;
			this.resetShockCountOutputTool.Mode = SimMan.SAPSButton.buttonMode.SimManAndSimBaby;
			this.resetShockCountOutputTool.Name = "resetShockCountOutputTool";
			this.resetShockCountOutputTool.UseVisualStyleBackColor = true;
			// 
			// trendsLayoutPanel
			// 
			resources.ApplyResources(this.trendsLayoutPanel, "trendsLayoutPanel");
			this.trendsLayoutPanel.Controls.Add(this.trendOutputTool, 0, 0);
			this.trendsLayoutPanel.Controls.Add(this.trendMaxMinOutputTool, 2, 0);
			this.trendsLayoutPanel.Name = "trendsLayoutPanel";
			// 
			// trendOutputTool
			// 
			resources.ApplyResources(this.trendOutputTool, "trendOutputTool");
			this.trendOutputTool.AutoCheck = false;
			this.trendOutputTool.ButtonType = SimMan.SAPSButton.buttonType.Output;
			this.trendOutputTool.Convention = SimMan.SAPSButton.buttonConvention.Both;
			this.trendOutputTool.Mode = SimMan.SAPSButton.buttonMode.SimManAndSimBaby;
			this.trendOutputTool.Name = "trendOutputTool";
			this.trendOutputTool.UseVisualStyleBackColor = true;
			// 
			// trendMaxMinOutputTool
			// 
			resources.ApplyResources(this.trendMaxMinOutputTool, "trendMaxMinOutputTool");
			this.trendMaxMinOutputTool.AutoCheck = false;
			this.trendMaxMinOutputTool.ButtonType = SimMan.SAPSButton.buttonType.Output;
			this.trendMaxMinOutputTool.Convention = SimMan.SAPSButton.buttonConvention.Both;
			this.trendMaxMinOutputTool.Mode = SimMan.SAPSButton.buttonMode.SimManAndSimBaby;
			this.trendMaxMinOutputTool.Name = "trendMaxMinOutputTool";
			this.trendMaxMinOutputTool.UseVisualStyleBackColor = true;
			// 
			// otherOutputLabel
			// 
			resources.ApplyResources(this.otherOutputLabel, "otherOutputLabel");
			this.otherOutputLabel.Name = "otherOutputLabel";
			// 
			// inputLayoutPanel
			// 
			resources.ApplyResources(this.inputLayoutPanel, "inputLayoutPanel");
			this.inputLayoutPanel.Controls.Add(this.inputManikinPanel, 0, 3);
			this.inputLayoutPanel.Controls.Add(this.otherInputLayoutPanel, 0, 5);
			this.inputLayoutPanel.Controls.Add(this.studentActionLabel, 0, 1);
			this.inputLayoutPanel.Controls.Add(this.inputLabel, 0, 0);
			this.inputLayoutPanel.Controls.Add(this.studenInputLayoutPanel, 0, 2);
			this.inputLayoutPanel.Controls.Add(this.otherInputLabel, 0, 4);
			this.inputLayoutPanel.Name = "inputLayoutPanel";
			// 
			// inputManikinPanel
			// 
			this.inputManikinPanel.Controls.Add(this.manikinEventMenu);
			resources.ApplyResources(this.inputManikinPanel, "inputManikinPanel");
			this.inputManikinPanel.Name = "inputManikinPanel";
			// 
			// manikinEventMenu
			// 
			resources.ApplyResources(this.manikinEventMenu, "manikinEventMenu");
			this.manikinEventMenu.Name = "manikinEventMenu";
			// 
			// otherInputLayoutPanel
			// 
			resources.ApplyResources(this.otherInputLayoutPanel, "otherInputLayoutPanel");
			this.otherInputLayoutPanel.Controls.Add(this.eventTimeInputTool, 1, 0);
			this.otherInputLayoutPanel.Controls.Add(this.parameterLimitsInputTool, 2, 0);
			this.otherInputLayoutPanel.Name = "otherInputLayoutPanel";
			// 
			// eventTimeInputTool
			// 
			resources.ApplyResources(this.eventTimeInputTool, "eventTimeInputTool");
			this.eventTimeInputTool.AutoCheck = false;
			this.eventTimeInputTool.ButtonType = SimMan.SAPSButton.buttonType.Input;
			this.eventTimeInputTool.Convention = SimMan.SAPSButton.buttonConvention.Both;
			this.eventTimeInputTool.Mode = SimMan.SAPSButton.buttonMode.SimManAndSimBaby;
			this.eventTimeInputTool.Name = "eventTimeInputTool";
			this.eventTimeInputTool.UseVisualStyleBackColor = true;
			// 
			// parameterLimitsInputTool
			// 
			resources.ApplyResources(this.parameterLimitsInputTool, "parameterLimitsInputTool");
			this.parameterLimitsInputTool.AutoCheck = false;
			this.parameterLimitsInputTool.ButtonType = SimMan.SAPSButton.buttonType.Input;
			this.parameterLimitsInputTool.Convention = SimMan.SAPSButton.buttonConvention.Both;
			this.parameterLimitsInputTool.Mode = SimMan.SAPSButton.buttonMode.SimManAndSimBaby;
			this.parameterLimitsInputTool.Name = "parameterLimitsInputTool";
			this.parameterLimitsInputTool.UseVisualStyleBackColor = true;
			// 
			// studentActionLabel
			// 
			resources.ApplyResources(this.studentActionLabel, "studentActionLabel");
			this.studentActionLabel.Name = "studentActionLabel";
			// 
			// inputLabel
			// 
			this.inputLabel.AllowDrop = true;
			resources.ApplyResources(this.inputLabel, "inputLabel");
			this.inputLabel.BackColor = System.Drawing.Color.Gray;
			this.inputLabel.Name = "inputLabel";
			// 
			// studenInputLayoutPanel
			// 
			resources.ApplyResources(this.studenInputLayoutPanel, "studenInputLayoutPanel");
			this.studenInputLayoutPanel.Controls.Add(this.cprInputTool, 0, 6);
			this.studenInputLayoutPanel.Controls.Add(this.drugInputTool, 0, 0);
			this.studenInputLayoutPanel.Controls.Add(this.autoInputTool, 1, 0);
			this.studenInputLayoutPanel.Controls.Add(this.abcInputTool, 0, 4);
			this.studenInputLayoutPanel.Controls.Add(this.generalInputTool, 0, 1);
			this.studenInputLayoutPanel.Controls.Add(this.rfidDevicesInputTool, 2, 0);
			this.studenInputLayoutPanel.Controls.Add(this.miscInputTool, 1, 4);
			this.studenInputLayoutPanel.Controls.Add(this.medicInputTool, 2, 4);
			this.studenInputLayoutPanel.Controls.Add(this.customActionsInputTool, 1, 1);
			this.studenInputLayoutPanel.Controls.Add(this.precordInputTool, 2, 7);
			this.studenInputLayoutPanel.Controls.Add(this.defibInputTool, 1, 7);
			this.studenInputLayoutPanel.Controls.Add(this.pulseInputTool, 0, 7);
			this.studenInputLayoutPanel.Controls.Add(this.headTiltInputTool, 2, 6);
			this.studenInputLayoutPanel.Controls.Add(this.pacingInputTool, 1, 6);
			this.studenInputLayoutPanel.Name = "studenInputLayoutPanel";
			// 
			// customActionsInputTool
			// 
			resources.ApplyResources(this.customActionsInputTool, "customActionsInputTool");
			this.customActionsInputTool.AutoCheck = false;
			this.customActionsInputTool.ButtonType = SimMan.SAPSButton.buttonType.Input;
			this.customActionsInputTool.Convention = SimMan.SAPSButton.buttonConvention.New;
			this.customActionsInputTool.Mode = SimMan.SAPSButton.buttonMode.SimManAndSimBaby;
			this.customActionsInputTool.Name = "customActionsInputTool";
			this.customActionsInputTool.UseVisualStyleBackColor = true;
			// 
			// defibInputTool
			// 
			resources.ApplyResources(this.defibInputTool, "defibInputTool");
			this.defibInputTool.AutoCheck = false;
			this.defibInputTool.ButtonType = SimMan.SAPSButton.buttonType.Input;
			this.defibInputTool.Convention = SimMan.SAPSButton.buttonConvention.Both;
			this.defibInputTool.Mode = SimMan.SAPSButton.buttonMode.SimManAndSimBaby;
			this.defibInputTool.Name = "defibInputTool";
			this.defibInputTool.UseVisualStyleBackColor = true;
			// 
			// precordInputTool
			// 
			resources.ApplyResources(this.precordInputTool, "precordInputTool");
			this.precordInputTool.AutoCheck = false;
			this.precordInputTool.ButtonType = SimMan.SAPSButton.buttonType.Input;
			this.precordInputTool.Convention = SimMan.SAPSButton.buttonConvention.Both;
			this.precordInputTool.Mode = SimMan.SAPSButton.buttonMode.SimManAndSimBaby;
			this.precordInputTool.Name = "precordInputTool";
			this.precordInputTool.UseVisualStyleBackColor = true;
			// 
			// cprInputTool
			// 
			resources.ApplyResources(this.cprInputTool, "cprInputTool");
			this.cprInputTool.AutoCheck = false;
			this.cprInputTool.ButtonType = SimMan.SAPSButton.buttonType.Input;
			this.cprInputTool.Convention = SimMan.SAPSButton.buttonConvention.Both;
			this.cprInputTool.Mode = SimMan.SAPSButton.buttonMode.SimManAndSimBaby;
			this.cprInputTool.Name = "cprInputTool";
			this.cprInputTool.UseVisualStyleBackColor = true;
			// 
			// pacingInputTool
			// 
			resources.ApplyResources(this.pacingInputTool, "pacingInputTool");
			this.pacingInputTool.AutoCheck = false;
			this.pacingInputTool.ButtonType = SimMan.SAPSButton.buttonType.Input;
			this.pacingInputTool.Convention = SimMan.SAPSButton.buttonConvention.Both;
			this.pacingInputTool.Mode = SimMan.SAPSButton.buttonMode.SimManAndSimBaby;
			this.pacingInputTool.Name = "pacingInputTool";
			this.pacingInputTool.UseVisualStyleBackColor = true;
			// 
			// pulseInputTool
			// 
			resources.ApplyResources(this.pulseInputTool, "pulseInputTool");
			this.pulseInputTool.AutoCheck = false;
			this.pulseInputTool.ButtonType = SimMan.SAPSButton.buttonType.Input;
			this.pulseInputTool.Convention = SimMan.SAPSButton.buttonConvention.Both;
			this.pulseInputTool.Mode = SimMan.SAPSButton.buttonMode.SimManAndSimBaby;
			this.pulseInputTool.Name = "pulseInputTool";
			this.pulseInputTool.UseVisualStyleBackColor = true;
			// 
			// headTiltInputTool
			// 
			resources.ApplyResources(this.headTiltInputTool, "headTiltInputTool");
			this.headTiltInputTool.AutoCheck = false;
			this.headTiltInputTool.ButtonType = SimMan.SAPSButton.buttonType.Input;
			this.headTiltInputTool.Convention = SimMan.SAPSButton.buttonConvention.Both;
			this.headTiltInputTool.Mode = SimMan.SAPSButton.buttonMode.SimManAndSimBaby;
			this.headTiltInputTool.Name = "headTiltInputTool";
			this.headTiltInputTool.UseVisualStyleBackColor = true;
			// 
			// drugInputTool
			// 
			resources.ApplyResources(this.drugInputTool, "drugInputTool");
			this.drugInputTool.AutoCheck = false;
			this.drugInputTool.ButtonType = SimMan.SAPSButton.buttonType.Input;
			this.drugInputTool.Convention = SimMan.SAPSButton.buttonConvention.Both;
			this.drugInputTool.Mode = SimMan.SAPSButton.buttonMode.SimManAndSimBaby;
			this.drugInputTool.Name = "drugInputTool";
			this.drugInputTool.UseVisualStyleBackColor = true;
			// 
			// autoInputTool
			// 
			resources.ApplyResources(this.autoInputTool, "autoInputTool");
			this.autoInputTool.AutoCheck = false;
			this.autoInputTool.ButtonType = SimMan.SAPSButton.buttonType.Input;
			this.autoInputTool.Convention = SimMan.SAPSButton.buttonConvention.Both;
			this.autoInputTool.Mode = SimMan.SAPSButton.buttonMode.SimManAndSimBaby;
			this.autoInputTool.Name = "autoInputTool";
			this.autoInputTool.ThreeState = true;
			this.autoInputTool.UseVisualStyleBackColor = true;
			// 
			// generalInputTool
			// 
			resources.ApplyResources(this.generalInputTool, "generalInputTool");
			this.generalInputTool.AutoCheck = false;
			this.generalInputTool.ButtonType = SimMan.SAPSButton.buttonType.Input;
			this.generalInputTool.Convention = SimMan.SAPSButton.buttonConvention.New;
			this.generalInputTool.Mode = SimMan.SAPSButton.buttonMode.SimManAndSimBaby;
			this.generalInputTool.Name = "generalInputTool";
			this.generalInputTool.UseVisualStyleBackColor = true;
			// 
			// medicInputTool
			// 
			resources.ApplyResources(this.medicInputTool, "medicInputTool");
			this.medicInputTool.AutoCheck = false;
			this.medicInputTool.ButtonType = SimMan.SAPSButton.buttonType.Input;
			this.medicInputTool.Convention = SimMan.SAPSButton.buttonConvention.Old;
			this.medicInputTool.Mode = SimMan.SAPSButton.buttonMode.SimManAndSimBaby;
			this.medicInputTool.Name = "medicInputTool";
			this.medicInputTool.UseVisualStyleBackColor = true;
			// 
			// miscInputTool
			// 
			resources.ApplyResources(this.miscInputTool, "miscInputTool");
			this.miscInputTool.AutoCheck = false;
			this.miscInputTool.ButtonType = SimMan.SAPSButton.buttonType.Input;
			this.miscInputTool.Convention = SimMan.SAPSButton.buttonConvention.Old;
			this.miscInputTool.Mode = SimMan.SAPSButton.buttonMode.SimManAndSimBaby;
			this.miscInputTool.Name = "miscInputTool";
			this.miscInputTool.UseVisualStyleBackColor = true;
			// 
			// abcInputTool
			// 
			resources.ApplyResources(this.abcInputTool, "abcInputTool");
			this.abcInputTool.AutoCheck = false;
			this.abcInputTool.ButtonType = SimMan.SAPSButton.buttonType.Input;
			this.abcInputTool.Convention = SimMan.SAPSButton.buttonConvention.Old;
			this.abcInputTool.Mode = SimMan.SAPSButton.buttonMode.SimManAndSimBaby;
			this.abcInputTool.Name = "abcInputTool";
			this.abcInputTool.UseVisualStyleBackColor = true;
			// 
			// rfidDevicesInputTool
			// 
			resources.ApplyResources(this.rfidDevicesInputTool, "rfidDevicesInputTool");
			this.rfidDevicesInputTool.AutoCheck = false;
			this.rfidDevicesInputTool.ButtonType = SimMan.SAPSButton.buttonType.Input;
			this.rfidDevicesInputTool.Convention = SimMan.SAPSButton.buttonConvention.Old;
			this.rfidDevicesInputTool.Mode = SimMan.SAPSButton.buttonMode.SimManAndSimBaby;
			this.rfidDevicesInputTool.Name = "rfidDevicesInputTool";
			this.rfidDevicesInputTool.UseVisualStyleBackColor = true;
			// 
			// otherInputLabel
			// 
			resources.ApplyResources(this.otherInputLabel, "otherInputLabel");
			this.otherInputLabel.Name = "otherInputLabel";
			// 
			// stomachDistentionEventTool
			// 
			resources.ApplyResources(this.stomachDistentionEventTool, "stomachDistentionEventTool");
			this.stomachDistentionEventTool.Name = "stomachDistentionEventTool";
			this.stomachDistentionEventTool.NormalImage = ((System.Drawing.Image)(resources.GetObject("stomachDistentionEventTool.NormalImage")));
			this.stomachDistentionEventTool.PressedImage = ((System.Drawing.Image)(resources.GetObject("stomachDistentionEventTool.PressedImage")));
			// 
			// xrayActionTool
			// 
			resources.ApplyResources(this.xrayActionTool, "xrayActionTool");
			this.xrayActionTool.Name = "xrayActionTool";
			this.xrayActionTool.NormalImage = ((System.Drawing.Image)(resources.GetObject("xrayActionTool.NormalImage")));
			this.xrayActionTool.PressedImage = ((System.Drawing.Image)(resources.GetObject("xrayActionTool.PressedImage")));
			// 
			// fontanelleActionTool
			// 
			resources.ApplyResources(this.fontanelleActionTool, "fontanelleActionTool");
			this.fontanelleActionTool.Name = "fontanelleActionTool";
			this.fontanelleActionTool.NormalImage = ((System.Drawing.Image)(resources.GetObject("fontanelleActionTool.NormalImage")));
			this.fontanelleActionTool.PressedImage = ((System.Drawing.Image)(resources.GetObject("fontanelleActionTool.PressedImage")));
			// 
			// torsoMotionActionTool
			// 
			resources.ApplyResources(this.torsoMotionActionTool, "torsoMotionActionTool");
			this.torsoMotionActionTool.Name = "torsoMotionActionTool";
			this.torsoMotionActionTool.NormalImage = ((System.Drawing.Image)(resources.GetObject("torsoMotionActionTool.NormalImage")));
			this.torsoMotionActionTool.PressedImage = ((System.Drawing.Image)(resources.GetObject("torsoMotionActionTool.PressedImage")));
			// 
			// eventImageList
			// 
			this.eventImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("eventImageList.ImageStream")));
			this.eventImageList.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(199)))), ((int)(((byte)(219)))));
			this.eventImageList.Images.SetKeyName(0, "");
			this.eventImageList.Images.SetKeyName(1, "");
			this.eventImageList.Images.SetKeyName(2, "");
			this.eventImageList.Images.SetKeyName(3, "");
			this.eventImageList.Images.SetKeyName(4, "");
			this.eventImageList.Images.SetKeyName(5, "");
			this.eventImageList.Images.SetKeyName(6, "");
			this.eventImageList.Images.SetKeyName(7, "");
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.FileMenuItem,
            this.EditMenuItem,
            this.ViewMenuItem,
            this.SettingsMenuItem,
            this.HelpMenuItem});
			// 
			// FileMenuItem
			// 
			this.FileMenuItem.Index = 0;
			this.FileMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.newWindowMenuItem,
            this.newScenarioMenuItem,
            this.openScenarioMenuItem,
            this.saveScenarioMenuItem,
            this.printScenarioMenuItem,
            this.convertMenuItem,
            this.exitMenuItem});
			resources.ApplyResources(this.FileMenuItem, "FileMenuItem");
			// 
			// newWindowMenuItem
			// 
			this.newWindowMenuItem.Index = 0;
			resources.ApplyResources(this.newWindowMenuItem, "newWindowMenuItem");
			this.newWindowMenuItem.Click += new System.EventHandler(this.OnMenuNewWindow);
			// 
			// newScenarioMenuItem
			// 
			this.newScenarioMenuItem.Index = 1;
			resources.ApplyResources(this.newScenarioMenuItem, "newScenarioMenuItem");
			this.newScenarioMenuItem.Click += new System.EventHandler(this.OnMenuNewScenario);
			// 
			// openScenarioMenuItem
			// 
			this.openScenarioMenuItem.Index = 2;
			resources.ApplyResources(this.openScenarioMenuItem, "openScenarioMenuItem");
			this.openScenarioMenuItem.Click += new System.EventHandler(this.OnMenuLoad);
			// 
			// saveScenarioMenuItem
			// 
			this.saveScenarioMenuItem.Index = 3;
			resources.ApplyResources(this.saveScenarioMenuItem, "saveScenarioMenuItem");
			this.saveScenarioMenuItem.Click += new System.EventHandler(this.OnMenuSave);
			// 
			// printScenarioMenuItem
			// 
			this.printScenarioMenuItem.Index = 4;
			resources.ApplyResources(this.printScenarioMenuItem, "printScenarioMenuItem");
			this.printScenarioMenuItem.Click += new System.EventHandler(this.OnMenuPrint);
			// 
			// convertMenuItem
			// 
			this.convertMenuItem.Index = 5;
			this.convertMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.switchUserConventionMenuItem,
            this.convertToFromMenuItem,
            this.convertOldMenuItem});
			resources.ApplyResources(this.convertMenuItem, "convertMenuItem");
			// 
			// switchUserConventionMenuItem
			// 
			this.switchUserConventionMenuItem.Index = 0;
			resources.ApplyResources(this.switchUserConventionMenuItem, "switchUserConventionMenuItem");
			this.switchUserConventionMenuItem.Click += new System.EventHandler(this.switchUserConventionMenuItem_Click);
			// 
			// convertToFromMenuItem
			// 
			this.convertToFromMenuItem.Index = 1;
			resources.ApplyResources(this.convertToFromMenuItem, "convertToFromMenuItem");
			this.convertToFromMenuItem.Click += new System.EventHandler(this.OnMenuConvertToFrom);
			// 
			// convertOldMenuItem
			// 
			this.convertOldMenuItem.Index = 2;
			resources.ApplyResources(this.convertOldMenuItem, "convertOldMenuItem");
			this.convertOldMenuItem.Click += new System.EventHandler(this.OnMenuConvertOld);
			// 
			// exitMenuItem
			// 
			this.exitMenuItem.Index = 6;
			resources.ApplyResources(this.exitMenuItem, "exitMenuItem");
			this.exitMenuItem.Click += new System.EventHandler(this.OnMenuExit);
			// 
			// EditMenuItem
			// 
			this.EditMenuItem.Index = 1;
			this.EditMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.copyMenuItem,
            this.pasteMenuItem,
            this.selectAllMenuItem,
            this.menuItemSeparator1,
            this.editEventMenusMenuItem,
            this.menuItemSeparator2,
            this.menuItemStartTrendEdit,
            this.menuItemSeparator3,
            this.menuItemStartCommonActionEditor});
			resources.ApplyResources(this.EditMenuItem, "EditMenuItem");
			// 
			// copyMenuItem
			// 
			this.copyMenuItem.Index = 0;
			resources.ApplyResources(this.copyMenuItem, "copyMenuItem");
			this.copyMenuItem.Click += new System.EventHandler(this.OnMenuCopy);
			// 
			// pasteMenuItem
			// 
			this.pasteMenuItem.Index = 1;
			resources.ApplyResources(this.pasteMenuItem, "pasteMenuItem");
			this.pasteMenuItem.Click += new System.EventHandler(this.OnMenuPaste);
			// 
			// selectAllMenuItem
			// 
			this.selectAllMenuItem.Index = 2;
			resources.ApplyResources(this.selectAllMenuItem, "selectAllMenuItem");
			this.selectAllMenuItem.Click += new System.EventHandler(this.OnMenuSelectAll);
			// 
			// menuItemSeparator1
			// 
			this.menuItemSeparator1.Index = 3;
			resources.ApplyResources(this.menuItemSeparator1, "menuItemSeparator1");
			// 
			// editEventMenusMenuItem
			// 
			this.editEventMenusMenuItem.Index = 4;
			resources.ApplyResources(this.editEventMenusMenuItem, "editEventMenusMenuItem");
			this.editEventMenusMenuItem.Click += new System.EventHandler(this.OnMenuEditEventMenus);
			// 
			// menuItemSeparator2
			// 
			this.menuItemSeparator2.Index = 5;
			resources.ApplyResources(this.menuItemSeparator2, "menuItemSeparator2");
			// 
			// menuItemStartTrendEdit
			// 
			this.menuItemStartTrendEdit.Index = 6;
			resources.ApplyResources(this.menuItemStartTrendEdit, "menuItemStartTrendEdit");
			this.menuItemStartTrendEdit.Click += new System.EventHandler(this.menuItemStartTrendEdit_Click);
			// 
			// menuItemSeparator3
			// 
			this.menuItemSeparator3.Index = 7;
			resources.ApplyResources(this.menuItemSeparator3, "menuItemSeparator3");
			// 
			// menuItemStartCommonActionEditor
			// 
			this.menuItemStartCommonActionEditor.Index = 8;
			resources.ApplyResources(this.menuItemStartCommonActionEditor, "menuItemStartCommonActionEditor");
			this.menuItemStartCommonActionEditor.Click += new System.EventHandler(this.editCommonActionToolStripButton_Click);
			// 
			// ViewMenuItem
			// 
			this.ViewMenuItem.Index = 2;
			this.ViewMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.listUsedMenuItem,
            this.toolBoxMenuItem,
            this.showLatestConverterLog});
			resources.ApplyResources(this.ViewMenuItem, "ViewMenuItem");
			// 
			// listUsedMenuItem
			// 
			this.listUsedMenuItem.Index = 0;
			resources.ApplyResources(this.listUsedMenuItem, "listUsedMenuItem");
			this.listUsedMenuItem.Click += new System.EventHandler(this.OnListEventsTrends);
			// 
			// toolBoxMenuItem
			// 
			this.toolBoxMenuItem.Checked = true;
			this.toolBoxMenuItem.Index = 1;
			resources.ApplyResources(this.toolBoxMenuItem, "toolBoxMenuItem");
			this.toolBoxMenuItem.Click += new System.EventHandler(this.OnToolBox);
			// 
			// showLatestConverterLog
			// 
			this.showLatestConverterLog.Index = 2;
			resources.ApplyResources(this.showLatestConverterLog, "showLatestConverterLog");
			this.showLatestConverterLog.Click += new System.EventHandler(this.showLatestConverterLog_Click);
			// 
			// SettingsMenuItem
			// 
			this.SettingsMenuItem.Index = 3;
			this.SettingsMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.pageSettingsMenuItem,
            this.printingScaleMenuItem,
            this.menuItemShowWarnings});
			resources.ApplyResources(this.SettingsMenuItem, "SettingsMenuItem");
			// 
			// pageSettingsMenuItem
			// 
			this.pageSettingsMenuItem.Index = 0;
			resources.ApplyResources(this.pageSettingsMenuItem, "pageSettingsMenuItem");
			this.pageSettingsMenuItem.Click += new System.EventHandler(this.OnMenuPageSettings);
			// 
			// printingScaleMenuItem
			// 
			this.printingScaleMenuItem.Index = 1;
			this.printingScaleMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.scale50MenuItem,
            this.scale100MenuItem,
            this.scale150MenuItem,
            this.scale200MenuItem});
			resources.ApplyResources(this.printingScaleMenuItem, "printingScaleMenuItem");
			// 
			// scale50MenuItem
			// 
			this.scale50MenuItem.Index = 0;
			this.scale50MenuItem.RadioCheck = true;
			resources.ApplyResources(this.scale50MenuItem, "scale50MenuItem");
			this.scale50MenuItem.Click += new System.EventHandler(this.OnMenuScaleChosen);
			// 
			// scale100MenuItem
			// 
			this.scale100MenuItem.Checked = true;
			this.scale100MenuItem.Index = 1;
			this.scale100MenuItem.RadioCheck = true;
			resources.ApplyResources(this.scale100MenuItem, "scale100MenuItem");
			this.scale100MenuItem.Click += new System.EventHandler(this.OnMenuScaleChosen);
			// 
			// scale150MenuItem
			// 
			this.scale150MenuItem.Index = 2;
			this.scale150MenuItem.RadioCheck = true;
			resources.ApplyResources(this.scale150MenuItem, "scale150MenuItem");
			this.scale150MenuItem.Click += new System.EventHandler(this.OnMenuScaleChosen);
			// 
			// scale200MenuItem
			// 
			this.scale200MenuItem.Index = 3;
			this.scale200MenuItem.RadioCheck = true;
			resources.ApplyResources(this.scale200MenuItem, "scale200MenuItem");
			this.scale200MenuItem.Click += new System.EventHandler(this.OnMenuScaleChosen);
			// 
			// menuItemShowWarnings
			// 
			this.menuItemShowWarnings.Index = 2;
			resources.ApplyResources(this.menuItemShowWarnings, "menuItemShowWarnings");
			this.menuItemShowWarnings.Click += new System.EventHandler(this.menuItemShowWarnings_Click);
			// 
			// HelpMenuItem
			// 
			this.HelpMenuItem.Index = 4;
			this.HelpMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.showHelpMenuItem,
            this.aboutMenuItem});
			resources.ApplyResources(this.HelpMenuItem, "HelpMenuItem");
			// 
			// showHelpMenuItem
			// 
			this.showHelpMenuItem.Index = 0;
			resources.ApplyResources(this.showHelpMenuItem, "showHelpMenuItem");
			// 
			// aboutMenuItem
			// 
			this.aboutMenuItem.Index = 1;
			resources.ApplyResources(this.aboutMenuItem, "aboutMenuItem");
			this.aboutMenuItem.Click += new System.EventHandler(this.OnMenuAbout);
			// 
			// printPreviewDialog
			// 
			resources.ApplyResources(this.printPreviewDialog, "printPreviewDialog");
			this.printPreviewDialog.Name = "printPreviewDialog";
			// 
			// toolStripTop
			// 
			this.toolStripTop.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStripTop.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newToolStripButton,
            this.loadToolStripButton,
            this.saveToolStripButton,
            this.toolStripSeparator,
            this.helpToolStripButton,
            this.printToolStripButton,
            this.createFrameToolStripButton,
            this.selectToolStripButton,
            this.editCommonActionToolStripButton,
            this.toolStripSeparator1,
            this.deleteToolStripButton,
            this.undoToolStripButton,
            this.redoToolStripButton,
            this.scenarioNameLabel});
			resources.ApplyResources(this.toolStripTop, "toolStripTop");
			this.toolStripTop.Name = "toolStripTop";
			// 
			// newToolStripButton
			// 
			this.newToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.newToolStripButton, "newToolStripButton");
			this.newToolStripButton.Name = "newToolStripButton";
			this.newToolStripButton.Click += new System.EventHandler(this.OnMenuNewScenario);
			// 
			// loadToolStripButton
			// 
			this.loadToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.loadToolStripButton, "loadToolStripButton");
			this.loadToolStripButton.Name = "loadToolStripButton";
			this.loadToolStripButton.Click += new System.EventHandler(this.OnMenuLoad);
			// 
			// saveToolStripButton
			// 
			this.saveToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.saveToolStripButton, "saveToolStripButton");
			this.saveToolStripButton.Name = "saveToolStripButton";
			this.saveToolStripButton.Click += new System.EventHandler(this.OnMenuSave);
			// 
			// toolStripSeparator
			// 
			this.toolStripSeparator.Name = "toolStripSeparator";
			resources.ApplyResources(this.toolStripSeparator, "toolStripSeparator");
			// 
			// helpToolStripButton
			// 
			this.helpToolStripButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.helpToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.helpToolStripButton, "helpToolStripButton");
			this.helpToolStripButton.Margin = new System.Windows.Forms.Padding(0, 1, 20, 2);
			this.helpToolStripButton.Name = "helpToolStripButton";
			// 
			// printToolStripButton
			// 
			this.printToolStripButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.printToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.printToolStripButton, "printToolStripButton");
			this.printToolStripButton.Name = "printToolStripButton";
			this.printToolStripButton.Click += new System.EventHandler(this.OnMenuPrint);
			// 
			// createFrameToolStripButton
			// 
			this.createFrameToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.createFrameToolStripButton, "createFrameToolStripButton");
			this.createFrameToolStripButton.Name = "createFrameToolStripButton";
			this.createFrameToolStripButton.Click += new System.EventHandler(this.onToggleDown);
			// 
			// selectToolStripButton
			// 
			this.selectToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.selectToolStripButton, "selectToolStripButton");
			this.selectToolStripButton.Name = "selectToolStripButton";
			this.selectToolStripButton.Click += new System.EventHandler(this.onToggleDown);
			// 
			// editCommonActionToolStripButton
			// 
			this.editCommonActionToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.editCommonActionToolStripButton, "editCommonActionToolStripButton");
			this.editCommonActionToolStripButton.Name = "editCommonActionToolStripButton";
			this.editCommonActionToolStripButton.Click += new System.EventHandler(this.editCommonActionToolStripButton_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
			// 
			// deleteToolStripButton
			// 
			this.deleteToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.deleteToolStripButton, "deleteToolStripButton");
			this.deleteToolStripButton.Name = "deleteToolStripButton";
			this.deleteToolStripButton.Click += new System.EventHandler(this.onDelete);
			// 
			// undoToolStripButton
			// 
			this.undoToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.undoToolStripButton, "undoToolStripButton");
			this.undoToolStripButton.Name = "undoToolStripButton";
			this.undoToolStripButton.Click += new System.EventHandler(this.OnUndoClicked);
			// 
			// redoToolStripButton
			// 
			this.redoToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			resources.ApplyResources(this.redoToolStripButton, "redoToolStripButton");
			this.redoToolStripButton.Name = "redoToolStripButton";
			this.redoToolStripButton.Click += new System.EventHandler(this.OnRedoClicked);
			// 
			// scenarioNameLabel
			// 
			resources.ApplyResources(this.scenarioNameLabel, "scenarioNameLabel");
			this.scenarioNameLabel.Margin = new System.Windows.Forms.Padding(300, 0, 0, 0);
			this.scenarioNameLabel.Name = "scenarioNameLabel";
			this.scenarioNameLabel.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
			// 
			// ScenEdit
			// 
			resources.ApplyResources(this, "$this");
			this.BackColor = System.Drawing.Color.Silver;
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.toolStripTop);
			this.Controls.Add(this.torsoMotionActionTool);
			this.Controls.Add(this.xrayActionTool);
			this.Controls.Add(this.fontanelleActionTool);
			this.Controls.Add(this.stomachDistentionEventTool);
			this.Menu = this.mainMenu1;
			this.Name = "ScenEdit";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Resize += new System.EventHandler(this.ScenEdit_Resize);
			this.panel1.ResumeLayout(false);
			this.inputOutputPanel.ResumeLayout(false);
			this.inputOutputPanel.PerformLayout();
			this.inputOutputLayoutPanel.ResumeLayout(false);
			this.inputOutputLayoutPanel.PerformLayout();
			this.outputLayoutPanel.ResumeLayout(false);
			this.outputLayoutPanel.PerformLayout();
			this.otherOutputLayoutPanel.ResumeLayout(false);
			this.otherOutputLayoutPanel.PerformLayout();
			this.parametersLayoutPanel.ResumeLayout(false);
			this.parametersLayoutPanel.PerformLayout();
			this.trendsLayoutPanel.ResumeLayout(false);
			this.trendsLayoutPanel.PerformLayout();
			this.inputLayoutPanel.ResumeLayout(false);
			this.inputLayoutPanel.PerformLayout();
			this.inputManikinPanel.ResumeLayout(false);
			this.otherInputLayoutPanel.ResumeLayout(false);
			this.otherInputLayoutPanel.PerformLayout();
			this.studenInputLayoutPanel.ResumeLayout(false);
			this.studenInputLayoutPanel.PerformLayout();
			this.toolStripTop.ResumeLayout(false);
			this.toolStripTop.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
