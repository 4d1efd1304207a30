/*
 * Scenario editor form logic that copies and converts handler files, opens a file path sent by
 * another window, keeps the scenario name label and start frame placed in the window, and reports
 * build information. Most of the remaining methods switch the toolbars and menus between the old
 * and new user conventions and choose which input or output tools can be used.
 * setUserConvLayOutMode fills the mySAPSButtons cache on its first call. setOutPutButtons,
 * enableSingleButton and the OUTPUT case of setGUIState read that cache, so the layout method has
 * to run before any of them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using Microsoft.Win32;
using System.Xml.Serialization;
using System.Runtime.InteropServices;
using ZalrevelUserControls;

namespace SimMan {
    public partial class ScenEdit : System.Windows.Forms.Form
    {
        #region Enums and vars

        #region Enums

        /// <summary>
        /// Result of getButtonType; OTHER covers anything that toolStripTools contains and that is
        /// not a SAPSButton.
        /// </summary>
        private enum buttonType
        {
            INPUT,
            OUTPUT,
            OTHER,
            UNKNOWN
        }
        /// <summary>
        /// States handled by setGUIState; NONE turns both tool panels off and turns the helper back
        /// on.
        /// </summary>
        public enum userState
        {
            NONE, INPUT, OUTPUT
        }
        private enum conversionModeEnum
        {
            NONE,
            VERSION,
            CONVENTION,
            UNIFIED
        }
        /// <summary>
        /// Passed to OnInputOutPutHelperEvent: ENABLE when the GUI returns to NONE, DISABLE when
        /// input or output editing starts.
        /// </summary>
        public enum helperAction
        {
            DISABLE, ENABLE
        }
        #endregion

        public delegate void ActionsClickedHandler(object sender, EventArgs e);
        public delegate void EventsClickedHandler(object sender, EventArgs e, string className);
        public delegate void OnClosedHandler(object sender, EventArgs e, bool OKClicked);

        /// <summary>
        /// Set to true by updateAndSaveCommonActions after the common action files are saved.
        /// </summary>
        private static bool file_changed = false;

        /// <summary>
        /// Requests a deferred centring of the start frame; checkCenterStartFrame uses it once and
        /// then clears it.
        /// </summary>
        private static bool pendingCenterFrame = false;

        public static bool EasyToSeeEnabled = false;

        public static string windowTitle = "Zalrevel Scenario Builder";

        private static ScenEdit currentInstance = null;
        #endregion

        private static ScenEdit instance = null;

        // for keeping track of function call time
        private static long total_time = 0;
        private static int frame_count = 0;
        private static int result = 0;

        /// <summary>
        /// Returns 2 without copying or converting when the target already exists; otherwise the
        /// result of the conversion. The target is UserBase + GENERIC_HANDLERS_DIR + fileSubPath +
        /// the source name without its extension + GENERIC_HANDLER_EXTENSION, e.g. "Foo.old"
        /// becomes "Foo" plus the generic extension.
        /// </summary>
        private Int32 copyOldHandler(String oldName, string fileSubPath)
        {
            int res = 1;

            // The subfolder must exist before File.Copy, which does not create missing
            // directories.
            if (!Directory.Exists(Params.UserBase + Params.GENERIC_HANDLERS_DIR + fileSubPath)) {
                Directory.CreateDirectory(Params.UserBase + Params.GENERIC_HANDLERS_DIR + fileSubPath);
            }

            String newFile = Params.UserBase + Params.GENERIC_HANDLERS_DIR + fileSubPath
             + Path.GetFileNameWithoutExtension(oldName) + Params.GENERIC_HANDLER_EXTENSION;
            // An existing target counts as already converted, so neither the copy nor the
            // conversion runs again.
            if (File.Exists(newFile)) {
                return 2;
            }
            // we don´t want it to copy again so we check for existing file first
            File.Copy(oldName, newFile, false);

				// make sure file is not read only
				bool wasReadOnly = false;
				// If the copy is read-only, the bit is cleared for the conversion. XOR only
				// removes it here because the test has just shown that it is set.
				if((File.GetAttributes(newFile) & FileAttributes.ReadOnly) == FileAttributes.ReadOnly) {
					File.SetAttributes(newFile, (File.GetAttributes(newFile) ^ FileAttributes.ReadOnly));
					wasReadOnly = true;
				}

				// The conversion gets the path relative to the generic handler folder, not the
				// full path of newFile; batchMode and AutoConvert come from the form's state.
				res = Win32.startHandlerAndWaitForConversion(fileSubPath +
					Path.GetFileNameWithoutExtension(oldName) + Params.GENERIC_HANDLER_EXTENSION,
					false, batchMode, AutoConvert, Double.NaN);

				// make sure files is set read only again
				if(wasReadOnly) {
					// Restores only a read-only bit that this method removed, using OR so the
					// other attributes stay unchanged.
					File.SetAttributes(newFile, (File.GetAttributes(newFile) | FileAttributes.ReadOnly));
				}
				return res;
           
        }

        /// <summary>
        /// Treats WM_COPYDATA as an open-file request from another window; every message, handled
        /// or not, still goes to the base handler.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == Params.WM_COPYDATA)
            {
                Params.log(DateTime.Now.ToString() + " Received WM_COPYDATA message in WndProc(ref Message), class ScenEdit");

                Win32.COPYDATACLASS cpData = new Win32.COPYDATACLASS();
                // Copies the COPYDATASTRUCT that LParam points to into a managed object so its
                // fields can be read.
                Marshal.PtrToStructure(m.LParam, cpData);

                // Only payloads tagged with this dwData value are read as a file path; other
                // WM_COPYDATA messages are ignored here.
                if (cpData.dwData == 1235)
                {
                    String fileToOpen = Marshal.PtrToStringAuto(cpData.lpData);
                    Params.log("fileToOpen=" + fileToOpen);

					// A null or empty path is dropped silently, with no file opened and no error
					// shown.
					if (fileToOpen != null && !fileToOpen.Equals("")) {
						String fileSubPath = Params.UserBase + Params.HANDLER_DIR;

						Params.dbPriOut("received message to open file: " + fileSubPath, 1);

						OnOpenFile(fileToOpen, fileSubPath);
					}
                }
            }
            base.WndProc(ref m);
        }

        public void SetAllToTemporaryPaths()
        {
        }

        /// <summary>
        /// Each get builds a new empty table, so entries a caller adds are not kept between calls.
        /// </summary>
        public Hashtable UsedMediaFileTable
        {
            get
            {
                return new Hashtable(50);
            }
        }

        public Hashtable UsedXRayFileTable
        {
            get
            {
                return new Hashtable(10);
            }
        }

        public DecimalPair[] getDrugRangeFromFrame(string drugname)
        {
            return null;
        }

        /// <summary>
        /// Moves the scenario name label by half of the change in window width, so it stays roughly
        /// centred. Example: original width 800 and margin 100, new width 600 gives a change of
        /// -200 and a margin of 0; at width 500 the margin would be -50 and is clamped to 0.
        /// </summary>
        private void ScenEdit_Resize(object sender, EventArgs e)
        {
            if (initialized)
            {
                int changedWidth = (this.Bounds.Width - originalScenEditWidth);
                // Integer division truncates toward zero, so a change of -201 shifts the margin by
                // -100.
                int newScenarioNameLabelMargin = originalScenarioNameMargin + (changedWidth / 2);

                if (newScenarioNameLabelMargin < 0)
                    newScenarioNameLabelMargin = 0;

                scenarioNameLabel.Margin = new System.Windows.Forms.Padding(newScenarioNameLabelMargin,
                    scenarioNameLabel.Margin.Top,
                    scenarioNameLabel.Margin.Right,
                    scenarioNameLabel.Margin.Bottom);

                if (scenarioNameLabel.Margin.Left < 0)
                    scenarioNameLabel.Visible = false;
                else
                    scenarioNameLabel.Visible = true;
            }
        }

        /// <summary>
        /// Reads only the first line of ver.txt next to the executable and splits it on spaces.
        /// With "1.2 Build123 x" it returns "1.2 Build123", and with "Build45 foo" it returns
        /// "Build45". A line with a single token gives "N/A".
        /// </summary>
        private string GetVersionAndBuildInfoFromFile()
        {
            string bi = Application.StartupPath + Path.DirectorySeparatorChar + "ver.txt";
            if (File.Exists(bi))
            {
                // A missing first line (empty file) makes Split throw; that and any read error is
                // written to the console, and the method falls through to "N/A".
                try
                {
                    using (StreamReader sr = new StreamReader(bi))
                    {
                        string[] inf = sr.ReadLine().Split(' ');
                        if (inf.Length > 1)
                        {
                            if (inf[0].IndexOf("Build") == 0)
                                return inf[0];
                            else if (inf[1].IndexOf("Build") == 0)
                                return inf[0] + " " + inf[1];
                        }
                    }
                }
                catch (System.Exception e)
                {
                    Console.WriteLine(e);
                }
            }
            return "N/A";
        }

        /// <summary>
        /// Gets the patient's weight in kg
        /// </summary>
        /// <returns></returns>
        public double GetPatientWeightForDrugConversion()
        {
            return Params.PATIENT_WEIGHT_KG;
        }


        /// <summary>
        /// Centres the start frame only if a centring was requested, then clears the request so
        /// later calls do nothing.
        /// </summary>
        public void checkCenterStartFrame()
        {
            if (pendingCenterFrame)
            {
                CenterStartFrame();
                pendingCenterFrame = false;
            }
        }

        /// <summary>
        /// The outputs are reset first, so a failure leaves an empty revision and a zero build
        /// time, while build is still read from ver.txt after the try block.
        /// </summary>
        public void getBuildInfo(ref string revision,
            ref string build,
            ref DateTime buildTime)
        {
            buildTime = new DateTime(0);
            revision = "";
            build = "";
            try
            {
                // revision and buildtime from verison nr
                int build_date = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.Build;
                int build_rev = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.Revision;

                System.Diagnostics.FileVersionInfo fvi = System.Diagnostics.FileVersionInfo.GetVersionInfo(System.Reflection.Assembly.GetExecutingAssembly().Location);
                revision = fvi.ProductMajorPart + "." + fvi.ProductMinorPart;
                // Parsing with en-US makes "1/1/2000" read month first whatever the user's locale
                // is.
                System.IFormatProvider format = new System.Globalization.CultureInfo("en-US", true);
                buildTime = DateTime.Parse("1/1/2000 00:00:00", format);
                // The assembly version's Build part counts days and its Revision part counts
                // two-second steps from the base time. Example: Build 100 and Revision 1800 add
                // 100 days and 3600 seconds, which is one hour.
                System.TimeSpan t = new TimeSpan(build_date, 0, 0, build_rev * 2, 0);
                buildTime += t;

            }
            catch (Exception e)
            {
                MessageBox.Show(Params.resTranslate("AboutErrReadFileText") + System.Environment.NewLine + e.Message);
            }

            build = GetVersionAndBuildInfoFromFile();
     }
     
     /// <summary>
     /// Every control in panel2 is cast to BaseFrameIconComponent, so the panel may hold only
     /// frames. The search stops at the first frame whose nativeID is "Frame1".
     /// </summary>
     private void CenterStartFrame()
      {
         foreach( BaseFrameIconComponent frame in panel2.Controls )
         {
            if (frame.nativeID.Equals("Frame1") )
            {
               // place 20 from top edge, in the middle of the available space
					int xPos = toolStripTop.RectangleToScreen(scenarioNameLabel.Bounds).Left + scenarioNameLabel.Width / 2 - frame.Width / 2;
					// Example: label left 300, label width 200 and frame width 80 give 360. If
					// inputOutputPanel ends at 400 on screen, the frame is pushed to 420 so it
					// keeps a 20 pixel gap from that panel.
					xPos = Math.Max(xPos, panel1.RectangleToScreen(inputOutputPanel.Bounds).Right + 20);
               // Only the X of the converted point is used; the frame's top is set to 20 in
               // panel2's own coordinates.
               frame.Location = new Point(panel2.PointToClient(new Point(xPos, 20)).X, 20);
               return;
            }
         }
      }


        #region Ugly Hacks

        /// <summary>
        /// Only the first call collects the SAPS buttons and attaches onToggleDown. Later calls
        /// reuse the cache, so the handler is never attached twice.
        /// </summary>
        private void setUserConvLayOutMode(bool newUserConvention)
        {
            if (mySAPSButtons == null)
            {
                mySAPSButtons = getAllSapsButtons();
                foreach (Object o in mySAPSButtons)
                {
                    ((SAPSButton)o).Click += onToggleDown;
                }
            }

            foreach (SAPSButton b in mySAPSButtons)
            {
                // A button is shown when its convention flag matches the mode. A button flagged
                // for both conventions shows in either mode, and one flagged for neither is
                // hidden.
                b.Visible = (b.isNewUserConvention() & newUserConvention) || (b.isOldUserConvention() && !newUserConvention);
            }

            manikinEventMenu.Visible = newUserConvention;

            inputManikinPanel.Visible = newUserConvention;
            editCommonActionToolStripButton.Visible = newUserConvention;
            menuItemStartCommonActionEditor.Visible = newUserConvention;
            menuItemSeparator3.Visible = newUserConvention;

            menuItemSeparator2.Visible = !newUserConvention;
            editEventMenusMenuItem.Visible = !newUserConvention;
            switchUserConventionMenuItem.Visible = !newUserConvention;


        }
        /// <summary>
        /// Installs three event item converters, then runs them on every frame except frame 0.
        /// handlerBeenConverted is only ever set here, never cleared.
        /// </summary>
        private void convertFromOldToNewConvention()
        {
            OldToNewUserConventionConverter converter = new OldToNewUserConventionConverter(this);
            converter.installRemoveItem(new ABCEventItemConverter());
            converter.installRemoveItem(new MiscEventItemConverter());
            converter.installRemoveItem(new MedicEventItemConverter());

            // Each control in panel2 is cast to FrameIconComponent, so any other control type
            // there would throw.
            foreach (FrameIconComponent f in panel2.Controls)
            {
                if (f != getFrame0())
                    converter.convert(f);
            }

            if (converter.someThingHasBeenConverted)
                handlerBeenConverted = true;

            if (!OnlyDoConversion)
            {
                // display normal log
                converter.DisplayLog(true);
            }
        }


        /// <summary>
        /// Returns SAPS buttons found below the form's direct children; the direct children
        /// themselves are not tested.
        /// </summary>
        private ArrayList getAllSapsButtons()
        {
            ArrayList v = new ArrayList();

            // add controls from Form.Controls
            foreach (Control c in this.Controls)
            {
                addAllSapsButtons(v, c);
            }

            return v;
        }
        /// <summary>
        /// Adds all SapsButtons found in control to the list
        /// </summary>
        /// <param name="data"></param>
        private void addAllSapsButtons(ArrayList data, Control _a)
        {
            // traverse all child controls in _a
            foreach (Control c in _a.Controls)
            {
                if (c is SAPSButton)
                {
                    data.Add(c);
                }
                else
                {
                    // go one deeper with this one
                    addAllSapsButtons(data, c);
                }
            }
        }


        /// <summary>
        /// Clears the stored no-warnings choice so warnings show again, and hides this menu item
        /// now that it has done its job.
        /// </summary>
        private void menuItemShowWarnings_Click(object sender, EventArgs e)
        {
            extraUtil.clearNoWarningsFlag();
            menuItemShowWarnings.Visible = false;
        }
        /// <summary>
        /// The order of the tests matters. SAPS buttons are classed by their own output or input
        /// flag first. After that, anything in toolStripTools is OTHER, any remaining
        /// ToolStripMenuItem is INPUT, and everything else is UNKNOWN.
        /// </summary>
        private buttonType getButtonType(Object checkMe)
        {
            if (checkMe is SAPSButton)
            {
                SAPSButton b = (SAPSButton)checkMe;
                if (b.isOutPut())
                {
                    return buttonType.OUTPUT;
                }
                else if (b.isInPut())
                {
                    return buttonType.INPUT;
                }
                else
                {
                    return buttonType.UNKNOWN;
                }
            }
            else if(toolStripTools.Contains(checkMe))
            {
                return buttonType.OTHER;
            }
            else if (checkMe is ToolStripMenuItem)
            {
                return buttonType.INPUT;
            }
            else
            {
                return buttonType.UNKNOWN;
            }
        }

        /// <summary>
        /// Flips the global convention flag and lays the form out for it before converting the
        /// frames. The item is only visible in old-convention mode, so in practice a click moves to
        /// the new convention.
        /// </summary>
        private void switchUserConventionMenuItem_Click(object sender, EventArgs e)
        {
            Params.newUserConvention = !Params.newUserConvention;
            setUserConvLayOutMode(Params.newUserConvention);
            convertFromOldToNewConvention();
        }


        /// <summary>
        /// The current actions are gathered and saved first, so the common action editor opens on
        /// files that match the scenario.
        /// </summary>
        private void editCommonActionToolStripButton_Click(object sender, EventArgs e)
        {
            updateAndSaveCommonActions();
            CommonActionsHandler.get().runCommonActionEditor();
        }

        /// <summary>
        /// Collects every non-null MyCanvas from each frame's outputEvents, in panel order, and
        /// hands the list to the common actions handler before saving all of its files. Every
        /// panel2 control must be a FrameIconComponent and every output event a MyCanvas or null,
        /// or the casts throw.
        /// </summary>
        private void updateAndSaveCommonActions()
        {
            int frames = panel2.Controls.Count;
            List<MyCanvas> embedded_actions = new List<MyCanvas>();
            for (int i = 0; i < frames; i++)
            {
                ArrayList l = ((FrameIconComponent)panel2.Controls[i]).outputEvents;
                for (int j = 0; j < l.Count; j++)
                {
                    MyCanvas a = (MyCanvas)l[j];
                    if (a != null)
                    {
                        embedded_actions.Add(a);
                    }
                }
            }

            CommonActionsHandler.get().updateCommonActions(embedded_actions);
            CommonActionsHandler.get().saveAllFiles();
            file_changed = true;
        }
        /// <summary>
        /// Also takes the frame's pending modification component into savedComponent, so _frame
        /// must not be null.
        /// </summary>
        public void setLastClickedFrame(BaseFrameIconComponent _frame)
        {
            lastClickedFrame = _frame;
            savedComponent = lastClickedFrame.pendingModComponent;
        }

        /// <summary>
        /// INPUT enables the input panel and event menu and marks the helper active. OUTPUT first
        /// re-enables every output SAPS button, which needs the button cache, then opens the output
        /// panel. Values outside the enum return with nothing changed.
        /// </summary>
        public void setGUIState(userState newState)
        {
            switch (newState)
            {
                case userState.NONE:
                    inputLayoutPanel.Enabled = false;
                    outputLayoutPanel.Enabled = false;
                    manikinEventMenu.Enabled = false;
                    helperActivated = false;
                    OnInputOutPutHelperEvent(helperAction.ENABLE);
                    break;
                case userState.INPUT:
                    inputLayoutPanel.Enabled = true;
                    outputLayoutPanel.Enabled = false;
                    manikinEventMenu.Enabled = true;
                    helperActivated = true;
                    OnInputOutPutHelperEvent(helperAction.DISABLE);
                    break;
                case userState.OUTPUT:
                    setOutPutButtons(true);
                    inputLayoutPanel.Enabled = false;
                    outputLayoutPanel.Enabled = true;
                    manikinEventMenu.Enabled = true;
                    helperActivated = true;
                    manikinEventMenu.Enabled = false;
                    OnInputOutPutHelperEvent(helperAction.DISABLE);
                    break;
                default: return;
            }
        }

        /// <summary>
        /// Turns right-click editing on the frame panel on or off by swapping its context menu.
        /// </summary>
        private void enableContextMenu(bool _enable)
        {
            if(_enable)
            {
                panel2.ContextMenu = panel2ContextMenu;
            }
            else
            {
                panel2.ContextMenu = null;
            }
        }
        
        /// <summary>
        /// Touches only buttons of type Output and leaves input buttons as they are.
        /// </summary>
        private void setOutPutButtons(bool _enable)
        {
            foreach (SAPSButton b in mySAPSButtons)
            {
                if (b.ButtonType == SAPSButton.buttonType.Output)
                {
                    b.Enabled = _enable;
                }
            }
        }

        /// <summary>
        /// Disables all output SAPS buttons and then enables only the tool that matches the action
        /// key. Some keys share a tool: CommentAction and DebriefCommentAction, both trend keys,
        /// and SoundAction and VocalSoundsAction. An unknown key leaves every output button
        /// disabled and does not change the last clicked frame or the panel state.
        /// </summary>
        public void enableSingleButton(String key, BaseFrameIconComponent _frame)
        {
            Boolean helpercall = true;

            setOutPutButtons(false);
            switch (key)
            {
                case "VitalSignsAction":
                    monitorControlsOutputTool.Enabled = true;
                    break;

                case "SetECG":
                    ecgOutputTool.Enabled = true;
                    break;
                case "BPAction":
                    bpOutputTool.Enabled = true;
                    break;
                case "AirwayAction":
                    airwayOutputTool.Enabled = true;
                    break;
                case "SoundAction":
                    vocalSoundOutputTool.Enabled = true;
                    break;
                case "CommentAction":
                case "DebriefCommentAction":
                    commentOutputTool.Enabled = true;
                    break;
                case "SetPaceCaptureLevel":
                    pacingOutputTool.Enabled = true;
                    break;
                case "BreathingAction":
                    breathingOutputTool.Enabled = true;
                    break;

                case "MediaAction":
                    mediaFilesOutputTool.Enabled = true;
                    break;

                case "TrendMaxMinAction":
                case "TrendAction":
                    trendOutputTool.Enabled = true;
                    break;

                // Generic action keys must match exactly, including the "GenericAction: " prefix
                // and the space after the colon.
                case "GenericAction: EyesAction":
                    eyesOutputTool.Enabled = true;
                    break;
                case "GenericAction: BleedingAction":
                    bleedingOutputTool.Enabled = true;
                    break;
                case "GenericAction: FluidsAction":
                    secretionsOutputTool.Enabled = true;
                    break;
                case "GenericAction: ConvulsionsAction":
                    convulsionsOutputTool.Enabled = true;
                    break;
                case "GenericAction: SoundAction":
                    auscultationOutputTool.Enabled = true;
                    break;
                case "GenericAction: EnergyThresholdAction":
                    energyThresholdOutputTool.Enabled = true;
                    break;
                    
                

                case "TimeoutAction":
                    patientTimeOutputTool.Enabled = true;
                    break;
                case "DefibEnabled":
                    resetShockCountOutputTool.Enabled = true;
                    break;
                case "VocalSoundsAction":
                    vocalSoundOutputTool.Enabled = true;
                    break;
                case "PulseStrengthAction":
                    pulseStrengthOutputTool.Enabled = true;
                    break;
                
                default:
                    helpercall = false;
                    break;
            }
            // Only a recognised key records the frame and opens the output panel, so that the
            // chosen tool edits that frame.
            if (helpercall)
            {
                setLastClickedFrame(_frame);
                outputLayoutPanel.Enabled = true;
                helperActivated = true;
                
            }
        }      

        #endregion
    }

}
