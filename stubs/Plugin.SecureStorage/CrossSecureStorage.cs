// Stand-in for Plugin.SecureStorage: a key-value store kept in a JSON file under CrossSecureStorage.Folder (not encrypted).
using System;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;

namespace Plugin.SecureStorage
{
    public static class CrossSecureStorage
    {
        static readonly object gate = new object();
        static string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Plugin.SecureStorage");
        static SecureStorageImplementation current;

        /// <summary>Folder holding the store's file; setting it makes Current read that folder's store.</summary>
        public static string Folder
        {
            get { lock (gate) return folder; }
            set { lock (gate) { folder = value; current = null; } }
        }

        public static SecureStorageImplementation Current
        {
            get
            {
                lock (gate)
                {
                    if (current == null)
                        current = new SecureStorageImplementation(folder);
                    return current;
                }
            }
        }
    }

    public class SecureStorageImplementation
    {
        readonly object gate = new object();
        readonly string file;
        readonly Dictionary<string, string> values;

        public SecureStorageImplementation(string folder)
        {
            file = Path.Combine(folder, "securestorage.json");
            values = File.Exists(file)
                ? JsonConvert.DeserializeObject<Dictionary<string, string>>(File.ReadAllText(file)) ?? new Dictionary<string, string>()
                : new Dictionary<string, string>();
        }

        public string GetValue(string key, string defaultValue = null)
        {
            lock (gate)
                return values.TryGetValue(key, out var value) ? value : defaultValue;
        }

        public bool SetValue(string key, string value)
        {
            lock (gate)
            {
                values[key] = value;
                Save();
            }
            return true;
        }

        public bool HasKey(string key)
        {
            lock (gate)
                return values.ContainsKey(key);
        }

        void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            // Each SetValue rewrites the whole store as plain indented JSON, while the plugin
            // keeps values in the platform's protected store.
            File.WriteAllText(file, JsonConvert.SerializeObject(values, Formatting.Indented));
        }
    }
}
