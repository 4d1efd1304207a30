/*
 * Keeps one per-process view of the shared simulation session and mirrors it through named server
 * parameters, so every connected client sees the same manikin type, simulation ID, language,
 * licence and debrief state. Obtain the singleton with get(), then call ConnectionObtained once
 * the network client exists: it creates the mirrors, attaches listeners and replays the handlers
 * that may have missed earlier changes. The start and restart methods upload scenario, profile,
 * layout and patient files, fire the pause event, set session parameters and then ask the net
 * client manager to start, recording start and duration telemetry. Listeners turn parameter
 * changes into local state and events, parse debrief status XML, act on shutdown requests that
 * name this machine's role, and relay linkbox telemetry as an HTTP POST whose answer goes back
 * through a paired parameter.
 */
namespace ObsaVex
{
    using System;
	using System.Collections.Generic;		// for easier to use lists
    using System.ComponentModel;
    using System.Diagnostics;				// Used for starting in new process.
	using System.Drawing;					// for icons
    using System.Globalization;
    using System.IO;						// for files!    
    using System.Linq;
    using System.Reflection;
    using System.Text;
    using System.Security.Permissions;
    using System.Threading;
    using System.Windows.Forms;				// for Application
	using System.Xml.XPath;
	using System.Xml;
    using System.Xml.Serialization;
    using static Zalrevel.ManikinCapabilitiesLib.Enumerations;
    using Zalrevel.ManikinCapabilitiesHelper;
    using System.Net;
    using NetDataLib;
    using NetClientLib;
    using Newtonsoft.Json;
    using NetParamLibCS;
    using LicenseLib;

	public class SessionManager
	{
        /// <summary>
        /// Signature of ClientConfigReadyUpdated; it receives the current value of the shared
        /// config-ready flag.
        /// </summary>
        public delegate void BoolEventHandler(bool value);
        /// <summary>
        /// Receives the parsed debrief status, or null when the shared status text is empty.
        /// </summary>
        public delegate void DebriefingStatusDelegate(AVS2.SimViewStatus status);
        /// <summary>
        /// Receives the reporter role list, or null when IsWaitingForReporterRoles has just become
        /// true.
        /// </summary>
        public delegate void ReporterRoleHandler(List<uint> roles);
        
        /// <summary>
        /// Request and response halves of the linkbox relay. Another client writes a JSON
        /// LinkboxRelayRequest into the request parameter, this client performs the POST, and it
        /// writes a JSON LinkboxRelayResponse into the response parameter.
        /// </summary>
        private NetParamLibCS.ParameterDocValue<string> linkboxTelemetryRequestDoc;
        private NetParamLibCS.ParameterDocValue<string> linkboxTelemetryResponseDoc;

        /// <summary>
        /// The field is static, so the last parsed status lives outside the instance;
        /// updateDebriefStatusFromString writes it, and it becomes null whenever an empty status
        /// string arrives.
        /// </summary>
        private static AVS2.SimViewStatus _lastStatus = null;

        /// <summary>
        /// Shape of the JSON read from the request parameter. Json.NET matches these field names to
        /// the JSON keys, so renaming a field stops that value from being filled.
        /// </summary>
        [Serializable]
        class LinkboxRelayRequest
        {
            public string httpUrl;
            public string httpContent;
            public string keys;
        }

        /// <summary>
        /// Shape of the JSON written back. keys is copied unchanged from the request, and
        /// httpStatusCode holds the numeric HTTP status, for example 200.
        /// </summary>
        [Serializable]
        class LinkboxRelayResponse
        {
            public int httpStatusCode;
            public string httpContent;
            public string keys;
        }

        /// <summary>
        /// Simulation clock mirror, created as a VARIABLE parameter and not as a DOC parameter;
        /// getSimulationTime returns 0 while it is null.
        /// </summary>
        private NetParamLibCS.ParameterVariableInteger secondsVariable;
        /// <summary>
        /// Fired before each new scenario, patient or debrief restart. It also serves as the
        /// connected marker: the start methods throw while it is null.
        /// </summary>
        private NetParamLibCS.ParameterDocEventBool mPauseSimulationDoc;
        private NetParamLibCS.ParameterDocValue<bool> mClientConfigReadyDoc;
        /// <summary>
        /// Master ID of the client that owns the running session. An empty or null value means that
        /// no session is ongoing.
        /// </summary>
        private NetParamLibCS.ParameterDocValue<string> mMasterExist;
        private NetParamLibCS.ParameterDocValue<int> mSimulationID;
        private NetParamLibCS.ParameterDocValue<int> executerVersion;
        private NetParamLibCS.ParameterDocValue<int> manikinTypeAsInt;
        /// <summary>
        /// Values 1 and 101 mean on the fly. The start methods write only 101 or 0.
        /// </summary>
        private NetParamLibCS.ParameterDocValue<int> isOnTheFly; 
        /// <summary>
        /// Licence value shared with other clients; ApplySessionLicense copies the local override
        /// into it after a start.
        /// </summary>
        private NetParamLibCS.ParameterDocValue<int> sessionLicense;
        /// <summary>
        /// While this flag is true, ongoingSessionExist reports no session even when a master ID is
        /// set.
        /// </summary>
        private NetParamLibCS.ParameterDocEventBool debriefState;
        private NetParamLibCS.ParameterDocValue<string> sessionLanguage;
        private NetParamLibCS.ParameterDocEventBool resetDebriefParameter;
        /// <summary>
        /// Holds status XML; onDebriefingStatusParameterChanged parses it. It is created only when
        /// the process is not a patient monitor.
        /// </summary>
        private NetParamLibCS.ParameterDocValue<string> debriefingStatusParameter;
        private NetParamLibCS.ParameterDocValue<string> stopScenarioReason;
        /// <summary>
        /// Carries the shutdown request XML built by RequestShutdown and read by
        /// onShutdownRequestChanged.
        /// </summary>
        private NetParamLibCS.ParameterDocValue<string> shutdownRequest;
        private NetParamLibCS.ParameterDocValue<int> isDebriefConnected;
        private NetParamLibCS.ParameterDocValue<string> debriefSystemName;

        /// <summary>
        /// Static event, raised through BroadcastState whenever the master ID or the debrief state
        /// changes, with the result of ongoingSessionExist.
        /// </summary>
        public static event SessionStateHandler SessionStateUpdated;

        public delegate void SessionStateHandler(bool sessionIsOngoing);

        private void BroadcastState()
        {
            if (null != SessionStateUpdated)
                SessionStateUpdated(ongoingSessionExist());
        }

        /// <summary>
        /// False before ConnectionObtained has created the parameter; any value above zero counts
        /// as connected.
        /// </summary>
        public bool IsDebriefConnected
        {
            get { return (isDebriefConnected != null && isDebriefConnected.paramValue > 0); }
        }

        public string DebriefSystemName
        {
            // Returns an empty string until the name parameter exists.
            get { if (debriefSystemName == null) return ""; return debriefSystemName.paramValue; }
        }

        /// <summary>
        /// The parameter behind this is created only in processes that are not patient monitors, so
        /// callers must run in such a process after ConnectionObtained.
        /// </summary>
        public void SetStopScenarioReason(string val)
        {
            stopScenarioReason.paramValue = val;
        }

        public event DebriefingStatusDelegate DebriefingStatusUpdated;

        /// <summary>
        /// Instance view of the static _lastStatus, so every caller sees the last status parsed by
        /// any path.
        /// </summary>
        public AVS2.SimViewStatus LastDebriefingStatus
        {
            get{return _lastStatus;}
        }

        /// <summary>
        /// Set by each successful start or restart and by simulationIdChanged;
        /// getLastStartedSimulationID returns it.
        /// </summary>
        private int mLastSimulationId = 0;
        /// <summary>
        /// Full path of the running scenario or theme. startPatient sets it to empty, and
        /// saveCurrentThemeAs shows no dialog while it is empty.
        /// </summary>
        private string CurrentSessionFilePath = "";
        /// <summary>
        /// Path of the last uploaded user action file; only copyUseractionFileAndPictureToServer
        /// sets it, and startScenario clears it.
        /// </summary>
        private string CurrentUserActionPath = "";
        /// <summary>
        /// True from a successful start until masterChanged sees the master ID change;
        /// isBecomingMasterClient reports it.
        /// </summary>
        private bool mIsStartingNewSession = false;

        public string PatientMonitorEFMMode = "";
        public string mSelectedScenarioAtLogin;
        private string currentPatientId = "";

        /// <summary>
        /// Together these give a one-step undo of the saved time. Example: sessionSavedTime is 120
        /// and UpdateSavedSessionTime runs at second 300, which gives last=120 and saved=300;
        /// RevertToLastSessionSavedTime then restores 120.
        /// </summary>
        private int lastSessionSavedTime = 0;
        private int sessionSavedTime = 0;

        /// <summary>
        /// Names of edited states not yet saved; a new simulation ID or a confirmed theme save
        /// clears the list.
        /// </summary>
        public List<string> UnsavedEditedStates = new List<string>();

        public string GetCurrentSessionFilePath()
        {
            return CurrentSessionFilePath;
        }

        public string GetCurrentUserActionPath()
        {
            return CurrentUserActionPath;
        }

        public int SessionSavedTime { get { return sessionSavedTime; } }

        /// <summary>
        /// Stays null until ConnectingToVirtualManikin is called; IsVirtualManikin treats null as
        /// true.
        /// </summary>
        private bool? isVirtualManikin = null;

        public bool IsVirtualManikin
        {
            get
            {
                if (!isVirtualManikin.HasValue)
                {
                    // The default is true even if it has no value
                    return true;
                }
                else return isVirtualManikin.Value;
            }
        }

        private bool anyReporterRoleHasInstructorRights = false;

        public bool AnyReporterRoleHasInstructorRights
        {
            get { return anyReporterRoleHasInstructorRights; }
        }

        /// <summary>
        /// The role list is replaced, never edited in place. SetReporterRolesUsed keeps the
        /// caller's list object as given.
        /// </summary>
        private List<uint> reporterRolesUsed = new List<uint>();
        /// <summary>
        /// Starts true, but the constructor resets it to false in a patient monitor process.
        /// </summary>
        private bool isWaitingForReporterRoles = true;

        /// <summary>
        /// Public delegate field and not an event, so any caller can assign or invoke it; only the
        /// IsWaitingForReporterRoles setter invokes it here.
        /// </summary>
        public ReporterRoleHandler ReporterRolesUpdated;

        public bool AnyReporterRoleUsed { get { return reporterRolesUsed.Count > 0; } }
     

        // Framework for getting list of reporter roles from manikin 
        public void SetReporterRolesUsed(List<uint> _reporterRolesUsed, bool anyHasInstructorRights)
        {
            // Both values are stored before IsWaitingForReporterRoles is set, so that the callback
            // fired by the setter receives the new list.
            anyReporterRoleHasInstructorRights = anyHasInstructorRights;
            reporterRolesUsed = _reporterRolesUsed;
            // The callback fires only if waiting was true before; a second call while not waiting
            // updates the list silently.
            IsWaitingForReporterRoles = false;

        }

        /// <summary>
        /// Leaves an empty known role list. After this, ShowForReporterRole returns true only for
        /// items that allow every role, that is, items with an empty allowed list.
        /// </summary>
        public void ClearReporterRolesUsed()
        {
            anyReporterRoleHasInstructorRights = false;
            reporterRolesUsed = new List<uint>();
            IsWaitingForReporterRoles = false;
        }

        public bool IsWaitingForReporterRoles
        {
            get { return isWaitingForReporterRoles; }
            set
            {
                // Notifies only on a real change; when waiting becomes true the callback gets
                // null, and otherwise it gets the current list.
                if (value != isWaitingForReporterRoles)
                {
                    isWaitingForReporterRoles = value;

                    if (ReporterRolesUpdated != null)
                    {
                        ReporterRolesUpdated(isWaitingForReporterRoles ? null : reporterRolesUsed);
                    }
                }
            }
        }

        /// <summary>
        /// Null means the roles are still unknown, unlike an empty list, which means they are known
        /// and none is used.
        /// </summary>
        public List<uint> ReporterRolesUsed
        {
            get { return (isWaitingForReporterRoles ? null : reporterRolesUsed); }
        }

        /// <summary>
        /// Returns true when the two lists share a value. If either list is empty, it returns true
        /// only when the allowed list is empty. Examples: allowed {2,5} with used {5} gives true;
        /// allowed {2} with used {} gives false; allowed {} gives true. reporterRolesAllowed must
        /// not be null.
        /// </summary>
        public bool ShowForReporterRole(List<uint> reporterRolesAllowed)
        {

            if (reporterRolesAllowed.Count > 0 && reporterRolesUsed.Count > 0)
            {
                foreach (uint val1 in reporterRolesAllowed)
                {
                    foreach (uint val2 in reporterRolesUsed)
                    {
                        if (val1 == val2)
                        {
                            return true;
                        }
                    }
                }

                return false;
            }
            else
            {
                return (reporterRolesAllowed.Count == 0);
            }
        }

        // return if simplified ventilation reporting e.g.  Clickable should be shown in user action.
        public bool allowSimplifiedVentilationReporting()
        {
            // Returns false for NONE and for each type listed, and true for every other value,
            // including ERROR.
            return (manikinType != ManikinNameEnum.NONE
                && manikinType != ManikinNameEnum.SimBaby 
                && manikinType != ManikinNameEnum.SimBaby2 
                && manikinType != ManikinNameEnum.SimBaby3G 
                && manikinType != ManikinNameEnum.SimJunior
                && manikinType != ManikinNameEnum.SimNewB
                && manikinType != ManikinNameEnum.SimNewB2 
                && manikinType != ManikinNameEnum.SimAirway 
                && manikinType != ManikinNameEnum.SimNewborn);
        }

        // return if simplified compressionreporting e.g.  Clickable should be shown in user action.
        public bool allowSimplifiedCompressionReporting()
        {
            // Excludes more types than the ventilation check; torso, child and neonatal types are
            // also refused here.
            return (manikinType != ManikinNameEnum.NONE 
                && manikinType != ManikinNameEnum.SimBaby 
                && manikinType != ManikinNameEnum.SimBaby2       
                && manikinType != ManikinNameEnum.SimBaby3G          
                && manikinType != ManikinNameEnum.SimJunior 
                && manikinType != ManikinNameEnum.SimNewB
                && manikinType != ManikinNameEnum.SimNewB2
                && manikinType != ManikinNameEnum.SimAdultTorsoLDAT
                && manikinType != ManikinNameEnum.SimAdultTorsoLDAT2
                && manikinType != ManikinNameEnum.SimAdultTorsoStair 
                && manikinType != ManikinNameEnum.SimChild 
                && manikinType != ManikinNameEnum.SimNewborn
                && manikinType != ManikinNameEnum.SimAirway
                && manikinType != ManikinNameEnum.SimNeonatal); 
        }

        /// <summary>
        /// Once this is called, IsVirtualManikin stops using its default of true.
        /// </summary>
        public void ConnectingToVirtualManikin(bool isVirtual)
        {
            isVirtualManikin = isVirtual;
        }

        /// <summary>
        /// The initializer's ERROR is replaced by NONE in the constructor. ConnectionObtained
        /// publishes the local type only when it is not ERROR.
        /// </summary>
        private ManikinNameEnum manikinType = ManikinNameEnum.ERROR;

        public ManikinNameEnum ManikinType
        {
            get { return manikinType; }
            set 
            { 
                manikinType = value;
                // Before ConnectionObtained the value stays local; ConnectionObtained then
                // publishes it through the same integer conversion.
                if (manikinTypeAsInt != null)
                {
                    manikinTypeAsInt.paramValue = ManikinTypeManager.GetManikinIntFromType(value);
                }
            }
        }

        /// <summary>
        /// Private, so get() is the only way to create the instance. A patient monitor does not
        /// wait for reporter roles.
        /// </summary>
        private SessionManager()
        {
            manikinType = ManikinNameEnum.NONE;
            isWaitingForReporterRoles = !(isPatientMonitor());
        }


        /// <summary>
        /// Local licence choice. It reaches the shared parameter only when a start or restart calls
        /// ApplySessionLicense.
        /// </summary>
        private LicenseType overwriteSessionLicense = LicenseType.None;

        public void SetSessionLicense(LicenseType overwriteSessionLicense)
        {
            this.overwriteSessionLicense = overwriteSessionLicense;
        }

        public LicenseType GetLocalSessionLicense()
        {
            return overwriteSessionLicense;
        }

        private void ApplySessionLicense()
        {
            sessionLicense.paramValue = (int)overwriteSessionLicense;
        }

        /// <summary>
        /// Converts the shared integer through its string form. Enum.TryParse accepts any numeric
        /// string, so an integer with no named member, such as 7, comes back as (LicenseType)7 and
        /// not as None.
        /// </summary>
        public LicenseType SessionLicense
        {
            get 
            {
                LicenseType license;
                if (Enum.TryParse(sessionLicense.paramValue.ToString(), out license))
                {
                    return license;
                }
                else
                {
                    return LicenseType.None;
                }
            }
        }

        public event Action<LicenseType> SessionLicenseChanged;

        /// <summary>
        /// Listener on the shared licence; it reports the value parsed by SessionLicense and not
        /// the local override.
        /// </summary>
        private void SessionLicenseChangedHandler(object sender, EventArgs args)
        {
            if (SessionLicenseChanged != null)
            {
                SessionLicenseChanged(SessionLicense);
            }
        }

        public BoolEventHandler ClientConfigReadyUpdated;

        /// <summary>
        /// Called both by the parameter listener and directly with null arguments at the end of
        /// ConnectionObtained; the null check on the parameter covers a failed creation.
        /// </summary>
        private void ClientConfigReadyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (ClientConfigReadyUpdated != null && mClientConfigReadyDoc != null)
            {
                ClientConfigReadyUpdated(mClientConfigReadyDoc.paramValue);
            }
        }

		/// <summary>
		/// One Manikin Type only can be set in one client and is broadcasted to the others.
		/// This way the others do not need to scan for the Manikin Type in the Manikin.
		/// The other Clients will assume that the Type is correctly set.
		/// </summary>
		/// <returns><c>TRUE</c> if the client is ready to connect</returns>
		public bool IsConfigReady()
		{
            // Returns false while the shared parameter has not been created.
            return mClientConfigReadyDoc != null && mClientConfigReadyDoc.paramValue;
		}

		/// <summary>
		/// One Manikin Type only can be set in one client and is broadcasted to the others.
		/// This way the others do not need to scan for the Manikin Type in the Manikin.
		/// The other Clients will assume that the Type is correctly set.
		/// </summary>
		public void SetConfigReady()
		{
            // Requires ConnectionObtained to have created the parameter first.
            mClientConfigReadyDoc.paramValue = true;
		}

		/// <summary>
		/// Checks case-insensitively for the text "monitor" anywhere in the entry assembly's full
		/// name, which also includes the version, culture and key token parts.
		/// </summary>
		public static bool IsPM()
		{
			// Cannot use IsPatientMonitor() here - it depends on the SessionManager singleton, which hasn't been constructed at this time
			return Assembly.GetEntryAssembly().GetName().FullName.ToLower().Contains("monitor");
		}

		/// <summary>
		/// Example: "UT" stays "UT" in most processes and becomes "UT_PM" in a patient monitor, so
		/// the two kinds of client use separate parameter lists.
		/// </summary>
		public static string GetApplicationParameterListName(string org)
		{
			return IsPM() ? org + "_PM": org;
        }

        /// <summary>
        /// Created on the first call to get() and reused afterwards.
        /// </summary>
        static private SessionManager mInstance = null;

        /// <summary>
        /// Responsible for keeping the parameters in alternative clients up to date with information about, e.g. started and stopped
        /// sessions, simulation time, etc.
        /// </summary>
        static public SessionManager get() {
            if (mInstance == null) {
                mInstance = new SessionManager();
            }
            return mInstance;
        }

        /// <summary>
        /// Evaluated once by the static initializer; every mirror in ConnectionObtained is created
        /// in this list.
        /// </summary>
        public static string ParameterListName = GetApplicationParameterListName("UT");

        /// <summary>
        /// Creates every shared parameter mirror and attaches its listener. A mirror is null if the
        /// created parameter is not of the expected type, because of the as casts. The
        /// config-ready, language, shutdown and linkbox mirrors are created inside try blocks, so a
        /// failure leaves them null and the rest of the setup continues. Patient monitor processes
        /// skip the debrief reset, debrief status and stop-reason mirrors.
        /// </summary>
        public void ConnectionObtained(NetClientLib.INetClient initializedNetClient) 
        {
            NetClientLib.ParameterMaker pMaker = NetClientLib.ParameterMaker.sGet();
			bool isPM = IsPM();
            
            manikinTypeAsInt = pMaker.createServerMirrorParameter(ParameterListName, "ManikinTypeAsInt", NetParamLibCS.ParameterType.DOC, NetParamLibCS.SendBehavior.SEND_CHANGES_ONLY) as NetParamLibCS.ParameterDocValue<int>;

            // Publishes a type chosen locally before connecting, so other clients do not have to
            // detect it again.
            if (manikinTypeAsInt != null && ManikinType != ManikinNameEnum.ERROR)
            {
                manikinTypeAsInt.paramValue = ManikinTypeManager.GetManikinIntFromType(ManikinType);
            }

            // The listener is attached after the publish above; manikinTypeChanged runs explicitly
            // at the end of this method.
            manikinTypeAsInt.AddValueListener(this.manikinTypeChanged);

			// Later checks for null on this field are how the start methods detect that this
			// method has not run.
			mPauseSimulationDoc = pMaker.createServerMirrorParameter(ParameterListName, "Pause Simulation", NetParamLibCS.ParameterType.DOC, NetParamLibCS.SendBehavior.SEND_CHANGES_ONLY) as NetParamLibCS.ParameterDocEventBool;
            try
            {
                // An exception here leaves mClientConfigReadyDoc null or without its listener;
                // IsConfigReady and ClientConfigReadyChanged both check for null.
                mClientConfigReadyDoc = pMaker.createServerMirrorParameter(ParameterListName, "ClientConfigReady", NetParamLibCS.ParameterType.DOC, NetParamLibCS.SendBehavior.SEND_CHANGES_ONLY) as NetParamLibCS.ParameterDocValue<bool>;
                mClientConfigReadyDoc.AddValueListener(this.ClientConfigReadyChanged);            
            }
            catch (Exception)
            {
                
            }

			mMasterExist = pMaker.createServerMirrorParameter(ParameterListName, "SAPS_masterId", NetParamLibCS.ParameterType.DOC, NetParamLibCS.SendBehavior.SEND_CHANGES_ONLY) as NetParamLibCS.ParameterDocValue<string>;
            // A master ID change clears mIsStartingNewSession and broadcasts the session state.
            mMasterExist.AddValueListener(this.masterChanged);
			isOnTheFly = pMaker.createServerMirrorParameter(ParameterListName, "SAPS_IsOnTheFly", NetParamLibCS.ParameterType.DOC, NetParamLibCS.SendBehavior.SEND_CHANGES_ONLY) as NetParamLibCS.ParameterDocValue<int>;
			isOnTheFly.AddValueListener(this.IsOnTheFlyChanged);
			secondsVariable = pMaker.createServerMirrorParameter(ParameterListName, "seconds", NetParamLibCS.ParameterType.VARIABLE, NetParamLibCS.SendBehavior.SEND_CHANGES_ONLY) as NetParamLibCS.ParameterVariableInteger;

			mSimulationID = pMaker.createServerMirrorParameter(ParameterListName, "simulationID", NetParamLibCS.ParameterType.DOC, NetParamLibCS.SendBehavior.SEND_CHANGES_ONLY) as NetParamLibCS.ParameterDocValue<int>;
            mSimulationID.AddValueListener(this.simulationIdChanged);

            // Seeds the last simulation ID from the server so getLastStartedSimulationID is
            // meaningful before any start.
            mLastSimulationId = getCurrentSimulationID();
            
			executerVersion = pMaker.createServerMirrorParameter(ParameterListName, "UMA ExecuterVersion", NetParamLibCS.ParameterType.DOC, NetParamLibCS.SendBehavior.SEND_CHANGES_ONLY) as NetParamLibCS.ParameterDocValue<int>;

			sessionLicense = pMaker.createServerMirrorParameter( ParameterListName, "slc", NetParamLibCS.ParameterType.DOC, NetParamLibCS.SendBehavior.SEND_CHANGES_ONLY ) as NetParamLibCS.ParameterDocValue<int>;
            // Changes made by any client raise SessionLicenseChanged here.
            sessionLicense.AddValueListener(this.SessionLicenseChangedHandler);

			debriefState = pMaker.createServerMirrorParameter(ParameterListName, "Go to Debriefing", NetParamLibCS.ParameterType.DOC, NetParamLibCS.SendBehavior.SEND_CHANGES_ONLY) as NetParamLibCS.ParameterDocEventBool;
            debriefState.AddValueListener(this.debriefStateChanged);

            try
            {
                sessionLanguage = pMaker.createServerMirrorParameter(ParameterListName, "SessionLanguage", NetParamLibCS.ParameterType.DOC, NetParamLibCS.SendBehavior.SEND_CHANGES_ONLY) as NetParamLibCS.ParameterDocValue<string>;
                // Each language change from the server updates the session resources and the
                // folder manager.
                sessionLanguage.AddValueListener(onServerSessionLanguageChanged);
            }
            catch (Exception)
            {
                
            }

			// Patient monitors never create the debrief reset parameter, so ResetDebrief belongs
			// to other processes only.
			if (!isPM)
			{
				resetDebriefParameter = pMaker.createServerMirrorParameter(ParameterListName, "SAPS_debriefSystem_reset", NetParamLibCS.ParameterType.DOC, NetParamLibCS.SendBehavior.SEND_CHANGES_ONLY) as NetParamLibCS.ParameterDocEventBool;
            }

			// Also the only place where stopScenarioReason is created, which is why
			// SetStopScenarioReason is limited to processes that are not patient monitors.
			if (!isPM)
			{
				debriefingStatusParameter = pMaker.createServerMirrorParameter( ParameterListName, "SAPS_debriefSystem_Status", NetParamLibCS.ParameterType.DOC, NetParamLibCS.SendBehavior.SEND_CHANGES_ONLY ) as NetParamLibCS.ParameterDocValue<string>;
				debriefingStatusParameter.AddValueListener( onDebriefingStatusParameterChanged );

			    stopScenarioReason = pMaker.createServerMirrorParameter(ParameterListName, "SAPS_stopScenarioReason", NetParamLibCS.ParameterType.DOC, NetParamLibCS.SendBehavior.SEND_CHANGES_ONLY) as NetParamLibCS.ParameterDocValue<string>;
			}

			try
			{
				shutdownRequest = pMaker.createServerMirrorParameter(ParameterListName, "SAPS_ShutdownRequest", NetParamLibCS.ParameterType.DOC, NetParamLibCS.SendBehavior.SEND_CHANGES_ONLY) as NetParamLibCS.ParameterDocValue<string>;
            }
			catch (Exception)
			{
				
			}

            isDebriefConnected = pMaker.createServerMirrorParameter(ParameterListName, "SAPS_debriefingSystem_Connected", NetParamLibCS.ParameterType.DOC, NetParamLibCS.SendBehavior.SEND_CHANGES_ONLY) as NetParamLibCS.ParameterDocValue<int>;
            debriefSystemName = pMaker.createServerMirrorParameter(ParameterListName, "SAPS_AVS2ServerName", NetParamLibCS.ParameterType.DOC, NetParamLibCS.SendBehavior.SEND_CHANGES_ONLY) as NetParamLibCS.ParameterDocValue<string>;
          
            // The listener is attached only if the try block above produced the parameter.
            if (shutdownRequest != null)
            {
                shutdownRequest.AddValueListener(onShutdownRequestChanged);
            }

            // Each relay parameter gets its listener before the initial values below are written.
            try
            {
                linkboxTelemetryRequestDoc = NetClientLib.ParameterMaker.sGet().createServerMirrorParameter(ParameterListName, "SAPS_linkboxHardwareStatusRequest", NetParamLibCS.ParameterType.DOC, NetParamLibCS.SendBehavior.SEND_CHANGES_ONLY) as NetParamLibCS.ParameterDocValue<string>;
                linkboxTelemetryRequestDoc.AddValueListener(LinkboxRequestChanged);

                linkboxTelemetryResponseDoc = NetClientLib.ParameterMaker.sGet().createServerMirrorParameter(ParameterListName, "SAPS_linkboxHardwareStatusResponse", NetParamLibCS.ParameterType.DOC, NetParamLibCS.SendBehavior.SEND_CHANGES_ONLY) as NetParamLibCS.ParameterDocValue<string>;
                linkboxTelemetryResponseDoc.AddValueListener(LinkboxResponseChanged);

                // Initialize these
                linkboxTelemetryRequestDoc.paramValue = "";
                // "?" marks the response as not yet answered, and LinkboxResponseChanged returns
                // early on it; the empty request is ignored by LinkboxRequestChanged.
                linkboxTelemetryResponseDoc.paramValue = "?";
            }
            catch (Exception)
            {
                
            }


			// Be sure to handle these events even if they are not broadcasted when the SessionManager was constructed.
			// This could happen if SessionManager singleton was ever accessed prior to the Network being setup for SessionManager to receive events
            manikinTypeChanged(null, null);
            MasterManager.get();
            // Pushes the current ready flag to subscribers now, without waiting for the next
            // change.
            ClientConfigReadyChanged(null, null);

        }
        
        /// <summary>
        /// Instance version of IsPM with the same substring test on the entry assembly name.
        /// </summary>
        public bool isPatientMonitor()
		{
			return Assembly.GetEntryAssembly().GetName().FullName.ToLower().Contains("monitor");
		}


        /// <summary>
        /// False before connection or while the master ID is null. Otherwise it is true only when
        /// the debrief state is false and the master ID is non-empty. Example: master "abc" with
        /// debrief false gives true; master "" gives false.
        /// </summary>
        public bool ongoingSessionExist()
        {
            if (mMasterExist == null || mMasterExist.paramValue == null)
            {
                return false;
            }
            return !debriefState.paramValue && mMasterExist.paramValue.Length != 0;
        }


        /// <summary>
        /// Returns the raw culture name text held in the shared parameter.
        /// </summary>
        public string GetSessionLanguageOnServer()
        {
            return sessionLanguage.paramValue;
        }

        /// <summary>
        /// Ordinal string comparison of this client's master ID with the shared one.
        /// </summary>
        public bool isMasterClient()
        {
            return MasterManager.getOwnMasterId().Equals(mMasterExist.paramValue);
        }

        public int ExecuterVersion
        {
            get
            {
                return executerVersion.paramValue;
            }
        }

        /// <summary>
        /// Reports the flag set by a successful start, so it is true only between that start and
        /// the next master ID change.
        /// </summary>
        public bool isBecomingMasterClient()
        {
			return mIsStartingNewSession;
        }

        /// <summary>
        /// Local override of the on-the-fly value. The setter sets it, and any change of the shared
        /// parameter clears it.
        /// </summary>
        bool? overrideIsOnTheFly = null;
       
        private void IsOnTheFlyChanged(object sender, EventArgs args)
        {
            overrideIsOnTheFly = null;
        }

        public bool IsOnTheFly
        {
            get
            {
                if (overrideIsOnTheFly != null)
                {
                    return (bool)overrideIsOnTheFly;
                }

                // Any other shared value, including 0, means not on the fly.
                return isOnTheFly.paramValue == 1 || isOnTheFly.paramValue == 101;
                //101 is an on-the-fly session that can still be reported to.
            }
            set
            {
                overrideIsOnTheFly = value;
            }
        }

        /// <summary>
        /// The start methods cast server integers straight to this enum, so these numbers must
        /// match the codes the net client manager returns.
        /// </summary>
        public enum ScenarioStartResult
        {
            Started = 0,
            FailedToStart = 1,
            NotAllowedToStart = 2,
            RequiresHigherVersion = 3
        }

        // File path is full file path or just file name if it is in the local basic scenario directory.
		public ScenarioStartResult startScenario(string scenario, bool isOnTheFly)
		{
            // Throws before doing anything when ConnectionObtained has not run.
            if (mPauseSimulationDoc == null)
            {
                throw new System.Exception("Must be connected to start a scenario!");
            }
            
			// When the server link is down, returns FailedToStart before any file is copied or any
			// parameter is changed.
			if (!NetClientManager.sGet().isServerConnectionOk())
			{
				return ScenarioStartResult.FailedToStart;
			}

			// Pauses the current simulation before the net client prepares the new session.
			mPauseSimulationDoc.TriggerEvent(null, null);

			NetClientManager.sGet().prepareForNewSession();

            // Resolves a bare file name against the local scenario directory, for example "Case"
            // becomes that directory joined with "Case"; rooted paths are used as given.
            if (!System.IO.Path.IsPathRooted(scenario))
            {
                scenario = System.IO.Path.Combine(FolderManager.get().getLocalScenarioDirectory(), scenario);
            }

            // Recorded before the upload, so the path is set even if the server later refuses to
            // start.
            CurrentSessionFilePath = scenario;
            CurrentUserActionPath = "";

			string scenarioFile = System.IO.Path.GetFileName(scenario);
            // Order: the server upload, which also sets ScenarioFilePath, then the temporary copy,
            // then the profile and layout upload. The upload results are not checked.
            copyScenarioToServer(scenario);
            copyScenarioToTemp(scenario);
			copyProfileToServer("");

			// Sets the language before the start call, so other clients switch language through
			// their listener.
			sessionLanguage.paramValue = SapsCommonResources.SessionResources.Get().GetSessionLanguage().Name;
			// Writes 101 for on the fly, the on-the-fly value that can still be reported to, and 0
			// otherwise.
			this.isOnTheFly.paramValue = isOnTheFly ? 101 : 0;

            // Times everything from here through the server start call; the result is reported as
            // the start or failure duration.
            Stopwatch sessionStartedWatch = new Stopwatch();
            sessionStartedWatch.Start();

			// Only the file name is sent, because the file already sits at its relative server
			// path.
			ScenarioStartResult result = (ScenarioStartResult)NetClientManager.sGet().startScenario(scenarioFile, UserManager.get().localUserId, ProfileManager.get().RunningProfile, MasterManager.getOwnMasterId());

            if (result == ScenarioStartResult.Started)
            {
                // Names ending in .thx, in any letter case, are reported as themes and all others
                // as scenarios.
                String scenarioType = (scenario.EndsWith(".thx", StringComparison.OrdinalIgnoreCase) ? "Theme" : "Scenario");
                ReportSessionStarted(sessionStartedWatch, System.IO.Path.GetFileName(scenarioFile), scenarioType);
                // Only a successful start marks this client as becoming master, refreshes the
                // simulation ID and pushes the local licence.
                mIsStartingNewSession = true;
                mLastSimulationId = getCurrentSimulationID();
                ApplySessionLicense();

            }
            else
            {
                // On failure, telemetry records the result name and the manikin type; no session
                // state changes.
                String scenarioType = (scenario.EndsWith(".thx", StringComparison.OrdinalIgnoreCase) ? "Theme" : "Scenario");
                ClientWarningManager.get().trackTimedEvent(sessionStartedWatch,
                                                       "Session Start Fail",
                                                       new Dictionary<string, string>()
                                                            {
                                                                {"Session Type", scenarioType},
                                                                {"Filename", System.IO.Path.GetFileName(scenarioFile)},
                                                                {"Session Start Result", result.ToString()},
                                                                {"Manikin Type", ManikinType.ToString()}
                                                            },
                                                       null,
                                                       ExceptionData.prio_enum.PRIO_LOWEST);
            }

            return result;
		}

        // File path is full file path or just file name if it is in the local basic scenario directory.
        public ScenarioStartResult switchTheme(string theme)
        {
            // Unlike startScenario, this does not pause, prepare a new session, upload the profile
            // or set the language, and it does not mark the client as becoming master.
            if (mPauseSimulationDoc == null)
            {
                throw new System.Exception("Must be connected to start a new theme!");
            }
                       
            if (!NetClientManager.sGet().isServerConnectionOk())
            {
                return ScenarioStartResult.FailedToStart;
            }

            // Bare names resolve against the local themes directory and not the scenario
            // directory.
            if (!System.IO.Path.IsPathRooted(theme))
            {
                theme = System.IO.Path.Combine(FolderManager.get().getLocalThemesDirectory(), theme);
            }

            // Get file name from arg - should be just the name of the thx file.
            string themeFile = System.IO.Path.GetFileName(theme);

            copyScenarioToServer(theme);
            copyScenarioToTemp(theme);
            CurrentSessionFilePath = theme;


            Stopwatch themeSwitchTimer = new Stopwatch();
            themeSwitchTimer.Start();
            int result = NetClientManager.sGet().switchTheme(themeFile);
            // The switch event is tracked whatever result the server returns.
            ClientWarningManager.get().trackTimedEvent(themeSwitchTimer,
                                                       "Theme Switch",
                                                       new Dictionary<string, string>()                                                            {
                                                                {"Filename", System.IO.Path.GetFileName(themeFile)}
                                                            },
                                                       null,
                                                       ExceptionData.prio_enum.PRIO_LOWEST);

            // The server integer is cast without a range check, so an unknown code becomes an
            // unnamed enum value.
            return (ScenarioStartResult)result;
        }

        /// <summary>
        /// Restarts the current scenario on the server. Unlike startScenario, it makes no
        /// connection check, does no scenario upload and does no pause; it uses
        /// CurrentSessionFilePath for telemetry.
        /// </summary>
        public void restartScenario()
        {
			// Captured before the parameter write below, so any local override decides the value
			// written.
			bool isOnTheFly = IsOnTheFly;

			copyProfileToServer("");

			this.isOnTheFly.paramValue = isOnTheFly ? 101 : 0;

            Stopwatch sessionStartedWatch = new Stopwatch();
            sessionStartedWatch.Start();

            NetClientManager.sGet().restartScenario(UserManager.get().localUserId, MasterManager.getOwnMasterId());

            String scenarioFile = CurrentSessionFilePath;
            String scenarioType = (scenarioFile.EndsWith(".thx", StringComparison.OrdinalIgnoreCase) ? "Theme" : "Scenario");
            ReportSessionStarted(sessionStartedWatch, System.IO.Path.GetFileName(scenarioFile), scenarioType);
            mLastSimulationId = getCurrentSimulationID();
            ApplySessionLicense();
        }

        /// <summary>
        /// Side effect: records the path in _scenarioFilePath before uploading; returns the upload
        /// result.
        /// </summary>
        private bool copyScenarioToServer(string scenario)
        {
            _scenarioFilePath = scenario;
            String serverPathName = FolderManager.get().makeRelativeServerPath( scenario );
            return NetClientManager.sGet().uploadFileAndWait(scenario, serverPathName);
        }

        /// <summary>
        /// Copies the file into the PendingSessionFiles folder under the temporary folder,
        /// overwriting a copy with the same name. It returns false only for IOException, so other
        /// exception types propagate.
        /// </summary>
        private bool copyScenarioToTemp(string scenario)
        {

            string tempPath = Path.Combine(FolderManager.get().GetSafeTempFolder(), "PendingSessionFiles");

            try
            {
                if (!Directory.Exists(tempPath))
                {
                    Directory.CreateDirectory(tempPath);
                }

                string scenarioToTempPath = Path.Combine(tempPath, Path.GetFileName(scenario));

                File.Copy(scenario ,scenarioToTempPath, true);                
            }
            catch (IOException)
            {
                return false;
            }
            return true;
        }

        private bool copyHandlerToServer(string handler)
        {
            String serverPathName = FolderManager.get().makeRelativeServerPath(handler);
            return NetClientManager.sGet().uploadFileAndWait(handler, serverPathName);
        }

		// merge profile file name e.g. NOVIVA_profile.pro;00_default.pro;Training.pro etc. no path!
	    private void copyProfileToServer(string mergeProfileFileNames)
		{
		    String path = ProfileManager.get().GetDefaultProfile();

		    // If the local profile directory is missing, nothing is uploaded, not even the
		    // layouts.
		    String profilePath = FolderManager.get().getLocalProfileDirectory();

		    if (Directory.Exists(profilePath))
		    {
				// The running profile is uploaded only when the profile manager finds it.
				if (ProfileManager.get().FileExists(ProfileManager.get().RunningProfile))
				{
					// Note: We need to copy this since now the available local profile might be different on the local machine from the server
				    String runProfileFullPath = ProfileManager.get().RunningProfileWithPath;
				    String runProfileRelativeServerPath = FolderManager.get().makeRelativeServerPath( runProfileFullPath );
                    NetClientManager.sGet().uploadFileAndWait(runProfileFullPath, runProfileRelativeServerPath);
				}

				copyLayoutsToServer(FolderManager.get().getLocalMonitorFileDirectory());

                // Splits on ';' and drops empty entries; for example "a.pro;;b.pro" yields a.pro
                // and b.pro. Each name is looked up in the local profile directory, and missing
                // files are skipped.
                foreach (var p in mergeProfileFileNames.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    String profileFile = profilePath + System.IO.Path.DirectorySeparatorChar + p;
                    if (File.Exists(profileFile))
                    {
                        String profileRelativeServerPath = FolderManager.get().makeRelativeServerPath(profileFile);
                        NetClientManager.sGet().uploadFileAndWait(profileFile, profileRelativeServerPath);
                    }
                }
		    }
		}

        public void copyLayoutsToServer(string localDir)
        {
            // Only files with the .monlt extension at the top level of the directory are found;
            // Directory.GetFiles throws if localDir does not exist.
            string[] layoutFiles = Directory.GetFiles(localDir, "*.monlt");

            foreach (string path in layoutFiles)
            {
                String layoutRelativeServerPath = FolderManager.get().makeRelativeServerPath(path);
                NetClientManager.sGet().uploadFileAndWait(path, layoutRelativeServerPath);
            }
        }
		
		/// <summary>
		/// Always returns true. The result of the server call is not examined, and
		/// CurrentSessionFilePath is emptied, so saveCurrentThemeAs will not offer a theme save for
		/// a patient session.
		/// </summary>
		public bool startPatient(string patientId, string useractionFileName, string mergeProfileFileNames )
		{
            if (mPauseSimulationDoc == null)
            {
                throw new System.Exception("Must be connected to start a patient!");
            }

            // Same pause-then-prepare order as startScenario.
            mPauseSimulationDoc.TriggerEvent(null, null);

			NetClientManager.sGet().prepareForNewSession();

			// Uploads the merge profiles, then the patient's user action file and its picture.
			copyProfileToServer(mergeProfileFileNames);
			copyUseractionFileAndPictureToServer(useractionFileName);

			
			// Language comes from the translator's specific locale here, not from the session
			// resources used by startScenario.
			sessionLanguage.paramValue = new CultureInfo(SapsCommonResources.Translator.SpecificLocale).Name;

            Stopwatch sessionStartedWatch = new Stopwatch();
            sessionStartedWatch.Start();

            NetClientManager.sGet().startPatient(patientId, ProfileManager.get().RunningProfile, MasterManager.getOwnMasterId());
            // Kept so restartPatient can report the same patient ID.
            currentPatientId = patientId;
            ReportSessionStarted( sessionStartedWatch, patientId, "Patient" );

            CurrentSessionFilePath = "";
          
            mIsStartingNewSession = true;

            mLastSimulationId = getCurrentSimulationID();
            ApplySessionLicense();

            return true;
		}

		/// <summary>
		/// Restarts the current patient without checking the connection; telemetry reuses
		/// currentPatientId from the last startPatient.
		/// </summary>
		public void restartPatient()
		{
			copyProfileToServer("");

            Stopwatch sessionStartedWatch = new Stopwatch();
            sessionStartedWatch.Start();

			NetClientManager.sGet().restartPatient(MasterManager.getOwnMasterId());
            ReportSessionStarted( sessionStartedWatch, currentPatientId, "Patient" );
           
            mLastSimulationId = getCurrentSimulationID();
            ApplySessionLicense();
		}


        /// <summary>
        /// Built once and shared, because creating an XmlSerializer each time is costly.
        /// </summary>
        private static XmlSerializer _debriefingStatusSerializer = new XmlSerializer(typeof(AVS2.SimViewStatus));

        private void onDebriefingStatusParameterChanged(object sender, EventArgs args)
        {
            updateDebriefStatusFromString(debriefingStatusParameter.paramValue);
        }

        /// <summary>
        /// Null or empty text produces a null status. Otherwise the XML is parsed with DTDs
        /// prohibited and no resolver. Any exception is swallowed, which leaves _lastStatus
        /// unchanged and raises no DebriefingStatusUpdated event.
        /// </summary>
        public void updateDebriefStatusFromString(string status)
        {
            try
            {
                AVS2.SimViewStatus v = null;
                if ((status != null) && (status != ""))
                {
                    XmlReaderSettings settings = new XmlReaderSettings();
                    settings.DtdProcessing = DtdProcessing.Prohibit;
                    settings.XmlResolver = null;
                    using (XmlReader reader = XmlReader.Create(new StringReader(status), settings))
                    {
                        v = (AVS2.SimViewStatus)_debriefingStatusSerializer.Deserialize(reader);
                    }
                }

                _lastStatus = v;

                if (this.DebriefingStatusUpdated != null)
                {
                    this.DebriefingStatusUpdated(v);
                }
            }
            catch
            {
            }
        }

	    private void copyUseractionFileAndPictureToServer(string name)
		{

		    // Both files are looked up only in the user patients directory.
		    String path = FolderManager.get().getUserPatientsDirectory();
			String nameToUse = "";
		    if (File.Exists(path + Path.DirectorySeparatorChar + name))
			    nameToUse = name;

		    // Uploads only when the file exists; CurrentUserActionPath then points to the local
		    // copy.
		    if ((nameToUse != "") )
		    {
			    String filePath = Path.Combine(path, nameToUse);
				String serverPathName = FolderManager.get().makeRelativeServerPath(nameToUse);
                NetClientManager.sGet().uploadFileAndWait(filePath, serverPathName);
                CurrentUserActionPath = filePath;
            }

		    //Same with picture
		    name = Path.GetFileNameWithoutExtension(name)+ ".jpg";
		    
            // The picture uses the same base name with a .jpg extension; for example "Case1.xml"
            // leads to "Case1.jpg". A missing picture is skipped silently.
            nameToUse = "";
			if (File.Exists(path + Path.DirectorySeparatorChar + name))
			    nameToUse = name;

		    if ((nameToUse != ""))
		    {
                String filePath = Path.Combine(path, nameToUse);
		        String serverPathName = FolderManager.get().makeRelativeServerPath(nameToUse);
                NetClientManager.sGet().uploadFileAndWait(filePath, serverPathName);
            }

		}

		/**
		* Restarts a simulation.
		* @param debriefFile The full path to the debrief file that should be restarted.
		* @return True if experience restarts from the beginning.
		*/
        public bool restartDebrief(string debriefFile, int restartTime)
        {
            // The profile is uploaded twice, here and after the debrief upload, and this first
            // upload happens before the connection check.
            copyProfileToServer("");

            if (mPauseSimulationDoc == null)
            {
                throw new System.Exception("Must be connected to start a scenario!");
            }

			mPauseSimulationDoc.TriggerEvent(null, null);

			NetClientManager.sGet().prepareForNewSession();
            // The debrief file is uploaded under its own name into the server's restarted folder,
            // and the server then receives only that file name.
            string tempScenarioName = Path.Combine(FolderManager.get().getServerRelativeRestartedFolder(), Path.GetFileName(debriefFile));
            NetClientManager.sGet().uploadFileAndWait(debriefFile, tempScenarioName);

			copyProfileToServer("");

            sessionLanguage.paramValue = SapsCommonResources.SessionResources.Get().GetSessionLanguage().Name;

            // Sleep(0) gives up the rest of this thread's time slice before the restart call.
            Thread.Sleep(0);
            string scenarioFile = Path.GetFileName(debriefFile);

			// restartTime is passed through unchanged. This path applies no licence and reports no
			// start telemetry.
			NetClientManager.sGet().restartDebrief(scenarioFile, UserManager.get().localUserId, ProfileManager.get().RunningProfile, MasterManager.getOwnMasterId(), restartTime);

			mIsStartingNewSession = true;

            mLastSimulationId = getCurrentSimulationID();

            return true;
        }

        /// <summary>
        /// Returns 0 until the seconds mirror exists.
        /// </summary>
        public int getSimulationTime()
        {
            if (secondsVariable != null)
            {
                return secondsVariable.paramValue;
            }
            return 0;
        }

        /// <summary>
        /// Records the current simulation second as the saved time without keeping the earlier
        /// value; UpdateSavedSessionTime keeps it.
        /// </summary>
        public void savingSession()
        {
            sessionSavedTime = getSimulationTime();
        }

		/// <summary>
		/// Gets the last started simulation ID 
		/// </summary>
		/// <returns>The simulation ID</returns>
		public int getLastStartedSimulationID()
		{
			return mLastSimulationId;
		}

	    public void UpdateSavedSessionTime()
        {
            lastSessionSavedTime = sessionSavedTime;
            savingSession();
        }

        public void RevertToLastSessionSavedTime()
        {
            sessionSavedTime = lastSessionSavedTime;
        }

        /// <summary>
        /// A simulation ID of 0 is logged as a warning but still returned to the caller.
        /// </summary>
        public int getCurrentSimulationID()
        {
            int simId = NetClientManager.sGet().getSimulationID();
            if (simId == 0)
            {
                ClientWarningManager.get().addDataToLocalLog("SessionManager::getCurrentSimulationID() Warning, simulation ID 0 received.");
            }
            return simId;
        }


        /// <summary>
        /// Writes the field directly and not through the ManikinType setter, so a change received
        /// from the server is not written back. It also passes the type name and the names of the
        /// Infant and Child groups to the folder manager.
        /// </summary>
        private void manikinTypeChanged(object sender, EventArgs args)
        {
            manikinType = ManikinTypeManager.GetManikinTypeFromInt(manikinTypeAsInt.paramValue);

            List<string> infantList = new List<string>();
            foreach (var m in ManikinCapabilitiesModel.get().GetGroup("Infant"))
            {
                infantList.Add(m.ToString());
            }

            List<string> childList = new List<string>();
            foreach (var m in ManikinCapabilitiesModel.get().GetGroup("Child"))
            {
                childList.Add(m.ToString());
            }

            FolderManager.get().ManikinTypeChanged(manikinType.ToString(), infantList, childList);
        }

        /// <summary>
        /// Any master ID change ends the becoming-master state and reports the new session state.
        /// </summary>
        private void masterChanged(object sender, EventArgs args)
        {
			mIsStartingNewSession = false;
			BroadcastState();
        }

        private void debriefStateChanged(object sender, EventArgs args)
        {
            BroadcastState();
        }

        /// <summary>
        /// Builds a CultureInfo from the server text; for example "de-DE" gives the two-letter code
        /// "de" for the folder manager. Unknown culture names make the CultureInfo constructor
        /// throw.
        /// </summary>
        private void onServerSessionLanguageChanged(object sender, EventArgs args)
        {
            SapsCommonResources.SessionResources.Get().SetSessionLanguage(new CultureInfo(GetSessionLanguageOnServer()));
            FolderManager.get().SetSessionLanguage(new CultureInfo(GetSessionLanguageOnServer()).TwoLetterISOLanguageName);
        }

        /// <summary>
        /// A new simulation ID means a new session: unsaved edits are forgotten and the saved time
        /// goes back to 0.
        /// </summary>
        private void simulationIdChanged(object sender, EventArgs args)
        {
            UnsavedEditedStates.Clear();
            mLastSimulationId = mSimulationID.paramValue;
            sessionSavedTime = 0; // Since we have a new ID then we have not yet saved to avoid "critical" virtual looks.
        }



        public bool IsGeneratingEFM = false;
        public bool IsPerformingManualFastForward = false;

        //Moved from Login code to this place. Loads scenario resources based on manikin version.
        public void loadScenarioResources()
        {
            //Load session resources from unpacked dir.
            string path = FolderManager.get().GetUnpackedScenarioFolder();

            //If the directory exists, we expect some sort of Xml files too exists, continue on that basis.
            if (Directory.Exists(path))
            {
                // Loads resources only when the unpacked scenario folder exists.
                SapsCommonResources.SessionResources.Get().LoadScenarioResourcesFromDir(path);
            }

            //User can log in to LLEAP without running any session. In that case we should refresh the response value units list in the response editor.
            SapsCommonResources.SessionResources.Get().SetResponseValueUnits(ManikinCapabilitiesModel.get().GetResponseValueUnits());
            // Value units are refreshed even when no session folder exists.
            SapsCommonResources.SessionResources.Get().SetEventValueUnits(EventLibraryManager.Get().GetEventValueUnits());
        }

        /// <summary>
        /// Asks the server to build a scenario file from the current states and downloads it to
        /// Scenario.xml in the temporary folder. It then copies the current session file to a .thx
        /// file there, replaces the matching file inside that zip, and offers a save dialog.
        /// Returns the chosen path, or null on cancel, on failure, or when no session file is set.
        /// </summary>
        public string saveCurrentThemeAs()
        {
            string outputPath = null;

            try
            {
                string precomputedZipPath;

                // Get scenario XML name in precomputedZipPath
                precomputedZipPath = NetClientManager.sGet().CreateScenarioFileFromCurrentStates();

                // An empty path from the server means there is nothing to save, and the method
                // returns null.
                if (precomputedZipPath.Length > 0)
                {
                    // Copy to local dir so it will be allowed to manipulate it.
                    string tempPath = FolderManager.get().GetSafeTempFolder();
                    string localPath = Path.Combine(tempPath, "Scenario.xml");

                    if (NetClientManager.sGet().downloadFileAndWait(precomputedZipPath, localPath))
                    {
                        // The theme name comes from the session file name; for example "Healthy
                        // patient" becomes "Theme for Healthy patient.thx".
                        string suggestedFileName = Path.GetFileNameWithoutExtension(CurrentSessionFilePath) + ".thx";

                        // Patient sessions have an empty session path and get no dialog.
                        if (CurrentSessionFilePath.Length > 0)
                        {
                            if (suggestedFileName.StartsWith("Healthy patient"))
                            {
                                suggestedFileName = "Theme for " + suggestedFileName;
                            }

                            string tmpFileName = Path.Combine(tempPath, suggestedFileName);
                            // Removes a leftover copy, because the File.Copy below does not
                            // overwrite.
                            if (File.Exists(tmpFileName))
                            {
                                File.Delete(tmpFileName);
                            }

                            File.Copy(CurrentSessionFilePath, tmpFileName);
                            zipManager.get().replaceFileInZip(tmpFileName, localPath);

                            SaveFileDialog fdBox = new SaveFileDialog();
                            fdBox.InitialDirectory = FolderManager.get().getLocalThemesDirectory( Zalrevel.ManikinCapabilitiesLib.Enumerations.ManikinNameEnumToString(manikinType) );
                            fdBox.Title = Properties.Resources.Title_SaveThemeAs;
                            fdBox.Filter = Properties.Resources.Filter_SaveThemeAs;
                            fdBox.FileName = suggestedFileName;
                            fdBox.DefaultExt = ".thx";
                            // Only a confirmed dialog copies the file, clears the unsaved edits
                            // and makes the saved theme the current session file.
                            if (fdBox.ShowDialog() == DialogResult.OK)
                            {
                                File.Copy(tmpFileName, fdBox.FileName, true);
                                outputPath = fdBox.FileName;
                                UnsavedEditedStates.Clear();
                                CurrentSessionFilePath = fdBox.FileName;
                            }
                            // The temporary theme copy is deleted whether or not the user saved.
                            File.Delete(tmpFileName);
                        }
                    }
                    // Cleanup
                    try
                    {
                        // Scenario.xml is removed whether or not the download succeeded; errors
                        // during removal are ignored.
                        System.IO.File.Delete(localPath);
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure in the steps above is reported with the save-theme error text, and
                // null is returned.
                ClientWarningManager.get().reportException(ex, Properties.Resources.Error_UnableToSaveTheme);
            }

            return outputPath;
        }

        /// <summary>
        /// Set by copyScenarioToServer for scenarios and themes; patient starts leave it unchanged.
        /// </summary>
        string _scenarioFilePath = "";

        public string ScenarioFilePath
        {
            get { return _scenarioFilePath; }
        }

        public void ResetDebrief()
        {
            // The reset parameter exists only in processes that are not patient monitors.
            resetDebriefParameter.paramValue = true;
        }

        private string selectedDebriefType;		// if "" means none
        private string selectedDebriefName;
        private string selectedDebriefIP;
        private string selectedDebriefVersion;
        private bool selectedDebriefConnected;

        /// <summary>
        /// A failed connection is tracked without timing and a successful one with the stopwatch.
        /// The selection is stored either way, and a null version is stored as an empty string.
        /// ReportSessionStarted and ReportSessionEnded send selectedDebriefType.
        /// </summary>
        public void DebriefSystemSelected( string type, string name, string ip, Version version, bool connected, System.Diagnostics.Stopwatch watch )
        {   
            if ( ! connected )
            {
                ClientWarningManager.get().trackEvent("Debrief System Connect Fail", 
                                                      new Dictionary<string, string>()
                                                        {
                                                            {"Debrief System Type", type},
                                                            {"Debrief System Name", name},
                                                            {"Debrief System IP", ip},
                                                            {"Debrief System Version", ( version != null ? version.ToString() : "" )}
                                                        },
                                                      null,
                                                      ExceptionData.prio_enum.PRIO_VERY_LOW);
            }
            else
            {
                ClientWarningManager.get().trackTimedEvent( watch,
                                                            "Debrief System Connect",
                                                            new Dictionary<string, string>()
                                                                {
                                                                    {"Debrief System Type", type},
                                                                    {"Debrief System Name", name},
                                                                    {"Debrief System IP", ip},
                                                                    {"Debrief System Version", ( version != null ? version.ToString() : "" )}
                                                                },
                                                            null,
                                                            ExceptionData.prio_enum.PRIO_VERY_LOW );
            }
            selectedDebriefConnected = connected;
            selectedDebriefName = name;
            selectedDebriefType = type;
            selectedDebriefVersion = version != null ? version.ToString() : "";
            selectedDebriefIP = ip;
        }

        /// <summary>
        /// Set by ReportSessionStarted and read by ReportSessionEnded to describe the session that
        /// is ending.
        /// </summary>
        private string _sessionStartedType = "";
        private string _sessionStartedFilename = "";
        private Stopwatch _sessionStartedWatch = new Stopwatch();
        private string _sessionRunID = "";

        /// <summary>
        /// Empty until the first start; each start or restart creates a new value.
        /// </summary>
        public string SessionRunID { get { return _sessionRunID; } }

        private void ReportSessionStarted( Stopwatch watch, string filename, string sessionType )
        {
            string manikinType = this.ManikinType.ToString();
            // A virtual manikin wins first. Otherwise a type name containing "3G" gets the 3G
            // label, the names SimBaby and SimMan exactly get the first linkbox label, and every
            // other name gets the second.
            string simServerType = this.IsVirtualManikin ? "Virtual" : (manikinType.Contains("3G") ? "SimMan 3G" : ((manikinType.Equals("SimBaby")) || (manikinType.Equals("SimMan")) ? "Skagerak Linkbox" : "SimPad Linkbox"));

            // A fresh GUID ties the start event to its later duration event.
            _sessionRunID = Guid.NewGuid().ToString();

            _sessionStartedType = sessionType;
            _sessionStartedFilename = filename;
            // A new stopwatch, separate from the start timing, measures the session duration
            // reported by ReportSessionEnded.
            _sessionStartedWatch = new Stopwatch();
            _sessionStartedWatch.Start();

            ClientWarningManager.get().trackTimedEvent(watch,
                                                       "Session Start",
                                                       new Dictionary<string, string>()
                                                        {
                                                            {"Session Type", sessionType},
                                                            {"Session Filename", filename},
                                                            {"Profile Settings", ProfileManager.get().RunningProfile},
                                                            {"Debrief System Type", selectedDebriefType},
                                                            {"Simulator Type", manikinType},
                                                            {"Simulator Server Type", simServerType},
                                                            {"Session Run ID", _sessionRunID}
                                                        },
                                                       null,
                                                       ExceptionData.prio_enum.PRIO_LOWEST);
        }

        private Dictionary<string, bool> _reportedSDKParameters = new Dictionary<string, bool>();

        /// <summary>
        /// The duration is sent once per start, because the stopwatch is then set to null and
        /// repeated calls skip it until the next start. SDK parameter names are reported after that
        /// regardless.
        /// </summary>
        public void ReportSessionEnded()
        {
            if ( _sessionStartedWatch != null )
            {
                string manikinType = this.ManikinType.ToString();
                string simServerType = this.IsVirtualManikin ? "Virtual" : (manikinType.Contains("3G") ? "SimMan 3G" : ((manikinType.Equals("SimBaby")) || (manikinType.Equals("SimMan")) ? "Skagerak Linkbox" : "SimPad Linkbox"));

                ClientWarningManager.get().trackTimedEvent(_sessionStartedWatch,
                                                       "Session Duration",
                                                       new Dictionary<string, string>()
                                                        {
                                                            {"Session Type", _sessionStartedType},
                                                            {"Session Filename", _sessionStartedFilename},
                                                            {"Profile Settings", ProfileManager.get().RunningProfile},
                                                            {"Debrief System Type", selectedDebriefType},
                                                            {"Simulator Type", manikinType},
                                                            {"Simulator Server Type", simServerType},
                                                            {"Session Run ID", _sessionRunID}
                                                        },
                                                       null,
                                                       ExceptionData.prio_enum.PRIO_LOWEST);

                _sessionStartedWatch = null;
            }

            // _reportedSDKParameters is not cleared anywhere in this class, so each SDK parameter
            // name is reported at most once for the life of the process.
            var paramList = NetClientManager.sGet().getParameterListEntries("sdk");
            if (paramList != null && paramList.Length > 0)
            {
                foreach (var kv in paramList)
                {
                    if (!_reportedSDKParameters.ContainsKey(kv.mData.mParameterName))
                    {
                        _reportedSDKParameters[kv.mData.mParameterName] = true; // avoid double-report inside session
                        ClientWarningManager.get().trackEvent("SDK Parameter Used",
                                                       new Dictionary<string, string>()
                                                       {
                                                                {"Name", kv.mData.mParameterName}
                                                       },
                                                       null,
                                                       ExceptionData.prio_enum.PRIO_LOW);
                    }
                }
            }
        }

        public void RequestShutdown(List<string> idList)
        {
            // e.g. "<Req><Host>HOSTNAME</Host><Shutdown>LLEAP</Shutdown><Shutdown>3G</Shutdown></Req>"

            StringBuilder xml = new StringBuilder("<Req>");
            // Puts this computer's name in the request, so onShutdownRequestChanged on this
            // machine skips it.
            xml.Append("<Host>" + HostNameInfo.GetActualComputerName() + "</Host>");
            foreach (string s in idList)
            {
                xml.Append("<Shutdown>" + s + "</Shutdown>");
            }
            xml.Append("</Req>");

            // Writing the empty value first forces a change, so listeners also react when the same
            // request text is sent twice.
            if (shutdownRequest != null)
            {
                // Force-change to ensure listeners see it if already set
                shutdownRequest.paramValue = "";
                shutdownRequest.paramValue = xml.ToString();
            }

            // Pumps UI messages and polls every 100 ms for up to 5 seconds until the parameter
            // reads back the request; it returns at once when the value already matches.
            DateTime start = DateTime.Now;
            while (shutdownRequest != null && shutdownRequest.paramValue != xml.ToString() && (DateTime.Now - start).TotalSeconds < 5)
            {
                Application.DoEvents();
                Thread.Sleep(100);
            }
        }



        public bool Has3GShutdownBeenRequested()
        {
            // Case-insensitive search for the simulator3g shutdown token in the current request.
            return (shutdownRequest != null && shutdownRequest.paramValue != null && shutdownRequest.paramValue.ToLower().Contains("<shutdown>simulator3g</shutdown>"));
        }

        protected void onShutdownRequestChanged(object sender, EventArgs args)
        {
            // Ignores empty values, including the empty value RequestShutdown writes just before
            // the real request.
            if (shutdownRequest != null && !string.IsNullOrEmpty(shutdownRequest.paramValue))
            {
                // The machine that sent the request is named in it and does not shut itself down

                string myName = HostNameInfo.GetActualComputerName();
                // Host and role tokens are compared as lowercase substrings of the request text.
                if (!shutdownRequest.paramValue.ToLower().Contains("<host>" + myName.ToLower() + "</host>"))
                {
                    // A patient monitor obeys only the pm token, and other processes obey only the
                    // lleap token.
                    if ((shutdownRequest.paramValue.ToLower().Contains("<shutdown>pm</shutdown>") && isPatientMonitor())
                        || 
                        (shutdownRequest.paramValue.ToLower().Contains("<shutdown>lleap</shutdown>") && (! isPatientMonitor())))
                    {
                        // Runs the Windows shutdown command with /s to power off, /f to force
                        // applications closed and /t 0 for no delay.
                        ProcessStartInfo psi = new ProcessStartInfo("shutdown", "/s /f /t 0")
                        {
                            CreateNoWindow = true,
                            UseShellExecute = false
                        };
                        Process.Start(psi);
                    }
                }
            }
        }

        private void LinkboxRequestChanged(object sender, EventArgs args)
        {
            // Empty requests are ignored, including the empty value this method writes after
            // handling a request.
            if (!string.IsNullOrEmpty(linkboxTelemetryRequestDoc.paramValue))
            {
                try
                {
                    // When low-priority tracking is not allowed, it returns before the clearing
                    // step at the end, so the request text stays in the parameter.
                    if (!ClientWarningManager.get().mayTrackEvent(ExceptionData.prio_enum.PRIO_LOW))
                    {
                        return;
                    }

                    LinkboxRelayRequest lbRelay = JsonConvert.DeserializeObject<LinkboxRelayRequest>(linkboxTelemetryRequestDoc.paramValue);

                    // The body is sent as UTF-8 JSON, and ContentLength must equal the byte count
                    // written to the request stream.
                    byte[] postdata = System.Text.Encoding.UTF8.GetBytes(lbRelay.httpContent);
                    WebRequest request = WebRequest.Create(lbRelay.httpUrl);
                    request.Method = "POST";
                    request.ContentType = "application/json";
                    request.ContentLength = postdata.Length;
                    Stream data = request.GetRequestStream();
                    data.Write(postdata, 0, postdata.Length);
                    data.Close();
                    // The request itself is passed as the async state, and the callback casts it
                    // back to end the call. The callback runs after this method has returned, on a
                    // thread pool thread.
                    request.BeginGetResponse(new AsyncCallback((IAsyncResult ar) =>
                    {
                        // EndGetResponse throws a WebException for error statuses, so those go to
                        // the catch below and no response is written.
                        try
                        {
                            // Get Server's Answer. (StatusCode)
                            HttpWebResponse response = (ar.AsyncState as HttpWebRequest).EndGetResponse(ar) as HttpWebResponse;

                            // Get the response stream
                            string respStr = "";
                            // A failure while reading the body leaves respStr empty, but the
                            // status is still sent back.
                            try
                            {
                                StreamReader reader = new StreamReader(response.GetResponseStream());
                                respStr = reader.ReadToEnd();
                                reader.Close();
                            }
                            catch { }

                            // Send the http status to the http relay block back to POST
                            LinkboxRelayResponse lbResponse = new LinkboxRelayResponse();
                            lbResponse.httpContent = respStr;
                            lbResponse.httpStatusCode = (int)response.StatusCode;
                            lbResponse.keys = lbRelay.keys;
                            // Sends the JSON response to the other clients through the shared
                            // parameter.
                            linkboxTelemetryResponseDoc.paramValue = JsonConvert.SerializeObject(lbResponse);
                            response.Close();
                        }
                        catch (Exception e)
                        {
                            Log.Error(e, "Error reading relay stream");
                        }
                    }), request);
                }
                catch (Exception e)
                {
                    Log.Error(e, "Error deserializing linkbox hardware data");
                }

                // Don't send it back
                linkboxTelemetryRequestDoc.paramValue = "";
            }

        }

        private void LinkboxResponseChanged(object sender, EventArgs args)
        {
            // "?" is the initial value written by ConnectionObtained.
            if (!string.IsNullOrEmpty(linkboxTelemetryResponseDoc.paramValue))
            {
                if ( linkboxTelemetryResponseDoc.paramValue == "?" ) // not initialized case, e.g. simaid
                return;
            }
        }
    }
}
