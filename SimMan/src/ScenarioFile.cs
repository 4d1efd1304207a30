using System.Collections.Generic;
using System.Xml.Serialization;

namespace SimMan
{
    /// <summary>
    /// A scenario as its file holds it: the user convention it was built with and its frames.
    /// </summary>
    [XmlRoot("Scenario")]
    public class ScenarioFile
    {
        [XmlAttribute]
        public bool NewUserConvention = true;

        [XmlElement("Frame")]
        public List<FrameData> Frames = new List<FrameData>();
    }

    public class FrameData
    {
        [XmlAttribute]
        public string Id;

        [XmlAttribute]
        public int X;

        [XmlAttribute]
        public int Y;

        [XmlElement("Event")]
        public List<string> Events = new List<string>();

        [XmlElement("Action")]
        public List<ActionData> Actions = new List<ActionData>();
    }

    public class ActionData
    {
        [XmlAttribute]
        public string Key;

        [XmlAttribute]
        public string Text;
    }
}
