/*
 * Holds one log filter: a main maximum level plus a maximum level for each log element type, keyed
 * by element name. The parameterless constructor seeds twelve element keys, each at level 1; the
 * other constructor runs it first and then replaces only the main filter.
 */
using System;
using System.Collections.Generic;

namespace UnifiedTools 
{
    public class LogFilterData 
    {
        public LogFilterDataItem MainDataItemFilter { get; set; }
        /// <summary>
        /// GetFilterLevel indexes this dictionary directly, so any item type it is asked about must
        /// be one of the seeded keys or a KeyNotFoundException follows.
        /// </summary>
        public Dictionary<String, LogFilterDataItem> ElementDataItemFilter { get; set; }

        public LogFilterData()
        {
            this.MainDataItemFilter = new LogFilterDataItem(1);
            this.ElementDataItemFilter = new Dictionary<String, LogFilterDataItem>();
            this.ElementDataItemFilter.Add("InitialParameterValues", new LogFilterDataItem(1));
            this.ElementDataItemFilter.Add("FinalParameterValues", new LogFilterDataItem(1));
            this.ElementDataItemFilter.Add("InitialUdvValues", new LogFilterDataItem(1));
            this.ElementDataItemFilter.Add("FinalUdvValues", new LogFilterDataItem(1));
            this.ElementDataItemFilter.Add("ParameterValues", new LogFilterDataItem(1));
            this.ElementDataItemFilter.Add("Comment", new LogFilterDataItem(1));
            this.ElementDataItemFilter.Add("InstructorFeedback", new LogFilterDataItem(1));
            this.ElementDataItemFilter.Add("CompositeEventStart", new LogFilterDataItem(1));
            this.ElementDataItemFilter.Add("event_", new LogFilterDataItem(1));
            this.ElementDataItemFilter.Add("DrugEvent", new LogFilterDataItem(1));
            this.ElementDataItemFilter.Add("FastForwardStart", new LogFilterDataItem(1));
            this.ElementDataItemFilter.Add("FastForwardStop", new LogFilterDataItem(1));
        }

        /// <summary>
        /// Chaining to this() keeps the element dictionary filled; element levels stay at 1 unless
        /// the caller lowers or raises them afterwards.
        /// </summary>
        public LogFilterData(LogFilterDataItem aMainDataItemFilter) : this()
        {
            this.MainDataItemFilter = aMainDataItemFilter;
        }
    }
}
