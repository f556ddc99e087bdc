using System.Resources;

namespace NationalInstruments.CEIP.SettingsUI.Properties
{
    /// <summary>
    /// Strongly-typed access to Resources.resx, kept by hand.
    /// </summary>
    internal static class Resources
    {
        static readonly ResourceManager resourceManager = new ResourceManager ("NationalInstruments.CEIP.SettingsUI.Properties.Resources", typeof(Resources).Assembly);

        internal static string SETTINGS_DIALOG_TITLE
        {
            get
            {
                return resourceManager.GetString ("SETTINGS_DIALOG_TITLE");
            }
        }
    }
}
