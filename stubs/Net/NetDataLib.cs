// Stand-in for the data types of the network library NetDataLib (see SimulationServer.cs).
namespace NetDataLib
{
    public class ParameterData
    {
        public string mParameterName;
    }

    /// <summary>
    /// One entry of a server parameter list.
    /// </summary>
    public class ParameterListEntry
    {
        public ParameterData mData;
    }
}
