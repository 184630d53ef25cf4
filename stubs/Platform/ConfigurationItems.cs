// Stand-in for the configuration value types of the maker's shared platform library
// (Platform.Configuration). It is not that library: plain holders for the values read from the
// stand-in's settings file (stubs/Configuration/settings.json).
namespace Platform.Configuration
{
    using System.Collections;
    using System.Collections.Generic;

    /// <summary>
    /// A value of the configuration: a string, a number, a list or a dictionary of values.
    /// </summary>
    public abstract class ConfigurationItem
    {
    }

    /// <summary>
    /// A string value.
    /// </summary>
    public class StringConfigurationItem : ConfigurationItem
    {
        public StringConfigurationItem(string value)
        {
            this.Value = value;
        }

        public string Value { get; private set; }
    }

    /// <summary>
    /// A whole-number value.
    /// </summary>
    public class Int32ConfigurationItem : ConfigurationItem
    {
        public Int32ConfigurationItem(int value)
        {
            this.Value = value;
        }

        public int Value { get; private set; }
    }

    /// <summary>
    /// An ordered list of values.
    /// </summary>
    public class ListConfigurationItem : ConfigurationItem, IEnumerable<ConfigurationItem>
    {
        private readonly List<ConfigurationItem> items;

        public ListConfigurationItem(IEnumerable<ConfigurationItem> items)
        {
            this.items = new List<ConfigurationItem>(items);
        }

        public int Count
        {
            get { return this.items.Count; }
        }

        /// <summary>
        /// The string at the index, or null when the index is out of range or holds no string.
        /// </summary>
        public string GetString(int index)
        {
            if (index < 0 || index >= this.items.Count)
            {
                return null;
            }

            var item = this.items[index] as StringConfigurationItem;
            return item != null ? item.Value : null;
        }

        /// <summary>
        /// The list at the index; throws when the index is out of range or holds no list.
        /// </summary>
        public ListConfigurationItem GetList(int index)
        {
            return (ListConfigurationItem)this.items[index];
        }

        public IEnumerator<ConfigurationItem> GetEnumerator()
        {
            return this.items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }
    }

    /// <summary>
    /// Named values. The indexer and the typed getters other than GetString throw
    /// KeyNotFoundException for an absent key; GetString gives null.
    /// </summary>
    public class DictionaryConfigurationItem : ConfigurationItem, IEnumerable<KeyValuePair<string, object>>
    {
        private readonly Dictionary<string, object> values;

        public DictionaryConfigurationItem(IEnumerable<KeyValuePair<string, ConfigurationItem>> values)
        {
            this.values = new Dictionary<string, object>();
            foreach (var pair in values)
            {
                this.values[pair.Key] = pair.Value;
            }
        }

        /// <summary>
        /// The entries; each value is a ConfigurationItem.
        /// </summary>
        public IDictionary<string, object> Value
        {
            get { return this.values; }
        }

        public object this[string key]
        {
            get { return this.values[key]; }
        }

        public bool ContainsKey(string key)
        {
            return this.values.ContainsKey(key);
        }

        public bool TryGetValue(string key, out object value)
        {
            return this.values.TryGetValue(key, out value);
        }

        public string GetString(string key)
        {
            object value;
            if (!this.values.TryGetValue(key, out value))
            {
                return null;
            }

            return ((StringConfigurationItem)value).Value;
        }

        public int GetInt32(string key)
        {
            return ((Int32ConfigurationItem)this.values[key]).Value;
        }

        public ListConfigurationItem GetList(string key)
        {
            return (ListConfigurationItem)this.values[key];
        }

        public DictionaryConfigurationItem GetDictionary(string key)
        {
            return (DictionaryConfigurationItem)this.values[key];
        }

        public IEnumerator<KeyValuePair<string, object>> GetEnumerator()
        {
            return this.values.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }
    }
}
