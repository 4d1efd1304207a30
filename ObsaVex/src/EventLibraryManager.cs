using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace ObsaVex
{
    /// <summary>
    /// The event library: the event files in the Events folder under the base folder.
    /// </summary>
    public class EventLibraryManager
    {
        private static readonly EventLibraryManager instance = new EventLibraryManager();

        public static EventLibraryManager Get()
        {
            return instance;
        }

        /// <summary>
        /// The units that the library's events report values in, each once.
        /// </summary>
        public List<string> GetEventValueUnits()
        {
            string folder = Path.Combine(FolderManager.BaseFolder, "Events");
            if (!Directory.Exists(folder))
                return new List<string>();
            return Directory.GetFiles(folder, "*.xml")
                .SelectMany(file => XDocument.Load(file).Descendants().Attributes("Unit"))
                .Select(unit => unit.Value).Distinct().ToList();
        }
    }
}
