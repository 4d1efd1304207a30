namespace ObsaVex.Properties
{
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// The strings of Resources.resx.
    /// </summary>
    internal class Resources
    {
        private static readonly ResourceManager resourceManager = new ResourceManager("ObsaVex.Properties.Resources", typeof(Resources).Assembly);

        internal static CultureInfo Culture { get; set; }

        internal static string Title_SaveThemeAs
        {
            get { return resourceManager.GetString("Title_SaveThemeAs", Culture); }
        }

        internal static string Filter_SaveThemeAs
        {
            get { return resourceManager.GetString("Filter_SaveThemeAs", Culture); }
        }

        internal static string Error_UnableToSaveTheme
        {
            get { return resourceManager.GetString("Error_UnableToSaveTheme", Culture); }
        }
    }
}
