// Stand-in for the debriefing system's library AVS2, which no package registry serves: the status
// that the debriefing system publishes as XML.
namespace AVS2
{
    public class SimViewStatus
    {
        public string State { get; set; }

        public bool Recording { get; set; }
    }
}
