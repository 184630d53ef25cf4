// Stand-in for the analytics events of the maker's shared logging library
// (Microsoft.Bing.Platform.Logging). It is not that library: it uploads nothing and writes each
// event as one line to System.Diagnostics.Trace.
namespace Microsoft.Bing.Platform.Logging
{
    using System.Diagnostics;

    /// <summary>
    /// A named analytics event with a level and a detail text.
    /// </summary>
    public class Event
    {
        private Event(string level, string name, string data)
        {
            this.Level = level;
            this.Name = name;
            this.Data = data;
        }

        public string Level { get; private set; }

        public string Name { get; private set; }

        public string Data { get; private set; }

        public static Event CreateInfoEvent(string name, string data)
        {
            return new Event("Info", name, data);
        }

        public static Event CreateVerboseEvent(string name, string data)
        {
            return new Event("Verbose", name, data);
        }
    }

    /// <summary>
    /// Writes analytics events to the trace.
    /// </summary>
    public class Analytics
    {
        private static readonly Analytics instance = new Analytics();

        private Analytics()
        {
        }

        public static Analytics Instance
        {
            get { return instance; }
        }

        public void logEvent(Event analyticsEvent)
        {
            if (analyticsEvent != null)
            {
                Trace.WriteLine(string.Format("Analytics {0}: {1} ({2})", analyticsEvent.Level, analyticsEvent.Name, analyticsEvent.Data));
            }
        }
    }
}
