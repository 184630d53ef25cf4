// Stand-in for the process object of the maker's shared platform library (Platform). It is not
// that library: it loads the stand-in configuration, keeps the app's version and installation id
// and raises the platform UI events to the handlers the app registers (an event raised before
// any handler of its name is kept for the first one).
namespace Platform
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Reflection;
    using System.Threading.Tasks;
    using Platform.Configuration;
    using Windows.ApplicationModel;
    using Windows.Foundation;
    using Windows.UI.Core;

    /// <summary>
    /// The app's platform process: lifecycle hooks, version, installation id and UI events.
    /// </summary>
    public class Process
    {
        private static readonly Lazy<Process> instance = new Lazy<Process>(() => new Process());

        private static readonly Dictionary<string, List<PlatformUIEventHandler>> handlers = new Dictionary<string, List<PlatformUIEventHandler>>();

        /// <summary>
        /// Events raised before any handler was registered for them, kept for the first one.
        /// </summary>
        private static readonly Dictionary<string, List<PlatformUIEvent>> unhandled = new Dictionary<string, List<PlatformUIEvent>>();

        private static CoreDispatcher uiDispatcher;

        private readonly Lazy<string> appVersion = new Lazy<string>(ReadAppVersion);

        private Process()
        {
            // A new id for each run of the process, as 32 hex digits.
            this.InstallationId = Guid.NewGuid().ToString("N");
        }

        public static Process Instance
        {
            get { return instance.Value; }
        }

        public string InstallationId { get; private set; }

        /// <summary>
        /// Handlers of the UI events are called on the dispatcher of the calling thread's window
        /// from now on; without one they are called on the raising thread.
        /// </summary>
        public static void SetUIDispatcher()
        {
            CoreWindow window = CoreWindow.GetForCurrentThread();
            uiDispatcher = window != null ? window.Dispatcher : null;
        }

        /// <summary>
        /// Adds a handler for a UI event: "configuration_changed", "updated_market",
        /// "market_configuration_changed" (raised when the configuration is reloaded) or
        /// "show_version_update_UI" (raised after activation when the app is older than the
        /// configured MinimumAppVersion). The first handler of an event also gets the events of
        /// that name raised before it was registered.
        /// </summary>
        public static void RegisterPlatformUIEventHandler(string eventName, PlatformUIEventHandler handler)
        {
            List<PlatformUIEvent> missed;
            lock (handlers)
            {
                List<PlatformUIEventHandler> list;
                if (!handlers.TryGetValue(eventName, out list))
                {
                    list = new List<PlatformUIEventHandler>();
                    handlers[eventName] = list;
                }

                list.Add(handler);
                if (unhandled.TryGetValue(eventName, out missed))
                {
                    unhandled.Remove(eventName);
                }
            }

            if (missed != null)
            {
                foreach (PlatformUIEvent value in missed)
                {
                    Deliver(handler, eventName, value);
                }
            }
        }

        /// <summary>
        /// Loads the configuration.
        /// </summary>
        public IAsyncAction OnInitialize()
        {
            return Task.Run(() => this.Initialize()).AsAsyncAction();
        }

        /// <summary>
        /// Makes sure the configuration is loaded, also when OnInitialize was not waited for.
        /// </summary>
        public void OnActivate()
        {
            this.Initialize();
        }

        /// <summary>
        /// Tells the app when the configuration asks for a newer version.
        /// </summary>
        public void StartPostActivateWork()
        {
            string minimum = ConfigurationManager.Custom.GetString("MinimumAppVersion");
            Version required;
            Version current;
            if (Version.TryParse(minimum, out required) && Version.TryParse(this.GetAppVersionString(), out current) && current < required)
            {
                string storeUrl = ConfigurationManager.Custom.GetString("StoreUrl");
                RaisePlatformUIEvent(
                    "show_version_update_UI",
                    new PlatformUIEvent((int)VersionUpdateUIType.VersionManditoryUpgradeAvailable, new VersionUpdateUIAdapter(new Uri(storeUrl))));
            }
        }

        /// <summary>
        /// Nothing to save: the configuration is read from the settings file and the installation
        /// id lives as long as the process.
        /// </summary>
        public void OnSuspend()
        {
        }

        /// <summary>
        /// Nothing to restore; a settings file changed meanwhile shows in
        /// ConfigurationManager.HasPendingUpdate.
        /// </summary>
        public void OnResume()
        {
        }

        /// <summary>
        /// Reads the configuration again after a service refused the app's id.
        /// </summary>
        public IAsyncAction OnBadIdAsync()
        {
            return Task.Run(() => ConfigurationManager.Instance.Reload()).AsAsyncAction();
        }

        /// <summary>
        /// The package version ("1.2.3.4"), or the app assembly's version outside a package.
        /// </summary>
        public string GetAppVersionString()
        {
            return this.appVersion.Value;
        }

        internal static void RaisePlatformUIEvent(string eventName, PlatformUIEvent value)
        {
            PlatformUIEventHandler[] registered;
            lock (handlers)
            {
                List<PlatformUIEventHandler> list;
                if (!handlers.TryGetValue(eventName, out list))
                {
                    List<PlatformUIEvent> missed;
                    if (!unhandled.TryGetValue(eventName, out missed))
                    {
                        missed = new List<PlatformUIEvent>();
                        unhandled[eventName] = missed;
                    }

                    missed.Add(value);
                    return;
                }

                registered = list.ToArray();
            }

            foreach (PlatformUIEventHandler handler in registered)
            {
                Deliver(handler, eventName, value);
            }
        }

        private static void Deliver(PlatformUIEventHandler handler, string eventName, PlatformUIEvent value)
        {
            CoreDispatcher dispatcher = uiDispatcher;
            if (dispatcher != null && !dispatcher.HasThreadAccess)
            {
                var ignored = dispatcher.RunAsync(CoreDispatcherPriority.Normal, () => Invoke(handler, eventName, value));
            }
            else
            {
                Invoke(handler, eventName, value);
            }
        }

        private static void Invoke(PlatformUIEventHandler handler, string eventName, PlatformUIEvent value)
        {
            // One failing handler does not keep the others from their event.
            try
            {
                handler(eventName, value);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(string.Format("Platform: handler of {0} failed: {1}", eventName, ex));
            }
        }

        private static string ReadAppVersion()
        {
            try
            {
                PackageVersion version = Package.Current.Id.Version;
                return string.Format("{0}.{1}.{2}.{3}", version.Major, version.Minor, version.Build, version.Revision);
            }
            catch (Exception)
            {
                // Not running from a package.
                Assembly app = Assembly.GetEntryAssembly() ?? typeof(Process).Assembly;
                return app.GetName().Version.ToString();
            }
        }

        private void Initialize()
        {
            // The first use of the manager reads the settings file.
            var configuration = ConfigurationManager.Instance;
            ServicesAccessor.IsConfigurationInitialized = true;
        }
    }
}
