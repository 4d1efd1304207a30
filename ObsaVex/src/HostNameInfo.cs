using System.Net;

namespace ObsaVex
{
    public static class HostNameInfo
    {
        /// <summary>
        /// The host name as the network knows it, not cut to a NetBIOS name.
        /// </summary>
        public static string GetActualComputerName()
        {
            return Dns.GetHostName();
        }
    }
}
