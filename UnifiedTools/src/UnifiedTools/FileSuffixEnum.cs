/*
 * Lists file suffix groups, from All and single kinds such as Sound or Xml to combined ones like
 * ScenarioOrTheme; values count up from 0 in order.
 */
namespace UnifiedTools
{
    public enum FileSuffixEnum 
    {
        All,
        Sound,
        Media,
        Picture,
        Document,
        Text,
        Handler,
        Trend,
        Scenario,
        Theme,
        ScenarioOrTheme,
        LegacyScenario,
        Xml,
        MonitorLayout,
        Icons,
        OfflinePackages,
        Phase,
        IAProfiles,
        WindowLayouts,
        CtgFile,
        SavedSessions,
        PatientFiles,
        PatientActionFiles,
        EncryptedScenario,
        CsvFile,
        Excel,
    }
}
