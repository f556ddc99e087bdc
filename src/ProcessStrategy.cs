using System.Diagnostics;

namespace NationalInstruments.CEIP.SettingsUI
{
    /// <summary>
    /// Starts a file or address with System.Diagnostics.Process.
    /// </summary>
    public class ProcessStrategy : IProcessStrategy
    {
        public bool UseShellExecute { get; set; }

        public void StartProcess (string fileName)
        {
            Process.Start (new ProcessStartInfo (fileName) { UseShellExecute = this.UseShellExecute });
        }
    }
}
