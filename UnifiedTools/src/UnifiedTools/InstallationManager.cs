namespace UnifiedTools
{
    public class InstallationManager
    {
        /// <summary>
        /// The sub-installers an installation product can name.
        /// </summary>
        public enum InstallationEnum
        {
        }
    }
}
