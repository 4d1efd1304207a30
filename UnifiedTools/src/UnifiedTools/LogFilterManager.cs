/*
 * Keeps a single process-wide set of named log filters and decides whether a log item of a given
 * type and level is shown. Get builds the instance on first call; its constructor creates a basic
 * and a detailed view and selects the first key. IsLogItemShown asks GetFilterLevel, which takes
 * the larger of the selected filter's main level and its level for the item type.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnifiedTools
{
    public class LogFilterManager
    {
        protected static LogFilterManager instance;

        public String SelectedFilter { get; set; }

        public Dictionary<String, LogFilterData> Filters { get; set; }

        protected LogFilterManager()
        {
            // Basic View
            LogFilterData dataBasicView = new LogFilterData(new LogFilterDataItem(0));
            // The basic view hides everything above level 0 apart from these four types, which
            // show up to level 5. The element levels start at 1, so they are lowered to 0 first.
            foreach (LogFilterDataItem elementFilter in dataBasicView.ElementDataItemFilter.Values)
                elementFilter.MaxLevel = 0;
            dataBasicView.ElementDataItemFilter["Comment"].MaxLevel = 5;
            dataBasicView.ElementDataItemFilter["CompositeEventStart"].MaxLevel = 5;
            dataBasicView.ElementDataItemFilter["event_"].MaxLevel = 5;
            dataBasicView.ElementDataItemFilter["DrugEvent"].MaxLevel = 5;

            // Detailed View
            LogFilterData dataDetailedView = new LogFilterData(new LogFilterDataItem(5));

            this.Filters = new Dictionary<String, LogFilterData>();
            this.Filters.Add("LogFilter_BasicView", dataBasicView);
            this.Filters.Add("LogFilter_DetailedView", dataDetailedView);

            this.SelectedFilter = this.Filters.Keys.First();
        }

        public static LogFilterManager Get()
        {
            if (instance == null)
            {
                instance = new LogFilterManager();
            }

            return instance;
        }

        public Boolean IsLogItemShown(String itemType, Int32 itemLevel)
        {
            Int32 selectedFilterLevel = this.GetFilterLevel(itemType);

            // Example with the basic view: a Comment item at level 3 gets max(5, 0) = 5 and is
            // shown, while a ParameterValues item at level 1 gets max(0, 0) = 0 and is hidden.
            if (itemLevel > selectedFilterLevel)
            {
                return false;
            }

            return true;  
        }

        public Int32 GetFilterLevel(String logItemType)
        {
            // With no filter selected every item type is allowed up to level 1.
            if (this.SelectedFilter == null)
            {
                return 1;
            }

            // Throws KeyNotFoundException if SelectedFilter names no stored filter or logItemType
            // is not one of the seeded element keys.
            Int32 tempElementDataItemFilter = this.Filters[this.SelectedFilter].ElementDataItemFilter[logItemType].MaxLevel;
            Int32 tempMainDataItemFilter = this.Filters[this.SelectedFilter].MainDataItemFilter.MaxLevel;

            // An element level can only widen the main level: in the detailed view the main level
            // is 5, so every element shows up to 5 although its own level is 1.
            if (tempElementDataItemFilter > tempMainDataItemFilter)
            {
                return tempElementDataItemFilter;
            }

            return tempMainDataItemFilter;
        }
    }
}
