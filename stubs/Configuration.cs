// Stand-in for the outside config library: keeps the common settings as name=value lines in one
// text file under the user's application-data folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace NationalInstruments.UDC.Core.Configuration
{
    public enum UdcApplicationType
    {
        None
    }

    public interface IConfig
    {
        string ReadCommonSetting(string name, string defaultValue);

        void WriteCommonSetting(string name, string value);

        bool IsCeipEnabled();

        void EnableCeip(bool enabled);
    }

    public class Config : IConfig
    {
        const string DoNotSendName = "DoNotSend";
        readonly string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "UDC", "CommonSettings.txt");

        public Config(UdcApplicationType applicationType)
        {
        }

        /// <summary>
        /// Returns the stored value, else defaultValue; throws when neither is there.
        /// </summary>
        public string ReadCommonSetting(string name, string defaultValue)
        {
            string value;
            if (ReadAll().TryGetValue(name, out value))
            {
                return value;
            }
            if (defaultValue == null)
            {
                throw new KeyNotFoundException(name);
            }
            return defaultValue;
        }

        public void WriteCommonSetting(string name, string value)
        {
            var settings = ReadAll();
            settings[name] = value;
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllLines(path, settings.Select(setting => setting.Key + "=" + setting.Value));
        }

        public bool IsCeipEnabled()
        {
            return ReadCommonSetting(DoNotSendName, bool.TrueString) == bool.FalseString;
        }

        public void EnableCeip(bool enabled)
        {
            WriteCommonSetting(DoNotSendName, (!enabled).ToString());
        }

        Dictionary<string, string> ReadAll()
        {
            var settings = new Dictionary<string, string>();
            if (File.Exists(path))
            {
                foreach (var line in File.ReadAllLines(path))
                {
                    var parts = line.Split(new[] { '=' }, 2);
                    if (parts.Length == 2)
                    {
                        settings[parts[0]] = parts[1];
                    }
                }
            }
            return settings;
        }
    }
}
