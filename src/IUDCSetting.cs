/*
 * Declares the settings operations Program uses to read the stored choice and VLA status, save the
 * confirmed choice, and read or write keyed entries.
 */
namespace NationalInstruments.CEIP.SettingsUI
{
    public interface IUDCSetting
    {
        UDCState GetUserOptInSelection();

        bool GetVLASettingAndUpdateOptInSetting();

        bool CheckIfAlreadySet();

        bool IsUDCEnabled();

        void SetUDCEnabled(UDCState newState);

        void SetUDCEnabled(bool enabled);

        string ReadUDCRegEntry(string key);

        void WriteUDCRegEntry(string key, string value);
    }
}
