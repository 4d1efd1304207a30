using System.IO;
using System.IO.Compression;

namespace ObsaVex
{
    public class zipManager
    {
        private static readonly zipManager instance = new zipManager();

        public static zipManager get()
        {
            return instance;
        }

        /// <summary>
        /// Puts a file into a zip file under its own name, in place of the entry of that name.
        /// </summary>
        public void replaceFileInZip(string zipFile, string file)
        {
            using (ZipArchive zip = ZipFile.Open(zipFile, ZipArchiveMode.Update))
            {
                zip.GetEntry(Path.GetFileName(file))?.Delete();
                zip.CreateEntryFromFile(file, Path.GetFileName(file));
            }
        }
    }
}
