// Stand-in for the simulation server that drives a manikin: not rebuilt. It runs in the process
// behind NetClientManager, holds the parameter lists that clients mirror, keeps uploaded files in
// its folder and starts sessions on them. It simulates nothing.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using NetParamLibCS;

namespace NetClientLib
{
    /// <summary>
    /// One parameter of the server: the value that every client mirror of it shares.
    /// </summary>
    public class ServerParameter
    {
        internal readonly Type MirrorType;

        internal event Action<PropertyChangedEventArgs> Changed;

        internal ServerParameter(Type mirrorType, object value)
        {
            MirrorType = mirrorType;
            Value = value;
        }

        public object Value { get; private set; }

        internal void Set(object value)
        {
            if (!Equals(value, Value))
            {
                Value = value;
                Trigger();
            }
        }

        internal void Trigger()
        {
            Changed?.Invoke(new PropertyChangedEventArgs("paramValue"));
        }
    }

    public class SimulationServer
    {
        /// <summary>
        /// The folder that uploaded files are kept in: the SIMULATION_SERVER_FOLDER environment
        /// variable, else a folder under the system temp folder.
        /// </summary>
        public static string Folder = Environment.GetEnvironmentVariable("SIMULATION_SERVER_FOLDER")
            ?? Path.Combine(Path.GetTempPath(), "SimulationServer");

        private static readonly SimulationServer instance = new SimulationServer();

        private readonly Dictionary<string, Dictionary<string, ServerParameter>> lists = new Dictionary<string, Dictionary<string, ServerParameter>>();
        private int lastSimulationId;
        private string currentSession;

        public static SimulationServer Get()
        {
            return instance;
        }

        private SimulationServer()
        {
            const string list = "UT";
            foreach (string name in new[] { "ManikinTypeAsInt", "SAPS_IsOnTheFly", "simulationID", "UMA ExecuterVersion", "slc", "SAPS_debriefingSystem_Connected" })
                AddParameter(list, name, typeof(ParameterDocValue<int>), 0);
            foreach (string name in new[] { "SAPS_masterId", "SessionLanguage", "SAPS_debriefSystem_Status", "SAPS_stopScenarioReason", "SAPS_ShutdownRequest",
                "SAPS_AVS2ServerName", "SAPS_linkboxHardwareStatusRequest", "SAPS_linkboxHardwareStatusResponse" })
                AddParameter(list, name, typeof(ParameterDocValue<string>), "");
            foreach (string name in new[] { "Pause Simulation", "Go to Debriefing", "SAPS_debriefSystem_reset" })
                AddParameter(list, name, typeof(ParameterDocEventBool), false);
            AddParameter(list, "ClientConfigReady", typeof(ParameterDocValue<bool>), false);
            AddParameter(list, "seconds", typeof(ParameterVariableInteger), 0);
            // The patient monitor's list is the same list.
            lists["UT_PM"] = lists["UT"];
        }

        /// <summary>
        /// Adds a parameter to a list, such as one of the "sdk" list that a scenario uses.
        /// </summary>
        public void AddParameter(string list, string name, Type mirrorType, object value)
        {
            if (!lists.ContainsKey(list))
                lists[list] = new Dictionary<string, ServerParameter>();
            lists[list][name] = new ServerParameter(mirrorType, value);
        }

        internal ServerParameter Find(string list, string name)
        {
            return lists.TryGetValue(list, out var parameters) && parameters.TryGetValue(name, out var parameter) ? parameter : null;
        }

        internal string[] ParameterNames(string list)
        {
            return lists.TryGetValue(list, out var parameters) ? parameters.Keys.ToArray() : new string[0];
        }

        internal string PathOf(string serverPath)
        {
            return Path.Combine(Folder, serverPath);
        }

        private ServerParameter Session(string name)
        {
            return Find("UT", name);
        }

        internal bool HasUploaded(string fileName)
        {
            return Directory.Exists(Folder) && Directory.EnumerateFiles(Folder, fileName, SearchOption.AllDirectories).Any();
        }

        /// <summary>
        /// Ends the session that runs, if any.
        /// </summary>
        internal void EndSession()
        {
            Session("SAPS_masterId").Set("");
            Session("seconds").Set(0);
        }

        /// <summary>
        /// Starts a session led by the client with that master id, under a new simulation id.
        /// </summary>
        internal void StartSession(string session, string masterId, int seconds)
        {
            currentSession = session;
            Session("seconds").Set(seconds);
            Session("simulationID").Set(++lastSimulationId);
            Session("SAPS_masterId").Set(masterId);
        }

        /// <summary>
        /// Runs another file in the session that runs, under the same simulation id.
        /// </summary>
        internal void SwitchSession(string session)
        {
            currentSession = session;
        }

        internal void RestartSession(string masterId)
        {
            StartSession(currentSession, masterId, 0);
        }

        /// <summary>
        /// Writes the current values of the session's parameters as a scenario file and gives its
        /// server path; "" while no session runs.
        /// </summary>
        internal string WriteCurrentStates()
        {
            if (currentSession == null)
                return "";
            Directory.CreateDirectory(Folder);
            new XElement("Scenario", new XAttribute("Session", currentSession),
                lists["UT"].Select(p => new XElement("Parameter", new XAttribute("Name", p.Key), new XAttribute("Value", p.Value.Value ?? ""))))
                .Save(PathOf("CurrentStates.xml"));
            return "CurrentStates.xml";
        }
    }
}
