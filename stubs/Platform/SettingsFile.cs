// Stand-in for the configuration store of the maker's shared platform library
// (Platform.Configuration). It is not that library: it reads the settings file shipped with the
// stand-ins (Configuration/settings.json next to this assembly) with System.Text.Json.
namespace Platform.Configuration
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Text.Json;

    /// <summary>
    /// The settings of one market: its enabled features and the configuration keys it replaces.
    /// </summary>
    internal class MarketSettings
    {
        public MarketSettings(string name, IEnumerable<string> features, DictionaryConfigurationItem custom)
        {
            this.Name = name;
            this.Features = new HashSet<string>(features, StringComparer.OrdinalIgnoreCase);
            this.Custom = custom;
        }

        public string Name { get; private set; }

        public HashSet<string> Features { get; private set; }

        public DictionaryConfigurationItem Custom { get; private set; }
    }

    /// <summary>
    /// The parsed settings file: the common configuration and the markets.
    /// </summary>
    internal class SettingsFile
    {
        /// <summary>
        /// The market used where no other market fits: "rest of world".
        /// </summary>
        public const string RestOfWorldMarket = "ROW";

        private SettingsFile(DictionaryConfigurationItem custom, Dictionary<string, MarketSettings> markets, DateTime lastWriteTimeUtc)
        {
            this.Custom = custom;
            this.Markets = markets;
            this.LastWriteTimeUtc = lastWriteTimeUtc;
        }

        /// <summary>
        /// Full path of the settings file: Configuration/settings.json beside this assembly.
        /// </summary>
        public static string FilePath
        {
            get
            {
                string folder = Path.GetDirectoryName(typeof(SettingsFile).Assembly.Location);
                if (string.IsNullOrEmpty(folder))
                {
                    folder = AppContext.BaseDirectory;
                }

                return Path.Combine(folder, "Configuration", "settings.json");
            }
        }

        public DictionaryConfigurationItem Custom { get; private set; }

        /// <summary>
        /// The markets by name, compared ignoring case ("-US", "ZH-CN", "ROW").
        /// </summary>
        public Dictionary<string, MarketSettings> Markets { get; private set; }

        public DateTime LastWriteTimeUtc { get; private set; }

        /// <summary>
        /// Reads and parses the settings file; throws when it is missing or malformed.
        /// </summary>
        public static SettingsFile Read()
        {
            string path = FilePath;
            DateTime lastWrite = File.GetLastWriteTimeUtc(path);
            var options = new JsonDocumentOptions { CommentHandling = JsonCommentHandling.Skip, AllowTrailingCommas = true };
            using (var document = JsonDocument.Parse(File.ReadAllText(path), options))
            {
                JsonElement root = document.RootElement;
                var custom = (DictionaryConfigurationItem)ToItem(root.GetProperty("Custom"));
                var markets = new Dictionary<string, MarketSettings>(StringComparer.OrdinalIgnoreCase);
                foreach (JsonProperty market in root.GetProperty("Markets").EnumerateObject())
                {
                    JsonElement value;
                    var features = market.Value.TryGetProperty("Features", out value)
                        ? value.EnumerateArray().Select(feature => feature.GetString())
                        : Enumerable.Empty<string>();
                    var overrides = market.Value.TryGetProperty("Custom", out value)
                        ? (DictionaryConfigurationItem)ToItem(value)
                        : null;
                    markets[market.Name] = new MarketSettings(market.Name, features, overrides);
                }

                return new SettingsFile(custom, markets, lastWrite);
            }
        }

        /// <summary>
        /// The market with this name, or null.
        /// </summary>
        public MarketSettings FindMarket(string name)
        {
            MarketSettings market;
            return name != null && this.Markets.TryGetValue(name, out market) ? market : null;
        }

        /// <summary>
        /// The configuration of a market: the common keys, with the market's own keys in place of
        /// the common ones of the same name.
        /// </summary>
        public DictionaryConfigurationItem GetCustomForMarket(MarketSettings market)
        {
            if (market == null || market.Custom == null)
            {
                return this.Custom;
            }

            var merged = this.Custom.ToDictionary(pair => pair.Key, pair => (ConfigurationItem)pair.Value);
            foreach (var pair in market.Custom)
            {
                merged[pair.Key] = (ConfigurationItem)pair.Value;
            }

            return new DictionaryConfigurationItem(merged);
        }

        private static ConfigurationItem ToItem(JsonElement element)
        {
            switch (element.ValueKind)
            {
                case JsonValueKind.String:
                    return new StringConfigurationItem(element.GetString());
                case JsonValueKind.Number:
                    return new Int32ConfigurationItem(element.GetInt32());
                case JsonValueKind.Array:
                    return new ListConfigurationItem(element.EnumerateArray().Select(ToItem));
                case JsonValueKind.Object:
                    return new DictionaryConfigurationItem(element.EnumerateObject().Select(
                        property => new KeyValuePair<string, ConfigurationItem>(property.Name, ToItem(property.Value))));
                default:
                    throw new InvalidDataException("Unsupported value in settings file: " + element.GetRawText());
            }
        }
    }
}
