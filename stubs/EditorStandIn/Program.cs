// Stand-in for the product's editor programs that the Scenario Builder starts (handler, trend,
// event menus and common action editors): it edits and converts nothing, records the arguments it
// was given, one call a line, in $EDITOR_STANDIN_LOG (default editor-standin.log in the temp
// folder) and exits with 0.
using System;
using System.IO;

namespace EditorStandIn
{
    static class Program
    {
        static int Main(string[] args)
        {
            string record = Environment.GetEnvironmentVariable("EDITOR_STANDIN_LOG") ?? Path.Combine(Path.GetTempPath(), "editor-standin.log");
            File.AppendAllText(record, string.Join(" ", args) + Environment.NewLine);
            return 0;
        }
    }
}
