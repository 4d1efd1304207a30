using System.Diagnostics;

namespace ObsaVex
{
    /// <summary>
    /// The master of a session is the client that started it, named by its master id.
    /// </summary>
    public class MasterManager
    {
        private static readonly MasterManager instance = new MasterManager();

        public static MasterManager get()
        {
            return instance;
        }

        /// <summary>
        /// This client's master id: its host and process.
        /// </summary>
        public static string getOwnMasterId()
        {
            return HostNameInfo.GetActualComputerName() + "/" + Process.GetCurrentProcess().Id;
        }
    }
}
