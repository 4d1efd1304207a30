/*
 * Appends timestamped lines to one log file shared by a single instance: usage events, timed
 * events and exceptions. The file comes from the OBSAVEX_LOG environment variable, else the
 * client's temp folder, resolved once when the class is first used. trackEvent and trackTimedEvent
 * go through mayTrackEvent's priority filter first. reportException writes without any filter. All
 * writes funnel through addDataToLocalLog.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;

namespace ObsaVex
{
    public class ExceptionData
    {
        /// <summary>
        /// The declared order is what ranks priorities: PRIO_LOWEST &lt; PRIO_VERY_LOW &lt;
        /// PRIO_LOW.
        /// </summary>
        public enum prio_enum
        {
            PRIO_LOWEST,
            PRIO_VERY_LOW,
            PRIO_LOW
        }
    }

    /// <summary>
    /// Writes the client's usage events, warnings and exceptions to its local log.
    /// </summary>
    public class ClientWarningManager
    {
        /// <summary>
        /// The OBSAVEX_LOG environment variable, else ClientLog.txt in the client's temp folder.
        /// </summary>
        public static string LocalLogFile = Environment.GetEnvironmentVariable("OBSAVEX_LOG")
            ?? Path.Combine(FolderManager.get().GetSafeTempFolder(), "ClientLog.txt");

        /// <summary>
        /// Events of a lower priority are not tracked.
        /// </summary>
        public static ExceptionData.prio_enum MinimumTrackedPriority = ExceptionData.prio_enum.PRIO_LOWEST;

        private static readonly ClientWarningManager instance = new ClientWarningManager();

        public static ClientWarningManager get()
        {
            return instance;
        }

        public bool mayTrackEvent(ExceptionData.prio_enum priority)
        {
            // With a minimum of PRIO_VERY_LOW, a PRIO_LOWEST event is dropped, while PRIO_VERY_LOW
            // and PRIO_LOW pass. The default minimum passes every priority.
            return priority >= MinimumTrackedPriority;
        }

        public void trackEvent(string name, Dictionary<string, string> properties, Dictionary<string, double> metrics, ExceptionData.prio_enum priority)
        {
            if (mayTrackEvent(priority))
            {
                // properties must not be null, but null metrics count as none. For example,
                // {mode=a} with {n=2} logs "Event X: mode=a; n=2".
                var values = properties.Select(p => p.Key + "=" + p.Value).Concat((metrics ?? new Dictionary<string, double>()).Select(m => m.Key + "=" + m.Value));
                addDataToLocalLog("Event " + name + ": " + string.Join("; ", values));
            }
        }

        /// <summary>
        /// Tracks an event with the time the stopwatch has measured.
        /// </summary>
        public void trackTimedEvent(Stopwatch watch, string name, Dictionary<string, string> properties, Dictionary<string, double> metrics, ExceptionData.prio_enum priority)
        {
            // The copy leaves the caller's metrics unchanged. A caller metric already named
            // "Duration ms" makes the initializer's Add throw.
            var timed = new Dictionary<string, double>(metrics ?? new Dictionary<string, double>()) { { "Duration ms", watch.ElapsedMilliseconds } };
            trackEvent(name, properties, timed, priority);
        }

        public void reportException(Exception exception, string message)
        {
            addDataToLocalLog(message + ": " + exception);
        }

        public void addDataToLocalLog(string text)
        {
            // Locking the shared instance keeps appends from this process's threads from
            // interleaving.
            lock (instance)
            {
                File.AppendAllText(LocalLogFile, DateTime.Now.ToString("s") + " " + text + Environment.NewLine);
            }
        }
    }
}
