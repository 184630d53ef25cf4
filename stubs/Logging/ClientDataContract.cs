// Stand-in for the telemetry event types of the maker's shared logging library
// (Microsoft.Bing.Platform.Logging.ClientDataContract). It is not that library: plain event data
// that the stand-in Logger writes to System.Diagnostics.Trace.
namespace Microsoft.Bing.Platform.Logging.ClientDataContract
{
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Globalization;
    using Microsoft.Bing.Platform.Logging.ClientDataContract.Objects;

    public enum InputType
    {
        UnknownInput
    }

    public enum TracingType
    {
        Error
    }

    public enum LifeCycleAction
    {
        Activated,
        Suspend,
        Resume,
        Launch,
        AppUpdated
    }

    public enum LaunchSource
    {
        Tile,
        Protocol,
        Charm
    }

    public enum ScreenMode
    {
        Full,
        Partial
    }

    public enum ScreenOrientation
    {
        Landscape,
        Portrait
    }

    /// <summary>
    /// A click on a named element of a page.
    /// </summary>
    public class ClientClickEvent
    {
        public ClientClickEvent(string name)
        {
            this.Name = name;
            this.ExtensionData = new EventDataObject();
        }

        public string Name { get; private set; }

        public InputType UserInputType { get; set; }

        public string Page { get; set; }

        public string ApplicationMode { get; set; }

        public EventDataObject ExtensionData { get; private set; }
    }

    /// <summary>
    /// A failure with its message and call stack.
    /// </summary>
    public class TraceEvent
    {
        public TraceEvent(TracingType tracingType)
        {
            this.TracingType = tracingType;
            this.ExtensionData = new EventDataObject();
        }

        public TracingType TracingType { get; private set; }

        public string CallStack { get; set; }

        public string Message { get; set; }

        public string AppVersion { get; set; }

        public EventDataObject ExtensionData { get; private set; }
    }

    /// <summary>
    /// A step of the app's lifecycle: launch, activation, suspend, resume or update.
    /// </summary>
    public class AppLifeCycleEvent
    {
        public AppLifeCycleEvent(LifeCycleAction action)
        {
            this.Action = action;
        }

        public LifeCycleAction Action { get; private set; }

        public LaunchSource AppLaunchSource { get; set; }

        public string ApplicationMode { get; set; }

        public string Version { get; set; }

        public IDictionary<string, string> ProtocolParameters { get; set; }
    }

    /// <summary>
    /// Text shared from one app to another.
    /// </summary>
    public class ShareEvent
    {
        public ShareEvent(string sourceApp, string destinationApp)
        {
            this.SourceApp = sourceApp;
            this.DestinationApp = destinationApp;
        }

        public string SourceApp { get; private set; }

        public string DestinationApp { get; private set; }

        public ScreenMode DeviceScreenMode { get; set; }

        public ScreenOrientation DeviceScreenOrientation { get; set; }

        public string Text { get; set; }
    }

    /// <summary>
    /// Timing marks; each mark is written to the trace as it is made.
    /// </summary>
    public class PerfEvent
    {
        public void MarkPerfStart(string name, long ticks)
        {
            Trace.WriteLine(string.Format(CultureInfo.InvariantCulture, "PerfEvent: {0} at {1}", name, ticks));
        }

        public void MarkPerfEnd(string name, long ticks)
        {
            Trace.WriteLine(string.Format(CultureInfo.InvariantCulture, "PerfEvent: {0} ended at {1}", name, ticks));
        }
    }

    /// <summary>
    /// One item shown in a grid or list.
    /// </summary>
    public class LayoutData
    {
        public string KValue { get; set; }

        public string ItemId { get; set; }

        public string AppNameSpace { get; set; }

        public string Description { get; set; }

        public string Region { get; set; }
    }

    /// <summary>
    /// The items of a grid on a page.
    /// </summary>
    public class GridLayoutEvent
    {
        public GridLayoutEvent(int itemCount, int groupCount)
        {
            this.ItemCount = itemCount;
            this.GroupCount = groupCount;
        }

        public int ItemCount { get; private set; }

        public int GroupCount { get; private set; }

        public string PageName { get; set; }

        public List<LayoutData> Layouts { get; set; }
    }

    /// <summary>
    /// The items of a list on a page.
    /// </summary>
    public class ListLayoutEvent
    {
        public ListLayoutEvent(int itemCount)
        {
            this.ItemCount = itemCount;
        }

        public int ItemCount { get; private set; }

        public string PageName { get; set; }

        public List<LayoutData> Layouts { get; set; }
    }
}
