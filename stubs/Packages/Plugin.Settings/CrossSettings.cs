// Stand-in for Plugin.Settings (Xam.Plugins.Settings): the app's key/value settings, kept as JSON in the
// device's shared_prefs folder and read back from the file on every call, so they outlive a restart.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using Android.App;
using Newtonsoft.Json;
using Plugin.Settings.Abstractions;

namespace Plugin.Settings.Abstractions
{
    /// <summary>
    /// Only string, int, long, bool and DateTime reads and writes exist here, while the library's
    /// ISettings also has Remove, Clear, Contains and more value types.
    /// </summary>
    public interface ISettings
    {
        string GetValueOrDefault(string key, string defaultValue, string fileName = null);
        int GetValueOrDefault(string key, int defaultValue, string fileName = null);
        long GetValueOrDefault(string key, long defaultValue, string fileName = null);
        bool GetValueOrDefault(string key, bool defaultValue, string fileName = null);
        DateTime GetValueOrDefault(string key, DateTime defaultValue, string fileName = null);
        bool AddOrUpdateValue(string key, string value, string fileName = null);
        bool AddOrUpdateValue(string key, int value, string fileName = null);
        bool AddOrUpdateValue(string key, long value, string fileName = null);
        bool AddOrUpdateValue(string key, bool value, string fileName = null);
        bool AddOrUpdateValue(string key, DateTime value, string fileName = null);
    }
}

namespace Plugin.Settings
{
    public static class CrossSettings
    {
        static readonly ISettings current = new SettingsImplementation();
        public static ISettings Current => current;
    }

    public class SettingsImplementation : ISettings
    {
        static readonly object gate = new object();

        static string FileOf(string fileName) => Path.Combine(Device.Dir("shared_prefs"), (fileName ?? Device.PackageName + "_preferences") + ".json");

        static Dictionary<string, string> Load(string fileName)
        {
            var f = FileOf(fileName);
            return File.Exists(f) ? JsonConvert.DeserializeObject<Dictionary<string, string>>(File.ReadAllText(f)) : new Dictionary<string, string>();
        }

        static T Get<T>(string key, T def, string fileName, Func<string, T> parse)
        {
            lock (gate)
                return Load(fileName).TryGetValue(key, out var v) && v != null ? parse(v) : def;
        }

        static bool Put(string key, string value, string fileName)
        {
            lock (gate)
            {
                var d = Load(fileName);
                d[key] = value;
                File.WriteAllText(FileOf(fileName), JsonConvert.SerializeObject(d));
                return true;
            }
        }

        static readonly CultureInfo inv = CultureInfo.InvariantCulture;
        public string GetValueOrDefault(string key, string defaultValue, string fileName = null) => Get(key, defaultValue, fileName, v => v);
        public int GetValueOrDefault(string key, int defaultValue, string fileName = null) => Get(key, defaultValue, fileName, v => int.Parse(v, inv));
        public long GetValueOrDefault(string key, long defaultValue, string fileName = null) => Get(key, defaultValue, fileName, v => long.Parse(v, inv));
        public bool GetValueOrDefault(string key, bool defaultValue, string fileName = null) => Get(key, defaultValue, fileName, bool.Parse);
        public DateTime GetValueOrDefault(string key, DateTime defaultValue, string fileName = null) => Get(key, defaultValue, fileName, v => DateTime.FromBinary(long.Parse(v, inv)));
        public bool AddOrUpdateValue(string key, string value, string fileName = null) => Put(key, value, fileName);
        public bool AddOrUpdateValue(string key, int value, string fileName = null) => Put(key, value.ToString(inv), fileName);
        public bool AddOrUpdateValue(string key, long value, string fileName = null) => Put(key, value.ToString(inv), fileName);
        public bool AddOrUpdateValue(string key, bool value, string fileName = null) => Put(key, value.ToString(), fileName);
        public bool AddOrUpdateValue(string key, DateTime value, string fileName = null) => Put(key, value.ToBinary().ToString(inv), fileName);
    }
}
