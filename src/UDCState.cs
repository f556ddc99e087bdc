namespace NationalInstruments.CEIP.SettingsUI
{
    /// <summary>
    /// The user's usage-data choice. None means no choice has been made yet.
    /// </summary>
    public enum UDCState
    {
        None,
        Enabled,
        Disabled
    }
}
