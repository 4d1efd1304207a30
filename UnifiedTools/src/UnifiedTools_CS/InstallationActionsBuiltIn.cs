namespace UnifiedTools_CS
{
	/// <summary>
	/// The explicit numbers fix each action's value, so existing members must not be renumbered.
	/// </summary>
	public enum InstallationActionsBuiltIn
	{
        /// <summary>
        /// Reboot the system
        /// </summary>
        LSH_Reboot = 0,

        /// <summary>
        /// the operation failed
        /// </summary>
        LSH_Abort = 1,

        /// <summary>
        /// Relaunch the launcher GUI
        /// </summary>
        LSH_Relaunch_GUI = 2,

        /// <summary>
        /// Set one or multiple key values to the registry
        /// </summary>
        LSH_SetReg = 3
	}
}
