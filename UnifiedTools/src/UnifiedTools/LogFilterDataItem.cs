/*
 * Carries one maximum log level; the parameterless constructor leaves MaxLevel at 0.
 */
using System;

namespace UnifiedTools 
{
    public class LogFilterDataItem 
    {
        public Int32 MaxLevel { get; set; }

        public LogFilterDataItem()
        {
        }

        public LogFilterDataItem(Int32 aMaxLevel)
        {
            this.MaxLevel = aMaxLevel;
        }
    }
}
