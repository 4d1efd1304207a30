/*
 * Three install step kinds: MDTConfig, Config and MainInstaller map to 0, 1 and 2.
 */
namespace UnifiedTools_CS
{
    public enum InstallationStepCategory
    {
        MDTConfig,
        Config,
        MainInstaller
    }
}
