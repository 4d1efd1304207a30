namespace UnifiedTools_CS
{
	/// <summary>
	/// Action taken once installation finishes; the Reboot and Shutdown members act without asking
	/// the user.
	/// </summary>
	public enum PostInstallActionEnum
	{
        /// <summary>
        /// Don't perform an action
        /// </summary>
        DoNothing,

        /// <summary>
        /// Maximize the window
        /// </summary>
		Maximize,

        /// <summary>
        /// Minimse the window
        /// </summary>
        Minimize,

        /// <summary>
        /// Exit the launcher
        /// </summary>
        ExitLauncher,


        /// <summary>
        /// Reboot without asking
        /// </summary>
        Reboot,

        /// <summary>
        /// Ask for permission of the user
        /// </summary>
        RebootQuestion,
		
        /// <summary>
        /// Shut down without asking
        /// </summary>
        Shutdown
	}
}
