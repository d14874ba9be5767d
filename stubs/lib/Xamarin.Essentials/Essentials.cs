// Stands in for Xamarin.Essentials off a phone: Preferences and SecureStorage kept in JSON files under ZALVITRO_DATA_DIR (default ./data),
// Browser prints what it would open, VersionTracking from ZALVITRO_APP_VERSION, DeviceDisplay.KeepScreenOn.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace Xamarin.Essentials
{
    public enum BrowserLaunchMode { SystemPreferred, External }

    static class Store
    {
        static readonly object Gate = new object();

        public static string DataDir
        {
            get
            {
                var dir = Environment.GetEnvironmentVariable("ZALVITRO_DATA_DIR");
                return string.IsNullOrEmpty(dir) ? "data" : dir;
            }
        }

        static Dictionary<string, object> Read(string file)
        {
            var path = Path.Combine(DataDir, file);
            if (!File.Exists(path)) return new Dictionary<string, object>();
            return JsonConvert.DeserializeObject<Dictionary<string, object>>(File.ReadAllText(path),
                new JsonSerializerSettings { DateParseHandling = DateParseHandling.None }) ?? new Dictionary<string, object>();
        }

        public static object Get(string file, string key)
        {
            lock (Gate) return Read(file).TryGetValue(key, out var v) ? v : null;
        }

        public static void Set(string file, string key, object value)
        {
            lock (Gate)
            {
                var all = Read(file);
                if (value == null) all.Remove(key); else all[key] = value;
                Directory.CreateDirectory(DataDir);
                File.WriteAllText(Path.Combine(DataDir, file), JsonConvert.SerializeObject(all, Formatting.Indented));
            }
        }
    }

    public static class Preferences
    {
        const string Name = "preferences.json";

        static T Get<T>(string key, T defaultValue)
        {
            var v = Store.Get(Name, key);
            if (v == null) return defaultValue;
            if (typeof(T) == typeof(DateTime)) return (T)(object)DateTime.FromBinary(Convert.ToInt64(v, CultureInfo.InvariantCulture));
            return (T)Convert.ChangeType(v, typeof(T), CultureInfo.InvariantCulture);
        }

        public static string Get(string key, string defaultValue) => Get<string>(key, defaultValue);
        public static bool Get(string key, bool defaultValue) => Get<bool>(key, defaultValue);
        public static int Get(string key, int defaultValue) => Get<int>(key, defaultValue);
        public static DateTime Get(string key, DateTime defaultValue) => Get<DateTime>(key, defaultValue);

        public static void Set(string key, string value) => Store.Set(Name, key, value);
        public static void Set(string key, bool value) => Store.Set(Name, key, value);
        public static void Set(string key, int value) => Store.Set(Name, key, value);
        public static void Set(string key, DateTime value) => Store.Set(Name, key, value.ToBinary());
    }

    public static class SecureStorage
    {
        /// <summary>
        /// Values sit as plain text in a JSON file in this stub, whereas Xamarin.Essentials
        /// encrypts them with the platform's key store.
        /// </summary>
        public static Task<string> GetAsync(string key) => Task.FromResult(Store.Get("securestorage.json", key) as string);
        public static Task SetAsync(string key, string value)
        {
            Store.Set("securestorage.json", key, value);
            return Task.CompletedTask;
        }
    }

    public static class Browser
    {
        public static Task OpenAsync(string uri) => OpenAsync(uri, BrowserLaunchMode.SystemPreferred);
        public static Task OpenAsync(string uri, BrowserLaunchMode launchMode)
        {
            Console.WriteLine("[browser] " + uri);
            return Task.CompletedTask;
        }
    }

    public static class VersionTracking
    {
        const string Key = "VersionTracking.Versions";

        public static string CurrentVersion => Env("ZALVITRO_APP_VERSION", "1.0");

        /// <summary>Records this version among the versions launched so far (kept with the preferences).</summary>
        public static void Track()
        {
            var seen = Preferences.Get(Key, string.Empty);
            if (Array.IndexOf(seen.Split('|'), CurrentVersion) < 0)
                Preferences.Set(Key, seen.Length == 0 ? CurrentVersion : seen + "|" + CurrentVersion);
        }

        static string Env(string name, string fallback)
        {
            var v = Environment.GetEnvironmentVariable(name);
            return string.IsNullOrEmpty(v) ? fallback : v;
        }
    }

    public static class DeviceDisplay
    {
        /// <summary>
        /// This stub only holds the value and the display is unaffected, whereas Xamarin.Essentials
        /// asks the platform to keep the screen awake while it is true.
        /// </summary>
        public static bool KeepScreenOn { get; set; }
    }
}
