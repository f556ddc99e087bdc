using System;
using System.Linq;
using System.Threading;

namespace NationalInstruments.CEIP.SettingsUI
{
    /// <summary>
    /// Shows the settings dialog, one instance at a time, and saves the choice when it is confirmed.
    /// Arguments: /debug shows the first caught error in a message box; any other is the client
    /// display name.
    /// </summary>
    public static class Program
    {
        [STAThread]
        static void Main (string[] args)
        {
            bool createdNew;
            using (var mutex = new Mutex (true, "UDCSettingsUI.SingleInstance", out createdNew))
            {
                if (!createdNew)
                {
                    UDCSetting.BringOtherInstanceToForeground ();
                    return;
                }
                UDCSetting.EnableDebug = args.Contains ("/debug");
                var clientDisplayName = args.FirstOrDefault (arg => arg != "/debug");
                var setting = new UDCSetting ();
                var useVla = setting.GetVLASettingAndUpdateOptInSetting ();
                var choice = setting.CheckIfAlreadySet () ? setting.GetUserOptInSelection () : UDCState.None;
                var viewModel = new UDCSettingsViewModel (choice, useVla, clientDisplayName);
                if (new UDCSettingsUI { DataContext = viewModel }.ShowDialog () == true)
                {
                    setting.SetUDCEnabled (viewModel.UDCState);
                }
            }
        }
    }
}
