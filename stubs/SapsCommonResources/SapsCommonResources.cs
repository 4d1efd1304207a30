// Stand-in for the shared resource library SapsCommonResources, which no package registry serves:
// the session's language, the resources a scenario brings and the units of values.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace SapsCommonResources
{
    public static class Translator
    {
        /// <summary>
        /// The user's language with its region, such as en-US.
        /// </summary>
        public static string SpecificLocale = CultureInfo.CurrentUICulture.IsNeutralCulture || CultureInfo.CurrentUICulture.Name == ""
            ? "en-US" : CultureInfo.CurrentUICulture.Name;
    }

    public class SessionResources
    {
        private static readonly SessionResources instance = new SessionResources();

        private CultureInfo sessionLanguage;

        public static SessionResources Get()
        {
            return instance;
        }

        /// <summary>
        /// The texts of the scenario's resource files, by name.
        /// </summary>
        public Dictionary<string, string> ScenarioResources { get; } = new Dictionary<string, string>();

        public List<string> ResponseValueUnits { get; private set; } = new List<string>();

        public List<string> EventValueUnits { get; private set; } = new List<string>();

        /// <summary>
        /// The session's language; the user's language until the session sets one.
        /// </summary>
        public CultureInfo GetSessionLanguage()
        {
            return sessionLanguage ?? new CultureInfo(Translator.SpecificLocale);
        }

        public void SetSessionLanguage(CultureInfo language)
        {
            sessionLanguage = language;
        }

        /// <summary>
        /// Loads the texts of every XML resource file of an unpacked scenario, each a list of
        /// data elements with a name and a value as in a .resx file.
        /// </summary>
        public void LoadScenarioResourcesFromDir(string folder)
        {
            foreach (string file in Directory.GetFiles(folder, "*.xml"))
            {
                foreach (XElement data in XDocument.Load(file).Root.Elements("data"))
                {
                    ScenarioResources[(string)data.Attribute("name")] = (string)data.Element("value");
                }
            }
        }

        public void SetResponseValueUnits(List<string> units)
        {
            ResponseValueUnits = units;
        }

        public void SetEventValueUnits(List<string> units)
        {
            EventValueUnits = units;
        }
    }
}
