/*
 * Builds a value event, clones it and changes the clone, then prints both units, both key flags
 * and whether the two share one Keywords object, so the console shows what Clone copies.
 */
using System;
using Zalrevel.ScenarioFileLib;

namespace Example
{
    static class ScenarioFileLibExample
    {
        public static void Run()
        {
            var pulse = new ValueEventType { Id = "PulseCheck", Unit = "bpm", Keywords = new KeywordsType() };
            pulse.PropertyChanged += (s, e) => Console.WriteLine("  original changed: " + e.PropertyName);

            var copy = (ValueEventType)pulse.Clone();
            // This handler is attached after cloning, so only changes made to the copy are printed
            // with this label.
            copy.PropertyChanged += (s, e) => Console.WriteLine("  copy changed: " + e.PropertyName);
            copy.Unit = "/min";
            copy.IsValidKey = true;

            Console.WriteLine("ScenarioFileLib: original unit " + pulse.Unit + ", copy unit " + copy.Unit
                + ", copy has a key: " + copy.IsValidKey + ", original has a key: " + pulse.IsValidKey
                + ", keywords shared: " + ReferenceEquals(pulse.Keywords, copy.Keywords));
        }
    }
}
