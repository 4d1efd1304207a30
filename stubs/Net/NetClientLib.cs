// Stand-in for the client side of the network library NetClientLib: the connection to the
// simulation server stand-in (see SimulationServer.cs) and the mirrors of its parameters.
using System;
using System.IO;
using System.Linq;
using NetDataLib;
using NetParamLibCS;

namespace NetClientLib
{
    public interface INetClient
    {
        bool isServerConnectionOk();
    }

    /// <summary>
    /// This client's connection to the simulation server. Every call but isServerConnectionOk
    /// throws while the client is not connected.
    /// </summary>
    public class NetClientManager : INetClient
    {
        private static readonly NetClientManager instance = new NetClientManager();

        private bool connected;

        public static NetClientManager sGet()
        {
            return instance;
        }

        public INetClient connect()
        {
            connected = true;
            return this;
        }

        public void disconnect()
        {
            connected = false;
        }

        public bool isServerConnectionOk()
        {
            return connected;
        }

        internal SimulationServer Server
        {
            get
            {
                if (!connected)
                    throw new InvalidOperationException("Not connected to the simulation server");
                return SimulationServer.Get();
            }
        }

        public bool uploadFileAndWait(string localFile, string serverPath)
        {
            string target = Server.PathOf(serverPath);
            if (!File.Exists(localFile))
                return false;
            Directory.CreateDirectory(Path.GetDirectoryName(target));
            File.Copy(localFile, target, true);
            return true;
        }

        public bool downloadFileAndWait(string serverPath, string localFile)
        {
            string source = Server.PathOf(serverPath);
            if (!File.Exists(source))
                return false;
            File.Copy(source, localFile, true);
            return true;
        }

        public void prepareForNewSession()
        {
            Server.EndSession();
        }

        /// <summary>
        /// Starts the scenario that was uploaded under that file name: 0 when started, 1 when the
        /// server has no such file.
        /// </summary>
        public int startScenario(string scenarioFile, string userId, string profile, string masterId)
        {
            if (!Server.HasUploaded(scenarioFile))
                return 1;
            Server.StartSession(scenarioFile, masterId, 0);
            return 0;
        }

        /// <summary>
        /// Switches the running session to the uploaded theme: 0 when switched, 1 when the server
        /// has no such file.
        /// </summary>
        public int switchTheme(string themeFile)
        {
            if (!Server.HasUploaded(themeFile))
                return 1;
            Server.SwitchSession(themeFile);
            return 0;
        }

        public void restartScenario(string userId, string masterId)
        {
            Server.RestartSession(masterId);
        }

        public void startPatient(string patientId, string profile, string masterId)
        {
            Server.StartSession(patientId, masterId, 0);
        }

        public void restartPatient(string masterId)
        {
            Server.RestartSession(masterId);
        }

        /// <summary>
        /// Restarts the uploaded debrief file at the given simulation time.
        /// </summary>
        public void restartDebrief(string scenarioFile, string userId, string profile, string masterId, int restartTime)
        {
            if (!Server.HasUploaded(scenarioFile))
                throw new FileNotFoundException("The server has no debrief file " + scenarioFile);
            Server.StartSession(scenarioFile, masterId, restartTime);
        }

        public int getSimulationID()
        {
            return (int)Server.Find("UT", "simulationID").Value;
        }

        public string CreateScenarioFileFromCurrentStates()
        {
            return Server.WriteCurrentStates();
        }

        public ParameterListEntry[] getParameterListEntries(string list)
        {
            return Server.ParameterNames(list).Select(name => new ParameterListEntry { mData = new ParameterData { mParameterName = name } }).ToArray();
        }
    }

    public class ParameterMaker
    {
        private static readonly ParameterMaker instance = new ParameterMaker();

        public static ParameterMaker sGet()
        {
            return instance;
        }

        /// <summary>
        /// A mirror of the server parameter of that name, of the type the server's list gives it;
        /// null when the list has no such parameter.
        /// </summary>
        public Parameter createServerMirrorParameter(string list, string name, ParameterType type, SendBehavior behavior)
        {
            ServerParameter parameter = NetClientManager.sGet().Server.Find(list, name);
            return parameter == null ? null : (Parameter)Activator.CreateInstance(parameter.MirrorType, parameter);
        }
    }
}
