using System;
using System.Collections.Generic;
using System.IO;
using Shared.Core.Infrastructure.Json;

namespace Shared.Core.Infrastructure.Settings
{
    /// <summary>
    /// Named key-value store kept as one small JSON file per name under the user's local
    /// application data folder. Every container of one name reads and writes the same file, so
    /// values survive a restart.
    /// </summary>
    public class CrossSettingsContainer
    {
        private static readonly object FileLock = new object();
        private readonly string path;

        public CrossSettingsContainer(string name)
        {
            var folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "App", "settings");
            this.path = Path.Combine(folder, name + ".json");
        }

        public string GetValueOrDefault(string key, string defaultValue)
        {
            lock (FileLock)
            {
                return this.Read().TryGetValue(key, out var value) ? value : defaultValue;
            }
        }

        public void AddOrUpdateValue(string key, string value)
        {
            lock (FileLock)
            {
                var values = this.Read();
                values[key] = value;
                Directory.CreateDirectory(Path.GetDirectoryName(this.path));
                File.WriteAllText(this.path, JsonNetSerializer.SerializeObject(values));
            }
        }

        private Dictionary<string, string> Read()
        {
            return File.Exists(this.path)
                ? JsonNetSerializer.DeserializeObject<Dictionary<string, string>>(File.ReadAllText(this.path)) ?? new Dictionary<string, string>()
                : new Dictionary<string, string>();
        }
    }
}
