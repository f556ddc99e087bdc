/*
 * Tests UDCSetting through the constructor that takes an IConfig and an IVLAConfigUpdater. It
 * gives that constructor a dictionary-backed config and an updater with a fixed answer, so no file
 * or licence lookup runs. Each test builds its own setting, so nothing carries between cases.
 */
using System.Collections.Generic;
using NationalInstruments.UDC.Core.Configuration;
using NationalInstruments.UDC.Core.Configuration.VLA;
using NationalInstruments.UDC.Core.Licensing;
using Xunit;

namespace NationalInstruments.CEIP.SettingsUI.Tests
{
    public class UDCSettingTests
    {
        [Theory]
        [InlineData(UDCState.Enabled)]
        [InlineData(UDCState.Disabled)]
        public void SavedChoiceReadsBackAndCountsAsSet(UDCState choice)
        {
            // The config starts empty, so the choice read back can only come from SetUDCEnabled
            // below.
            var setting = new UDCSetting(new MemoryConfig(), new FixedVLAConfigUpdater(VLAStatus.VLANotSupported));

            setting.SetUDCEnabled(choice);

            Assert.Equal(choice, setting.GetUserOptInSelection());
            Assert.True(setting.CheckIfAlreadySet());
        }

        [Theory]
        [InlineData(VLAStatus.VLASupported, true)]
        [InlineData(VLAStatus.VLANotSupported, false)]
        public void VLASettingIsUsedOnlyWhenSupported(VLAStatus status, bool expected)
        {
            var setting = new UDCSetting(new MemoryConfig(), new FixedVLAConfigUpdater(status));

            // The updater returns status whatever it is passed, so the result rests on status
            // alone: VLASupported expects true, VLANotSupported expects false.
            Assert.Equal(expected, setting.GetVLASettingAndUpdateOptInSetting());
        }

        [Fact]
        public void RegEntryReadsBackWhatWasWritten()
        {
            var setting = new UDCSetting(new MemoryConfig(), new FixedVLAConfigUpdater(VLAStatus.VLANotSupported));

            setting.WriteUDCRegEntry("Key", "Value");

            Assert.Equal("Value", setting.ReadUDCRegEntry("Key"));
        }

        /// <summary>
        /// Mirrors Config's DoNotSend rules in memory: an absent DoNotSend reads as "True", so
        /// IsCeipEnabled is false until EnableCeip(true) writes "False".
        /// </summary>
        class MemoryConfig : IConfig
        {
            readonly Dictionary<string, string> settings = new Dictionary<string, string>();

            public string ReadCommonSetting(string name, string defaultValue)
            {
                string value;
                if (settings.TryGetValue(name, out value))
                {
                    return value;
                }
                // A null default marks the name as required, so a missing name throws instead of
                // returning null.
                if (defaultValue == null)
                {
                    throw new KeyNotFoundException(name);
                }
                return defaultValue;
            }

            public void WriteCommonSetting(string name, string value)
            {
                settings[name] = value;
            }

            public bool IsCeipEnabled()
            {
                return ReadCommonSetting("DoNotSend", "True") == "False";
            }

            public void EnableCeip(bool enabled)
            {
                WriteCommonSetting("DoNotSend", (!enabled).ToString());
            }
        }

        class FixedVLAConfigUpdater : IVLAConfigUpdater
        {
            readonly VLAStatus status;

            public FixedVLAConfigUpdater(VLAStatus status)
            {
                this.status = status;
            }

            /// <summary>
            /// Ignores config and updateOptInSetting, so the VLA step writes nothing to the config.
            /// </summary>
            public VLAStatus UpdateStatusBasedOnVLA(IConfig config, bool updateOptInSetting)
            {
                return status;
            }
        }
    }
}
