// Stand-in for the host program's core (DisplayLinkCore and its settings store). The host itself is
// not rebuilt: this keeps settings in memory, grants no licence feature and records what the plug-in
// asks of the graphics output.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;

namespace Welvanix.DisplayLink.CentralCore
{
    public sealed class DisplayLinkCore
    {
        private static readonly DisplayLinkCore instance = new DisplayLinkCore();

        public static DisplayLinkCore GetDisplayLinkCore() => instance;

        public ConfigStore Config { get; } = new ConfigStore();

        /// <summary>No licence feature is granted.</summary>
        public IReadOnlyList<string> LicenseFeatures => Array.Empty<string>();

        public bool DemoMode { get; set; }

        /// <summary>The graphics outputs that are showing something.</summary>
        public List<int> ActiveGraphicsOutputs { get; } = new List<int>();

        /// <summary>Every file the plug-in asked the host to switch to, in order.</summary>
        public List<string> AutoSwitchFiles { get; } = new List<string>();

        public void TriggerAutoSwitch(string file)
        {
            AutoSwitchFiles.Add(file);
        }

        public void ClearGraphicsOutput(int output)
        {
            ActiveGraphicsOutputs.Remove(output);
        }
    }

    /// <summary>
    /// Settings by section and key, kept as invariant text so that a value written as one type
    /// can be read back as another.
    /// </summary>
    public sealed class ConfigStore
    {
        private readonly Dictionary<string, string> values = new Dictionary<string, string>();

        public T GetValue<T>(string section, string key, T defaultValue)
        {
            lock (values)
            {
                if (!values.TryGetValue(section + "\n" + key, out string text))
                {
                    return defaultValue;
                }
                // Numbers go through decimal, so a decimal written by a NumericUpDown reads back as
                // an int or a double.
                if (typeof(T) != typeof(string) && typeof(T) != typeof(bool) && !typeof(T).IsEnum &&
                    decimal.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out decimal number))
                {
                    return (T)Convert.ChangeType(number, typeof(T), CultureInfo.InvariantCulture);
                }
                return (T)TypeDescriptor.GetConverter(typeof(T)).ConvertFromInvariantString(text);
            }
        }

        public void SetValue(string section, string key, object value)
        {
            lock (values)
            {
                values[section + "\n" + key] = Convert.ToString(value, CultureInfo.InvariantCulture);
            }
        }

        public void Clear()
        {
            lock (values)
            {
                values.Clear();
            }
        }
    }
}
