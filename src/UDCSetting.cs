/*
 * Reads and writes the product's CEIP opt-in setting through an injected IConfig, and asks an
 * IVLAConfigUpdater whether a VLA decides that setting. The parameterless constructor builds a
 * Config for UdcApplicationType.None and a default VLAConfigUpdater, and the one-argument
 * constructor adds only the updater. Most operations catch exceptions and report them through
 * DebugPrint instead of throwing; ReadUDCRegEntry and WriteUDCRegEntry let them propagate. A
 * static helper brings another running copy of the same executable to the front.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows;
using NationalInstruments.UDC.Core.Configuration;
using NationalInstruments.UDC.Core.Configuration.VLA;
using NationalInstruments.UDC.Core.Licensing;

namespace NationalInstruments.CEIP.SettingsUI
{
    public class UDCSetting : IUDCSetting
    {
        const string CEIPEnabledName = @"DoNotSend";
        /// <summary>
        /// Static, so the debug message box appears at most once per process, shared by every
        /// instance.
        /// </summary>
        static bool gShownMessageBox;
        readonly IConfig config;
        readonly IVLAConfigUpdater vlaConfigUpdater;

        public UDCSetting() : this(new Config(UdcApplicationType.None))
        {
        }

        public UDCSetting (IConfig config) : this(config, new VLAConfigUpdater())
        {
        }

        public UDCSetting (IConfig config, IVLAConfigUpdater vlaConfigUpdater)
        {
            this.config = config;
            this.vlaConfigUpdater = vlaConfigUpdater;
        }

        public static bool EnableDebug { get; set; }


        [DllImport ("user32.dll")]
        static extern bool SetForegroundWindow (IntPtr hWnd);

        [DllImport ("user32.dll")]
        static extern bool IsWindow (IntPtr hWnd);

        /// <summary>
        /// Finds processes whose name matches the current executable's file name without its
        /// extension, and acts only when there are exactly two of them. It focuses the first one
        /// whose main window handle is a real window, otherwise the second. Any failure, such as
        /// access to MainModule being refused, is reported to DebugPrint.
        /// </summary>
        public static void BringOtherInstanceToForeground ()
        {
            try
            {
                var processes = Process.GetProcessesByName (Path.GetFileNameWithoutExtension (Process.GetCurrentProcess().MainModule.FileName));
                if (processes.Length == 2)
                {
                    if (IsWindow (processes[0].MainWindowHandle))
                    {
                        SetForegroundWindow (processes[0].MainWindowHandle);
                    }
                    else
                    {
                        SetForegroundWindow (processes[1].MainWindowHandle);
                    }
                }
            }
            catch (Exception exception)
            {
                DebugPrint (exception.ToString());
            }
        }

        public UDCState GetUserOptInSelection()
        {
            if (!IsUDCEnabled())
            {
                return UDCState.Disabled;
            }
            return UDCState.Enabled;
        }

        /// <summary>
        /// Returns true only when the updater reports VLASupported. Any other status, or an
        /// exception, gives false.
        /// </summary>
        public bool GetVLASettingAndUpdateOptInSetting()
        {
            var useVla = false;
            try
            {
                useVla = vlaConfigUpdater.UpdateStatusBasedOnVLA(config, true) == VLAStatus.VLASupported;
            }
            catch (Exception exception)
            {
                DebugPrint(exception.ToString());
            }
            return useVla;
        }

        /// <summary>
        /// The value read is ignored: success means the setting exists and gives true, while any
        /// exception gives false.
        /// </summary>
        public bool CheckIfAlreadySet()
        {
            var alreadySet = false;
            try
            {
                config.ReadCommonSetting (CEIPEnabledName, null);
                alreadySet = true;
            }
            catch (Exception exception)
            {
                DebugPrint(exception.ToString());
            }
            return alreadySet;
        }

        public bool IsUDCEnabled()
        {
            return config.IsCeipEnabled();
        }

        public void SetUDCEnabled(UDCState newState)
        {
            // Only UDCState.Enabled maps to true, so both Disabled and None turn CEIP off.
            SetUDCEnabled(newState == UDCState.Enabled);
        }

        public void SetUDCEnabled(bool enabled)
        {
            try
            {
                config.EnableCeip(enabled);
            }
            catch (Exception exception)
            {
                DebugPrint(exception.ToString());
            }
        }

        public string ReadUDCRegEntry(string key)
        {
            // A missing entry falls back to an empty string.
            return config.ReadCommonSetting(key, string.Empty);
        }

        public void WriteUDCRegEntry(string key, string value)
        {
            config.WriteCommonSetting(key, value);
        }

        static private void DebugPrint(string msg)
        {
            // Shows a message only when EnableDebug is set and no earlier message has been shown;
            // later messages are dropped.
            if (EnableDebug && !gShownMessageBox)
            {
                gShownMessageBox = true;
                MessageBox.Show(msg);
            }
        }

    }
}
