/*
 * Defines numbered enumerations for CTG pattern kinds and regional setting choices.
 */
namespace CtgMonitor
{
    public enum CtgPatternType
    {
        LivePattern = 1,

        SimpleFHR = 2,

        SimpleBV = 3,

        SimpleUA = 4,

        /// <summary>
        /// Composite values equal the matching simple value plus ten, and override values add
        /// twenty.
        /// </summary>
        CompositeFHR = 12,

        CompositeBV = 13,

        CompositeUA = 14,

        SingleValueOverrideFHR = 22,

        SingleValueOverrideBV = 23,

        SingleValueOverrideUA = 24,

        FetalHeartRateBaseLine = 99
    }


    public enum RegionalSettings
    {
        US = 0,
        NonUS = 1,
        Custom = 2
    }
}
