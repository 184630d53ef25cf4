// Stand-in for the UI events of the maker's shared platform library (Platform). It is not that
// library: plain event data raised by the stand-in's Process and ConfigurationManager.
namespace Platform
{
    using System;
    using System.Threading.Tasks;
    using Windows.System;

    /// <summary>
    /// Handles a platform UI event registered with Process.RegisterPlatformUIEventHandler.
    /// </summary>
    public delegate void PlatformUIEventHandler(string eventName, PlatformUIEvent value);

    /// <summary>
    /// Data of a platform UI event: a code and an object for the handler.
    /// </summary>
    public class PlatformUIEvent
    {
        public PlatformUIEvent(int code, object packet)
        {
            this.Code = code;
            this.Packet = packet;
        }

        public int Code { get; private set; }

        public object Packet { get; private set; }
    }

    /// <summary>
    /// Codes of the "show_version_update_UI" event.
    /// </summary>
    public enum VersionUpdateUIType
    {
        VersionManditoryUpgradeAvailable = 1
    }

    /// <summary>
    /// Packet of the "show_version_update_UI" event: opens the store page of the update.
    /// </summary>
    public class VersionUpdateUIAdapter
    {
        private readonly Uri storeUri;

        public VersionUpdateUIAdapter(Uri storeUri)
        {
            this.storeUri = storeUri;
        }

        public async Task OnUpgradeNow()
        {
            await Launcher.LaunchUriAsync(this.storeUri);
        }
    }
}
