using System.Collections.Generic;

namespace Shared.Core.Infrastructure.Configuration
{
    /// <summary>
    /// Represents a dictionary configuration item: its keyed children converted, with typed reads.
    /// A missing key, or a value of another type, reads as null (or the given default).
    /// </summary>
    public sealed class DictionaryConfigurationItem
    {
        private readonly Dictionary<string, object> items = new Dictionary<string, object>();

        public static DictionaryConfigurationItem ParseItem(BinaryConfigurationFileItem fileItem)
        {
            var dictionary = new DictionaryConfigurationItem();
            foreach (var child in fileItem.ChildItems ?? new BinaryConfigurationFileItem[0])
            {
                var item = BinaryConfigurationFileItem.CreateConfigurationItem(child);
                dictionary.items[child.Key] = item;
            }

            return dictionary;
        }

        public object this[string key] => this.items.TryGetValue(key, out var item) ? item : null;

        public DictionaryConfigurationItem GetDictionary(string key)
        {
            return this[key] as DictionaryConfigurationItem;
        }

        public ListConfigurationItem GetList(string key)
        {
            return this[key] as ListConfigurationItem;
        }

        public string GetString(string key)
        {
            return (this[key] as StringConfigurationItem)?.Value;
        }

        public int GetInt32(string key, int defaultValue = 0)
        {
            return (this[key] as Int32ConfigurationItem)?.Value ?? defaultValue;
        }
    }
}
