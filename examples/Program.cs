using System;

namespace Example
{
    /// <summary>
    /// Calls each library part's public surface on input of its own and prints what comes back.
    /// </summary>
    static class Program
    {
        static void Main(string[] args)
        {
            UtilLibExample.Run();
            ScenarioFileLibExample.Run();
            UnifiedToolsExample.Run();
            ObsaVexExample.Run(args);
        }
    }
}
