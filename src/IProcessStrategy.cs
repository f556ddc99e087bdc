/*
 * Abstracts process starting so tests can record calls instead.
 */
namespace NationalInstruments.CEIP.SettingsUI
{
    public interface IProcessStrategy
    {
        bool UseShellExecute { get; set; }

        void StartProcess (string fileName);
    }
}
