using System;
using System.IO;
using NetClientLib;
using ObsaVex;

namespace Example
{
    static class ObsaVexExample
    {
        /// <summary>
        /// Does the caller's part: connects to the simulation server, hands the connection to the
        /// session manager and starts the scenario file given on the command line.
        /// </summary>
        public static void Run(string[] args)
        {
            if (args.Length == 0)
            {
                Console.WriteLine("ObsaVex: give a scenario file on the command line to start it");
                return;
            }
            SessionManager session = SessionManager.get();
            session.ConnectionObtained(NetClientManager.sGet().connect());

            SessionManager.ScenarioStartResult result = session.startScenario(Path.GetFullPath(args[0]), false);
            Console.WriteLine("ObsaVex: " + Path.GetFileName(args[0]) + " " + result + ", simulation id " + session.getLastStartedSimulationID()
                + ", session ongoing: " + session.ongoingSessionExist());
        }
    }
}
