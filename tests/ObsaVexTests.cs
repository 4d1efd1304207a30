/*
 * Integration tests for the session manager singleton against a simulation server reached through
 * a real client connection. A single ConnectedSession fixture per class points the local folder,
 * the server folder and the client log at a fresh temporary folder and hands the connection over
 * once. Each test drives SessionManager.get() and checks the results through mirror parameters
 * that act as another client, through files on the server and local folders, and through the log,
 * which is emptied before each test. The manager and its parameters are shared, so tests reset the
 * parameters they change in finally blocks, and xUnit runs one class's tests one at a time.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using AVS2;
using LicenseLib;
using NetClientLib;
using NetParamLibCS;
using Newtonsoft.Json.Linq;
using ObsaVex;
using SapsCommonResources;
using Xunit;
using static Zalrevel.ManikinCapabilitiesLib.Enumerations;

namespace Tests
{
    /// <summary>
    /// The caller's part: local folders, server folder and log of their own, a connection to the
    /// simulation server handed to the session manager once.
    /// </summary>
    public class ConnectedSession : IDisposable
    {
        /// <summary>
        /// Each fixture gets its own folder under the system temp path, created during field
        /// initialization, before the constructor body runs.
        /// </summary>
        public readonly string Root = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "ObsaVexTests-" + Guid.NewGuid())).FullName;

        public ConnectedSession()
        {
            // These global paths are redirected before connecting and are never restored; Dispose
            // only deletes the folder tree under Root.
            FolderManager.BaseFolder = Path.Combine(Root, "local");
            SimulationServer.Folder = Path.Combine(Root, "server");
            ClientWarningManager.LocalLogFile = Path.Combine(Root, "client.log");
            // The connection is handed over once for the whole class because the fixture is
            // shared; a test that disconnects must reconnect, and the session is not handed the
            // new connection again.
            SessionManager.get().ConnectionObtained(NetClientManager.sGet().connect());
        }

        public void Dispose()
        {
            Directory.Delete(Root, true);
        }
    }

    public class SessionManagerTests : IClassFixture<ConnectedSession>
    {
        private readonly ConnectedSession fixture;
        /// <summary>
        /// The same singleton in every test, so state such as the manikin type or reporter roles
        /// carries over; tests set what they depend on first.
        /// </summary>
        private readonly SessionManager session = SessionManager.get();

        public SessionManagerTests(ConnectedSession fixture)
        {
            this.fixture = fixture;
            // xUnit builds a new class instance for each test, so the log is emptied each time and
            // Log() sees only the current test's lines.
            File.WriteAllText(ClientWarningManager.LocalLogFile, "");
        }

        /// <summary>
        /// The same server parameter, as another client mirrors it.
        /// </summary>
        private static T Other<T>(string name) where T : Parameter
        {
            // Writing paramValue on the returned mirror acts as a change made by another client,
            // and reading it shows what the session published; because only changes are sent,
            // tests clear a value before writing one that may already be set.
            return (T)ParameterMaker.sGet().createServerMirrorParameter(SessionManager.ParameterListName, name, ParameterType.DOC, SendBehavior.SEND_CHANGES_ONLY);
        }

        private static string LocalFile(string relativePath, string content = "<Scenario/>")
        {
            // Paths are relative to FolderManager.BaseFolder, which is Root/local here, so
            // "Profiles/Training.pro" is written to Root/local/Profiles/Training.pro, with any
            // missing folders created.
            string file = Path.Combine(FolderManager.BaseFolder, relativePath);
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllText(file, content);
            return file;
        }

        private static string Log()
        {
            return File.ReadAllText(ClientWarningManager.LocalLogFile);
        }

        private static void WaitFor(Func<bool> condition)
        {
            // Polls at most 100 times, 50 ms apart, for about five seconds; a timeout returns
            // quietly and the following asserts report it.
            for (int i = 0; i < 100 && !condition(); i++)
                Thread.Sleep(50);
        }

        [Fact]
        public void ManikinTypeTravelsAsItsCodeBothWays()
        {
            var code = Other<ParameterDocValue<int>>("ManikinTypeAsInt");

            // Setting the type publishes its SimPad code and switches the folder manager's manikin
            // group.
            session.ManikinType = ManikinNameEnum.SimJunior;
            Assert.Equal((int)SimPadManikinType.SIM_JUNIOR, code.paramValue);
            Assert.Equal("Child", FolderManager.get().ManikinGroup);

            // A code written by the other side is turned back into the enum value, and the group
            // follows it.
            code.paramValue = ManikinTypeManager.GetManikinIntFromType(ManikinNameEnum.SimBaby);
            Assert.Equal(ManikinNameEnum.SimBaby, session.ManikinType);
            Assert.Equal("Infant", FolderManager.get().ManikinGroup);

            // NOT_DEFINED maps back to NONE, while a known code with no manikin type and a value
            // outside the code table both give ERROR.
            code.paramValue = (int)SimPadManikinType.NOT_DEFINED;
            Assert.Equal(ManikinNameEnum.NONE, session.ManikinType);
            Assert.Equal(ManikinNameEnum.ERROR, ManikinTypeManager.GetManikinTypeFromInt((int)SimPadManikinType.ALS_SIM));
            Assert.Equal(ManikinNameEnum.ERROR, ManikinTypeManager.GetManikinTypeFromInt(0x100 + (int)ManikinNameEnum.SimJunior));
        }

        [Fact]
        public void MasterAndDebriefStateDecideWhetherASessionIsOngoing()
        {
            var master = Other<ParameterDocValue<string>>("SAPS_masterId");
            var debrief = Other<ParameterDocEventBool>("Go to Debriefing");
            var states = new List<bool>();
            SessionManager.SessionStateHandler record = ongoing => states.Add(ongoing);
            SessionManager.SessionStateUpdated += record;
            try
            {
                // Cleared first so the next write is a change even if an earlier run left the same
                // id. A master id that is not this client's means a session exists but this client
                // is not master.
                master.paramValue = "";
                master.paramValue = "another client";
                Assert.True(session.ongoingSessionExist());
                Assert.False(session.isMasterClient());
                debrief.paramValue = true;
                Assert.False(session.ongoingSessionExist());
                debrief.paramValue = false;
                // Only the last three notifications are compared: true when the foreign master
                // appears, false on debriefing and true when debriefing is cleared. Clearing the
                // id may add entries before them.
                Assert.Equal(new[] { true, false, true }, states.Skip(states.Count - 3));
            }
            finally
            {
                // The handler is removed and the master id cleared so that later tests see no
                // foreign master.
                SessionManager.SessionStateUpdated -= record;
                master.paramValue = "";
            }
        }

        [Fact]
        public void NewSimulationIdClearsUnsavedStatesAndConfigAndLicenceAreShared()
        {
            session.UnsavedEditedStates.Add("Heart rate");
            // A new simulationID from the server empties the unsaved states and becomes the last
            // started id.
            Other<ParameterDocValue<int>>("simulationID").paramValue = 1000;
            Assert.Empty(session.UnsavedEditedStates);
            Assert.Equal(1000, session.getLastStartedSimulationID());

            bool? ready = null;
            // ClientConfigReadyUpdated is a single assignable delegate; SetConfigReady both calls
            // it with true and publishes true on ClientConfigReady.
            session.ClientConfigReadyUpdated = value => ready = value;
            session.SetConfigReady();
            Assert.True(ready);
            Assert.True(Other<ParameterDocValue<bool>>("ClientConfigReady").paramValue);

            LicenseType? licence = null;
            Action<LicenseType> changed = value => licence = value;
            session.SessionLicenseChanged += changed;
            // The licence travels as its int value in slc; the event fires and SessionLicense
            // follows it.
            Other<ParameterDocValue<int>>("slc").paramValue = (int)LicenseType.Full;
            session.SessionLicenseChanged -= changed;
            Assert.Equal(LicenseType.Full, licence);
            Assert.Equal(LicenseType.Full, session.SessionLicense);
        }

        [Fact]
        public void StartScenarioUploadsItAndStartsANewSession()
        {
            // Set explicitly because the singleton keeps whatever manikin type an earlier test
            // left.
            session.ManikinType = ManikinNameEnum.NONE;
            LocalFile(Path.Combine("Scenarios", "Adult", "Cardiac.scx"));
            session.SetSessionLicense(LicenseType.Basic);
            int before = session.getCurrentSimulationID();

            // Given only a file name, the scenario is found under the local Scenarios folder,
            // uploaded to the same relative path on the server and copied into
            // PendingSessionFiles; passing true is what makes IsOnTheFly true.
            Assert.Equal(SessionManager.ScenarioStartResult.Started, session.startScenario("Cardiac.scx", true));

            Assert.True(File.Exists(Path.Combine(SimulationServer.Folder, "Scenarios", "Adult", "Cardiac.scx")));
            Assert.True(File.Exists(Path.Combine(FolderManager.get().GetSafeTempFolder(), "PendingSessionFiles", "Cardiac.scx")));
            // Each start raises the simulation id by one and makes this client master; the licence
            // set before the start is kept.
            Assert.Equal(before + 1, session.getLastStartedSimulationID());
            Assert.True(session.ongoingSessionExist());
            Assert.True(session.isMasterClient());
            Assert.True(session.IsOnTheFly);
            Assert.Equal(LicenseType.Basic, session.SessionLicense);
            Assert.Equal(SessionResources.Get().GetSessionLanguage().Name, session.GetSessionLanguageOnServer());
            Assert.Contains("Event Session Start: Session Type=Scenario; Session Filename=Cardiac.scx", Log());

            // A restart counts as another start, giving before + 2. A file missing locally gives
            // FailedToStart rather than an exception, and the log line ends with that result.
            session.restartScenario();
            Assert.Equal(before + 2, session.getLastStartedSimulationID());
            Assert.Equal(SessionManager.ScenarioStartResult.FailedToStart, session.startScenario("NotUploaded.scx", false));
            Assert.Contains("Event Session Start Fail: Session Type=Scenario; Filename=NotUploaded.scx; Session Start Result=FailedToStart", Log());
        }

        [Fact]
        public void ThemesAreStartedAndSwitchedAsThemes()
        {
            session.ManikinType = ManikinNameEnum.NONE;
            // Themes lie under Themes in a folder named after the manikin type, NONE here;
            // startScenario gets a full path and switchTheme a bare name.
            string theme = LocalFile(Path.Combine("Themes", "NONE", "Ward.thx"));
            LocalFile(Path.Combine("Themes", "NONE", "Night.thx"));

            Assert.Equal(SessionManager.ScenarioStartResult.Started, session.startScenario(theme, false));
            // Although it was started through startScenario, it is logged as a theme, and it is
            // not on the fly because false was passed.
            Assert.Contains("Session Type=Theme; Session Filename=Ward.thx", Log());
            Assert.False(session.IsOnTheFly);

            Assert.Equal(SessionManager.ScenarioStartResult.Started, session.switchTheme("Night.thx"));
            Assert.EndsWith("Night.thx", session.GetCurrentSessionFilePath());
            Assert.Contains("Event Theme Switch: Filename=Night.thx", Log());

            session.restartScenario();
            // The states file path comes back relative to the server folder; after the restart it
            // names the theme switched to, not the first one.
            string states = Path.Combine(SimulationServer.Folder, NetClientManager.sGet().CreateScenarioFileFromCurrentStates());
            Assert.Contains("Session=\"Night.thx\"", File.ReadAllText(states));
        }

        [Fact]
        public void StartingWithoutAWorkingConnectionFails()
        {
            // A fresh instance built through the non-public constructor never received a
            // connection, so starting a scenario or a patient throws a plain Exception instead of
            // returning a result.
            var unconnected = (SessionManager)Activator.CreateInstance(typeof(SessionManager), true);
            Assert.Throws<Exception>(() => unconnected.startScenario("Cardiac.scx", false));
            Assert.Throws<Exception>(() => unconnected.startPatient("p", "a.ua", ""));

            // With the shared instance's connection dropped, starting and switching return
            // FailedToStart instead; finally reconnects for later tests.
            NetClientManager.sGet().disconnect();
            try
            {
                Assert.Equal(SessionManager.ScenarioStartResult.FailedToStart, session.startScenario("Cardiac.scx", false));
                Assert.Equal(SessionManager.ScenarioStartResult.FailedToStart, session.switchTheme("Night.thx"));
            }
            finally
            {
                NetClientManager.sGet().connect();
            }
        }

        [Fact]
        public void StartPatientUploadsProfileUserActionsAndPicture()
        {
            // 00_default.pro is not in the profile list but is uploaded too, and so is the monitor
            // layout.
            LocalFile(Path.Combine("Profiles", "00_default.pro"));
            LocalFile(Path.Combine("Profiles", "Training.pro"));
            LocalFile(Path.Combine("MonitorLayouts", "Ward.monlt"));
            string actions = LocalFile(Path.Combine("Patients", "Anna.ua"));
            LocalFile(Path.Combine("Patients", "Anna.jpg"));
            int before = session.getCurrentSimulationID();

            // Profiles are separated by semicolons, and the start succeeds even though Missing.pro
            // has no file. Profiles and layouts keep their folder on the server, while the user
            // actions file and its picture land in the server root.
            Assert.True(session.startPatient("Anna", "Anna.ua", "Training.pro;Missing.pro"));

            foreach (string uploaded in new[] { Path.Combine("Profiles", "00_default.pro"), Path.Combine("Profiles", "Training.pro"), Path.Combine("MonitorLayouts", "Ward.monlt"), "Anna.ua", "Anna.jpg" })
                Assert.True(File.Exists(Path.Combine(SimulationServer.Folder, uploaded)), uploaded);
            // For a patient the user action path is the local full path, and the session file path
            // is empty.
            Assert.Equal(actions, session.GetCurrentUserActionPath());
            Assert.Equal("", session.GetCurrentSessionFilePath());
            Assert.Equal(before + 1, session.getLastStartedSimulationID());
            Assert.Contains("Session Type=Patient; Session Filename=Anna", Log());

            session.restartPatient();
            Assert.Equal(before + 2, session.getLastStartedSimulationID());
        }

        [Fact]
        public void RestartDebriefStartsTheDebriefFileAtItsTime()
        {
            // The debrief file lies outside the local folders and is uploaded under Restarted on
            // the server.
            string debriefFile = Path.Combine(fixture.Root, "Session 3.debrief");
            File.WriteAllText(debriefFile, "log");
            var seconds = Other<ParameterVariableInteger>("seconds");

            // The 95 seconds go to the seconds parameter and become the simulation time, and this
            // client becomes master.
            Assert.True(session.restartDebrief(debriefFile, 95));

            Assert.True(File.Exists(Path.Combine(SimulationServer.Folder, "Restarted", "Session 3.debrief")));
            Assert.Equal(95, seconds.paramValue);
            Assert.Equal(95, session.getSimulationTime());
            Assert.True(session.isBecomingMasterClient());

            var reset = Other<ParameterDocEventBool>("SAPS_debriefSystem_reset");
            // Cleared first so the true that ResetDebrief writes is a change that reaches the
            // mirror.
            reset.paramValue = false;
            session.ResetDebrief();
            Assert.True(reset.paramValue);
        }

        [Fact]
        public void DebriefStatusIsParsedAndTheChosenSystemLogged()
        {
            var statuses = new List<SimViewStatus>();
            // Removing statuses.Add later works because delegates for the same method on the same
            // list compare equal.
            session.DebriefingStatusUpdated += statuses.Add;
            Other<ParameterDocValue<string>>("SAPS_debriefSystem_Status").paramValue =
                "<SimViewStatus><State>Recording</State><Recording>true</Recording></SimViewStatus>";
            // The XML from the other client is parsed into the first entry; an empty string gives
            // a null status, which is still raised and becomes LastDebriefingStatus.
            session.updateDebriefStatusFromString("");
            session.DebriefingStatusUpdated -= statuses.Add;

            Assert.Equal(2, statuses.Count);
            Assert.Equal("Recording", statuses[0].State);
            Assert.True(statuses[0].Recording);
            Assert.Null(statuses[1]);
            Assert.Null(session.LastDebriefingStatus);

            // A successful selection with a version and a stopwatch is logged as a connect with
            // the version printed as 8.1; a failed selection is logged as a connect fail.
            session.DebriefSystemSelected("SimView", "Room 2", "127.0.0.1", new Version(8, 1), true, System.Diagnostics.Stopwatch.StartNew());
            session.DebriefSystemSelected("SimView", "Room 3", "127.0.0.1", null, false, null);
            Assert.Contains("Event Debrief System Connect: Debrief System Type=SimView; Debrief System Name=Room 2; Debrief System IP=127.0.0.1; Debrief System Version=8.1", Log());
            Assert.Contains("Event Debrief System Connect Fail: Debrief System Type=SimView; Debrief System Name=Room 3", Log());
        }

        [Fact]
        public void CurrentThemeIsSavedAsAThemeFile()
        {
            string scenario = Path.Combine(fixture.Root, "Cardiac.thx");
            // The smallest theme: a zip holding an empty Scenario.xml, kept outside the local
            // folders.
            using (ZipArchive zip = ZipFile.Open(scenario, ZipArchiveMode.Create))
                zip.CreateEntry("Scenario.xml");
            Assert.Equal(SessionManager.ScenarioStartResult.Started, session.startScenario(scenario, false));
            session.UnsavedEditedStates.Add("Heart rate");
            string target = Path.Combine(fixture.Root, "Saved.thx");

            string saved = null;
            // saveCurrentThemeAs gets its target from a file dialog, so it runs inside
            // Dialogs.ChooseFile with the target and the Save button.
            Dialogs.ChooseFile(() => saved = session.saveCurrentThemeAs(), target, "Save");

            // The chosen path is returned and becomes the current session file, the unsaved states
            // are cleared, and the saved Scenario.xml names the theme it came from.
            Assert.Equal(target, saved);
            Assert.Equal(target, session.GetCurrentSessionFilePath());
            Assert.Empty(session.UnsavedEditedStates);
            using (ZipArchive zip = ZipFile.OpenRead(target))
                Assert.Contains("Cardiac.thx", new StreamReader(zip.GetEntry("Scenario.xml").Open()).ReadToEnd());
        }

        [Fact]
        public void ReporterRolesDecideWhatIsShownAndManikinsDecideSimplifiedReporting()
        {
            var updates = new List<List<uint>>();
            session.ReporterRolesUpdated = roles => updates.Add(roles);
            // While the manager waits for reporter roles, every item is shown, even one with no
            // roles.
            session.IsWaitingForReporterRoles = true;
            Assert.True(session.ShowForReporterRole(new List<uint>()));

            // Setting roles passes the list to ReporterRolesUpdated, and true marks instructor
            // rights. An item is shown when any of its roles is in use, so {7, 5} is shown and {7}
            // is not.
            session.SetReporterRolesUsed(new List<uint> { 2, 5 }, true);
            Assert.Equal(new List<uint> { 2, 5 }, updates.Last());
            Assert.True(session.AnyReporterRoleHasInstructorRights);
            Assert.True(session.ShowForReporterRole(new List<uint> { 7, 5 }));
            Assert.False(session.ShowForReporterRole(new List<uint> { 7 }));

            // After clearing, no role is in use and {7} stays hidden.
            session.ClearReporterRolesUsed();
            Assert.False(session.AnyReporterRoleUsed);
            Assert.False(session.ShowForReporterRole(new List<uint> { 7 }));
            // Reset so that later tests do not add to this test's list.
            session.ReporterRolesUpdated = null;

            // One manikin type allows both kinds of simplified reporting, one allows only
            // ventilation, and two, NONE included, allow neither; the tuples compare by value.
            var rules = new Dictionary<ManikinNameEnum, (bool ventilation, bool compression)>
            {
                { ManikinNameEnum.SimMan, (true, true) },
                { ManikinNameEnum.SimChild, (true, false) },
                { ManikinNameEnum.SimBaby, (false, false) },
                { ManikinNameEnum.NONE, (false, false) },
            };
            foreach (var rule in rules)
            {
                session.ManikinType = rule.Key;
                Assert.Equal(rule.Value, (session.allowSimplifiedVentilationReporting(), session.allowSimplifiedCompressionReporting()));
            }
        }

        [Fact]
        public void ShutdownRequestsOfOtherHostsRunShutdown()
        {
            // The stubs folder is four directories above the test assembly's folder and must hold
            // a program named shutdown.
            string stubs = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(typeof(SessionManagerTests).Assembly.Location), "..", "..", "..", "..", "stubs"));
            Assert.True(File.Exists(Path.Combine(stubs, "shutdown")), "the stand-in shutdown must come first on PATH");
            string record = Path.Combine(fixture.Root, "shutdown.log");
            string path = Environment.GetEnvironmentVariable("PATH");
            // Prepended to PATH so that folder's shutdown is found first; the test later expects
            // the file named by SHUTDOWN_STANDIN_LOG to hold the arguments shutdown ran with.
            Environment.SetEnvironmentVariable("PATH", stubs + Path.PathSeparator + path);
            Environment.SetEnvironmentVariable("SHUTDOWN_STANDIN_LOG", record);
            var request = Other<ParameterDocValue<string>>("SAPS_ShutdownRequest");
            try
            {
                // The request carries this computer's name and one Shutdown element per name, in
                // the given order; the second name is what Has3GShutdownBeenRequested reports.
                session.RequestShutdown(new List<string> { "LLEAP", "Simulator3G" });
                Assert.Equal("<Req><Host>" + HostNameInfo.GetActualComputerName() + "</Host><Shutdown>LLEAP</Shutdown><Shutdown>Simulator3G</Shutdown></Req>", request.paramValue);
                Assert.True(session.Has3GShutdownBeenRequested());
                // On Windows, Process.Start finds the system's shutdown before PATH.
                if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                    return;

                // A request from another host naming only PM must not run shutdown; the test waits
                // a fixed half second because it cannot poll for an absence.
                request.paramValue = "<Req><Host>instructor-pc</Host><Shutdown>PM</Shutdown></Req>";
                Thread.Sleep(500);
                Assert.False(File.Exists(record));

                // A request naming the first product of the earlier request runs shutdown with /s
                // /f /t 0.
                request.paramValue = "<Req><Host>instructor-pc</Host><Shutdown>LLEAP</Shutdown></Req>";
                WaitFor(() => File.Exists(record));
                Assert.Equal("/s /f /t 0", File.ReadAllText(record).Trim());
            }
            finally
            {
                // finally also runs after the Windows early return; PATH is restored and the
                // request cleared, while SHUTDOWN_STANDIN_LOG stays set.
                Environment.SetEnvironmentVariable("PATH", path);
                request.paramValue = "";
            }
        }

        [Fact]
        public void LinkboxRequestIsPostedAndItsReplyWrittenBack()
        {
            var listener = new HttpListener();
            // Random.Next excludes its upper bound, so the port lies from 20000 to 59999.
            int port = new Random().Next(20000, 60000);
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            string posted = null;
            // Serves one request only: it keeps the posted body and answers 202 with a small JSON
            // body.
            listener.BeginGetContext(ar =>
            {
                HttpListenerContext context = listener.EndGetContext(ar);
                posted = new StreamReader(context.Request.InputStream).ReadToEnd();
                context.Response.StatusCode = 202;
                byte[] reply = System.Text.Encoding.UTF8.GetBytes("{\"battery\":80}");
                context.Response.OutputStream.Write(reply, 0, reply.Length);
                context.Response.Close();
            }, null);
            var request = Other<ParameterDocValue<string>>("SAPS_linkboxHardwareStatusRequest");
            var response = Other<ParameterDocValue<string>>("SAPS_linkboxHardwareStatusResponse");
            try
            {
                // The request gives the URL, the body to post and keys to echo back. The session
                // posts the body, clears the request to "" and writes a JSON reply with the status
                // code, the reply body and the same keys.
                request.paramValue = new JObject { { "httpUrl", "http://127.0.0.1:" + port + "/status" }, { "httpContent", "{\"query\":\"battery\"}" }, { "keys", "lb1" } }.ToString();
                // "?" counts as no reply yet; finally puts it back so the next run again waits for
                // a change.
                WaitFor(() => response.paramValue != "?");

                Assert.Equal("{\"query\":\"battery\"}", posted);
                Assert.Equal("", request.paramValue);
                JObject reply = JObject.Parse(response.paramValue);
                Assert.Equal(202, (int)reply["httpStatusCode"]);
                Assert.Equal("{\"battery\":80}", (string)reply["httpContent"]);
                Assert.Equal("lb1", (string)reply["keys"]);
            }
            finally
            {
                listener.Close();
                response.paramValue = "?";
            }
        }

        [Fact]
        public void SessionBookkeepingKeepsSavedTimeResourcesAndEndReport()
        {
            var seconds = Other<ParameterVariableInteger>("seconds");
            // savingSession records the current 60 seconds; UpdateSavedSessionTime moves the saved
            // time to 90, and RevertToLastSessionSavedTime goes back to 60, the value from the
            // last savingSession.
            seconds.paramValue = 60;
            session.savingSession();
            seconds.paramValue = 90;
            session.UpdateSavedSessionTime();
            Assert.Equal(90, session.SessionSavedTime);
            session.RevertToLastSessionSavedTime();
            Assert.Equal(60, session.SessionSavedTime);

            string unpacked = Directory.CreateDirectory(FolderManager.get().GetUnpackedScenarioFolder()).FullName;
            // Texts.xml gives name and value pairs. The units in Events/Standard.xml keep their
            // first-seen order without repeats, so the result is mmHg, bpm.
            File.WriteAllText(Path.Combine(unpacked, "Texts.xml"), "<root><data name=\"Intro\"><value>Adult collapse</value></data></root>");
            LocalFile(Path.Combine("Events", "Standard.xml"), "<Events><ValueEvent Unit=\"mmHg\"/><ValueEvent Unit=\"bpm\"/><ValueEvent Unit=\"mmHg\"/></Events>");
            session.loadScenarioResources();
            Assert.Equal("Adult collapse", SessionResources.Get().ScenarioResources["Intro"]);
            Assert.Equal(new List<string> { "mmHg", "bpm" }, SessionResources.Get().EventValueUnits);
            Assert.Contains("mmHg", SessionResources.Get().ResponseValueUnits);

            // An SDK parameter on the server is logged when the session ends, but only once even
            // though the end is reported twice.
            SimulationServer.Get().AddParameter("sdk", "CustomPressure", typeof(ParameterDocValue<int>), 0);
            session.ReportSessionEnded();
            session.ReportSessionEnded();
            Assert.Single(Log().Split('\n'), line => line.Contains("Event SDK Parameter Used: Name=CustomPressure"));
        }
    }
}
