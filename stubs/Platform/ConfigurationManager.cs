// Stand-in for the configuration manager of the maker's shared platform library
// (Platform.Configuration). It is not that library: it serves the values of the stand-in's settings
// file (stubs/Configuration/settings.json) for the current market and reloads them on request.
namespace Platform.Configuration
{
    using System;
    using System.IO;
    using System.Threading.Tasks;
    using Platform.Globalization;

    /// <summary>
    /// The configuration of one market as read from the settings file at one time.
    /// </summary>
    internal class ConfigurationSnapshot
    {
        private ConfigurationSnapshot()
        {
        }

        /// <summary>
        /// The market asked for; Market is the one found for it in the file.
        /// </summary>
        public string RequestedMarket { get; private set; }

        public MarketSettings Market { get; private set; }

        public DictionaryConfigurationItem Custom { get; private set; }

        public DateTime FileTimeUtc { get; private set; }

        /// <summary>
        /// Reads the settings file for a market; a market the file lacks gets the "ROW" settings.
        /// </summary>
        public static ConfigurationSnapshot Load(string market)
        {
            SettingsFile file = SettingsFile.Read();
            MarketSettings settings = file.FindMarket(market) ?? file.FindMarket(SettingsFile.RestOfWorldMarket);
            return new ConfigurationSnapshot
            {
                RequestedMarket = market,
                Market = settings,
                Custom = file.GetCustomForMarket(settings),
                FileTimeUtc = file.LastWriteTimeUtc
            };
        }

        public bool IsFeatureEnabled(string featureId)
        {
            return this.Market != null && this.Market.Features.Contains(featureId);
        }
    }

    /// <summary>
    /// Serves the configuration of the current market. Custom and Instance are the same object:
    /// Custom for reading values, Instance for updating them. A reload reads the settings file
    /// again for the market Marketization holds.
    /// </summary>
    public class ConfigurationManager
    {
        private static readonly Lazy<ConfigurationManager> instance = new Lazy<ConfigurationManager>(() => new ConfigurationManager());

        private readonly object sync = new object();

        private ConfigurationSnapshot current;

        private ConfigurationSnapshot pending;

        private bool updateRequested;

        private ConfigurationManager()
        {
            this.current = ConfigurationSnapshot.Load(Marketization.GetCurrentMarket());
        }

        public static ConfigurationManager Instance
        {
            get { return instance.Value; }
        }

        public static ConfigurationManager Custom
        {
            get { return instance.Value; }
        }

        /// <summary>
        /// True when a loaded configuration waits to be applied, an update was forced, the market
        /// was changed, or the settings file changed since it was read.
        /// </summary>
        public static bool HasPendingUpdate
        {
            get { return Instance.IsUpdatePending(); }
        }

        /// <summary>
        /// The market whose configuration is in use.
        /// </summary>
        public string CurrentConfigurationFolderName
        {
            get
            {
                var market = this.Current.Market;
                return market != null ? market.Name : null;
            }
        }

        /// <summary>
        /// The stand-in has no configuration chosen by physical location, so this is null.
        /// </summary>
        public string PhysicalLocationOverrideConfigurationFolderName
        {
            get { return null; }
        }

        private ConfigurationSnapshot Current
        {
            get
            {
                lock (this.sync)
                {
                    return this.current;
                }
            }
        }

        /// <summary>
        /// Loads the configuration of the current market and notifies the registered handlers.
        /// </summary>
        public void UpdateMarket()
        {
            this.LoadAndNotify(true);
        }

        /// <summary>
        /// Makes the next update reload the configuration even if nothing changed.
        /// </summary>
        public void ForceUpdateMarket()
        {
            lock (this.sync)
            {
                this.updateRequested = true;
            }
        }

        /// <summary>
        /// Loads the configuration of the current market. With notify, it is applied at once and
        /// the handlers are told; otherwise it waits for ApplyPendingUpdate.
        /// </summary>
        public Task LoadUpdatedConfigAndNotify(bool notify)
        {
            return Task.Run(() => this.LoadAndNotify(notify));
        }

        /// <summary>
        /// Puts a loaded configuration in use; does nothing when none waits.
        /// </summary>
        public void ApplyPendingUpdate()
        {
            lock (this.sync)
            {
                if (this.pending != null)
                {
                    this.current = this.pending;
                    this.pending = null;
                }
            }
        }

        public bool TryGetValue(string key, out object value)
        {
            return this.Current.Custom.TryGetValue(key, out value);
        }

        /// <summary>
        /// The string under the key, or null when there is none.
        /// </summary>
        public string GetString(string key)
        {
            return this.Current.Custom.GetString(key);
        }

        public int GetInt32(string key)
        {
            return this.GetInt32(key, 0);
        }

        /// <summary>
        /// The number under the key, or defaultValue when there is none.
        /// </summary>
        public int GetInt32(string key, int defaultValue)
        {
            object value;
            return this.TryGetValue(key, out value) ? ((Int32ConfigurationItem)value).Value : defaultValue;
        }

        /// <summary>
        /// The list under the key, or null when there is none.
        /// </summary>
        public ListConfigurationItem GetList(string key)
        {
            object value;
            return this.TryGetValue(key, out value) ? (ListConfigurationItem)value : null;
        }

        /// <summary>
        /// The dictionary under the key, or null when there is none.
        /// </summary>
        public DictionaryConfigurationItem GetDictionary(string key)
        {
            object value;
            return this.TryGetValue(key, out value) ? (DictionaryConfigurationItem)value : null;
        }

        internal bool IsFeatureEnabled(string featureId)
        {
            return this.Current.IsFeatureEnabled(featureId);
        }

        /// <summary>
        /// Reads the settings file again for the current market and puts it in use.
        /// </summary>
        internal void Reload()
        {
            var snapshot = ConfigurationSnapshot.Load(Marketization.GetCurrentMarket());
            lock (this.sync)
            {
                this.current = snapshot;
                this.pending = null;
                this.updateRequested = false;
            }
        }

        private bool IsUpdatePending()
        {
            var snapshot = this.Current;
            lock (this.sync)
            {
                if (this.pending != null || this.updateRequested)
                {
                    return true;
                }
            }

            return !string.Equals(snapshot.RequestedMarket, Marketization.GetCurrentMarket(), StringComparison.OrdinalIgnoreCase)
                || File.GetLastWriteTimeUtc(SettingsFile.FilePath) != snapshot.FileTimeUtc;
        }

        private void LoadAndNotify(bool notify)
        {
            var snapshot = ConfigurationSnapshot.Load(Marketization.GetCurrentMarket());
            bool marketChanged;
            lock (this.sync)
            {
                marketChanged = this.current.Market != null && snapshot.Market != null
                    ? !string.Equals(this.current.Market.Name, snapshot.Market.Name, StringComparison.OrdinalIgnoreCase)
                    : this.current.Market != snapshot.Market;
                this.pending = snapshot;
                this.updateRequested = false;
            }

            if (notify)
            {
                // Applied before the handlers run, so each of them reads the new values whatever
                // order they run in.
                this.ApplyPendingUpdate();
                Process.RaisePlatformUIEvent("configuration_changed", new PlatformUIEvent(0, null));
                if (marketChanged)
                {
                    Process.RaisePlatformUIEvent("updated_market", new PlatformUIEvent(0, null));
                    Process.RaisePlatformUIEvent("market_configuration_changed", new PlatformUIEvent(0, null));
                }
            }
        }
    }
}
