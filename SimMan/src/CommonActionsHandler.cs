using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;

namespace SimMan
{
    /// <summary>
    /// The common actions: the output actions that the scenario's frames use, kept in the common
    /// actions folder under the user's base folder, one file for each action key, for the common
    /// action editor.
    /// </summary>
    public class CommonActionsHandler
    {
        private static readonly CommonActionsHandler instance = new CommonActionsHandler();
        private static readonly XmlSerializer serializer = new XmlSerializer(typeof(List<ActionData>), new XmlRootAttribute("CommonActions"));

        private List<ActionData> actions = new List<ActionData>();

        public static CommonActionsHandler get()
        {
            return instance;
        }

        public string Folder
        {
            get { return Params.UserBase + Params.COMMON_ACTIONS_DIR; }
        }

        /// <summary>
        /// Keeps the collected actions, each key and text once.
        /// </summary>
        public void updateCommonActions(List<MyCanvas> collected)
        {
            actions = collected.Select(a => new ActionData { Key = a.key, Text = a.text }).GroupBy(a => a.Key + "\n" + a.Text).Select(g => g.First()).ToList();
        }

        /// <summary>
        /// Writes the common actions anew, one file for each action key.
        /// </summary>
        public void saveAllFiles()
        {
            foreach (string file in Directory.GetFiles(Directory.CreateDirectory(Folder).FullName, "*.xml"))
            {
                File.Delete(file);
            }
            foreach (IGrouping<string, ActionData> key in actions.GroupBy(a => a.Key))
            {
                string name = string.Concat(key.Key.Select(c => char.IsLetterOrDigit(c) ? c : '_')) + ".xml";
                using (var writer = new StreamWriter(Path.Combine(Folder, name)))
                {
                    serializer.Serialize(writer, key.ToList());
                }
            }
        }

        public void runCommonActionEditor()
        {
            Win32.startEditor(Params.CommonActionEditor, "\"" + Folder + "\"")?.Dispose();
        }
    }
}
