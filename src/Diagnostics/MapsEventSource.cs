using System;
using System.Diagnostics.Tracing;

namespace Map.Diagnostics
{
    /// <summary>
    /// The provider name and GUID identify this source to ETW listeners and collection profiles;
    /// changing either stops existing sessions from receiving these events.
    /// </summary>
    [EventSource(Name = "Microsoft-AppEx-Maps", Guid = "249F3B8F-0311-4613-9C68-EEE757E1FD8A")]
    public class MapsEventSource : EventSource
    {
        public MapsEventSource()
        {
        }

        /// <summary>
        /// Ids 1, 4, 5 and 6 are declared but no method here writes them.
        /// </summary>
        public class EventId
        {
            public const int Critical = 1;
            public const int Error = 2;
            public const int Exception = 3;
            public const int Warning = 4;
            public const int Informational = 5;
            public const int Verbose = 6;

            /// <summary>
            /// Each value must equal the WriteEvent id used by its method and be unique within the
            /// source; ids are not in declaration order, so check the whole list before adding one.
            /// </summary>
            public const int BingRequestStart = 10;
            public const int BingRequestStop = 11;

            public const int ProcessActivationStart = 15;
            public const int ProcessActivationStop = 16;

            public const int PerformSearchStart = 17;
            public const int PerformSearchStop = 18;

            public const int PerformDirectionsStart = 19;
            public const int PerformDirectionsStop = 20;

            public const int ClearCompleted = 21;

            public const int DirectionsDisambiguationCompleted = 22;

            /// <summary>
            /// 40 and 41 sit after the 3x block, so the next free id is not simply one past the
            /// previous line.
            /// </summary>
            public const int DirectionsDisambiguationSelected = 40;

            public const int DirectionsDisambiguationListChanged = 41;

            public const int VenueMapLoadStart = 34;
            public const int VenueMapLoadEnd = 35;

            public const int ChromeAnimationCompleted = 23;
            public const int MapAnimationStart = 24;
            public const int MapAnimationEnd = 25;

            public const int GeopolCheckBegin = 26;
            public const int GeopolCheckEnd = 27;
            public const int LocationManagerInit = 28;
            public const int LocationUpdated = 29;
            public const int PlatformInitBegin = 30;
            public const int PlatformInitEnd = 31;
            public const int MapReady = 32;

            public const int MapTileDownloadComplete = 33;
        }

        /// <summary>
        /// Task values group events in trace viewers; they only appear on events whose Event
        /// attribute names them.
        /// </summary>
        public class Tasks
        {
            public const EventTask General = (EventTask)1;
            public const EventTask NetworkIo = (EventTask)2;
            public const EventTask ProcessLifetimeManagement = (EventTask)3;
            public const EventTask MapSpecific = (EventTask)4;
            public const EventTask Animation = (EventTask)5;
            public const EventTask AsyncStartup = (EventTask)6;

            public const EventTask MapControl = (EventTask)7;
        }

        /// <summary>
        /// Keywords are bit flags so listeners can enable them in combination; a new keyword needs
        /// the next unused power of two, here 8.
        /// </summary>
        public class Keywords
        {
            public const EventKeywords Messaging = (EventKeywords)1L;
            public const EventKeywords Performance = (EventKeywords)2L;
            public const EventKeywords Action = (EventKeywords)4L;
        }
        /// <summary>
        /// Lazy gives one shared instance created on first use and thread-safe by default, so only
        /// one EventSource is registered with this name and GUID.
        /// </summary>
        private static readonly Lazy<MapsEventSource> instance = new Lazy<MapsEventSource>(() => new MapsEventSource());

        /// <summary>
        /// Static logging instance
        /// </summary>
        public static MapsEventSource Log
        {
            get
            {
                return instance.Value;
            }
        }

        /// <summary>
        /// Exception specific tracelogging (using event keyword Messaging)
        /// </summary>        
        [Event(EventId.Exception, Message = "Exception: {0}", Level = EventLevel.Error, Keywords = Keywords.Messaging, Task = Tasks.General)]
        public void TraceException(string exception)
        {
            // Null or empty text is dropped silently, so no event with an empty payload is
            // recorded.
            if (!string.IsNullOrEmpty(exception))
            {
                WriteEvent(EventId.Exception, exception);
            }
        }

        /// <summary>
        /// Generic error tracelogging (using event keyword Messaging)
        /// </summary>        
        [Event(EventId.Error, Message = "Error: {0}", Level = EventLevel.LogAlways, Keywords = Keywords.Messaging, Task = Tasks.General)]
        public void TraceError(string message)
        {
            // Same rule as TraceException: nothing is written for null or empty text.
            if (!string.IsNullOrEmpty(message))
            {
                WriteEvent(EventId.Error, message);
            }
        }

        /// <summary>
        /// Clear Completed tracelogging (using event keyword Action)
        /// </summary>        
        [Event(EventId.ClearCompleted, Level = EventLevel.LogAlways, Keywords = Keywords.Action, Task = Tasks.MapSpecific)]
        public void TraceClearCompleted()
        {
            // With no payload, the event id alone tells listeners what happened.
            WriteEvent(EventId.ClearCompleted);
        }

        /// <summary>
        /// Directions Disambiguation Completed tracelogging (using event keyword Action)
        /// </summary>        
        [Event(EventId.DirectionsDisambiguationCompleted, Level = EventLevel.LogAlways, Keywords = Keywords.Action, Task = Tasks.MapSpecific)]
        public void TraceDirectionsDisambiguationCompleted()
        {
            WriteEvent(EventId.DirectionsDisambiguationCompleted);
        }

        /// <summary>
        /// Directions Disambiguation Result chosen tracelogging (using event keyword Action)
        /// </summary>        
        [Event(EventId.DirectionsDisambiguationSelected, Level = EventLevel.LogAlways, Keywords = Keywords.Action, Task = Tasks.MapSpecific)]
        public void TraceDirectionsDisambiguationSelected()
        {
            WriteEvent(EventId.DirectionsDisambiguationSelected);
        }

        /// <summary>
        /// Directions Disambiguation Result list tracelogging (using event keyword Action)
        /// </summary>        
        [Event(EventId.DirectionsDisambiguationListChanged, Level = EventLevel.LogAlways, Keywords = Keywords.Action, Task = Tasks.MapSpecific)]
        public void TraceDirectionsDisambiguationListChanged()
        {
            WriteEvent(EventId.DirectionsDisambiguationListChanged);
        }

        /// <summary>
        /// Venue Map Load start
        /// </summary>        
        [Event(EventId.VenueMapLoadStart, Level = EventLevel.LogAlways, Keywords = Keywords.Action, Task = Tasks.MapSpecific)]
        public void TraceVenueMapLoadStart()
        {
            WriteEvent(EventId.VenueMapLoadStart);
        }

        /// <summary>
        /// Venue Map Load end
        /// </summary>        
        [Event(EventId.VenueMapLoadEnd, Level = EventLevel.LogAlways, Keywords = Keywords.Action, Task = Tasks.MapSpecific)]
        public void TraceVenueMapLoadEnd()
        {
            WriteEvent(EventId.VenueMapLoadEnd);
        }
        /// <summary>
        /// Chrome Animation Completed tracelogging (using event keyword Action & Animation task)
        /// </summary>        
        [Event(EventId.ChromeAnimationCompleted, Level = EventLevel.LogAlways, Keywords = Keywords.Action, Task = Tasks.Animation)]
        public void TraceChromeAnimationCompleted()
        {
            WriteEvent(EventId.ChromeAnimationCompleted);
        }


        #region Non static methods for performance events.
 
        /// <summary>
        /// Process Activation start tracelogging
        /// </summary>
        [Event(EventId.ProcessActivationStart)]
        public void TraceProcessActivationStart()
        {
            // Methods in this region declare their event id explicitly and use default level,
            // keywords and task; the id passed here must match the id in the Event attribute.
            WriteEvent(EventId.ProcessActivationStart);
        }

        /// <summary>
        /// Process Activation Stop tracelogging
        /// </summary>
        [Event(EventId.ProcessActivationStop)]
        public void TraceProcessActivationStop()
        {
            WriteEvent(EventId.ProcessActivationStop);
        }

        /// <summary>
        /// Bing service request start tracelogging
        /// </summary>
        [Event(EventId.BingRequestStart)]
        public void TraceBingRequestStart()
        {
            // Start and stop events are meant to be paired by listeners to time a request; each
            // Start call should have a matching Stop.
            WriteEvent(EventId.BingRequestStart);
        }

        /// <summary>
        /// Bing service request stop tracelogging
        /// </summary>
        [Event(EventId.BingRequestStop)]
        public void TraceBingRequestStop()
        {
            WriteEvent(EventId.BingRequestStop);
        }

        /// <summary>
        /// Perform search start tracelogging
        /// </summary>
        [Event(EventId.PerformSearchStart)]
        public void TracePerformSearchStart()
        {
            // Same pairing rule as the request events, for searches.
            WriteEvent(EventId.PerformSearchStart);
        }

        /// <summary>
        /// Perform search stop tracelogging
        /// </summary>
        [Event(EventId.PerformSearchStop)]
        public void TracePerformSearchStop()
        {
            WriteEvent(EventId.PerformSearchStop);
        }

        /// <summary>
        /// Perform directions start tracelogging
        /// </summary>
        [Event(EventId.PerformDirectionsStart)]
        public void TracePerformDirectionsStart()
        {
            // Same pairing rule, for directions.
            WriteEvent(EventId.PerformDirectionsStart);
        }

        /// <summary>
        /// Perform directions stop tracelogging
        /// </summary>
        [Event(EventId.PerformDirectionsStop)]
        public void TracePerformDirectionsStop()
        {
            WriteEvent(EventId.PerformDirectionsStop);
        }
        /// <summary>
        /// Geopol check start tracelogging
        /// </summary>
        [Event(EventId.GeopolCheckBegin)]
        public void TraceGeopolCheckBegin()
        {
            WriteEvent(EventId.GeopolCheckBegin);
        }

        /// <summary>
        /// Geopol check end tracelogging
        /// </summary>
        [Event(EventId.GeopolCheckEnd)]
        public void TraceGeopolCheckEnd()
        {
            WriteEvent(EventId.GeopolCheckEnd);
        }

        /// <summary>
        /// Location manager init start tracelogging (using event keyword Action & AsyncStartup task)
        /// </summary>
        [Event(EventId.LocationManagerInit, Level = EventLevel.LogAlways, Keywords = Keywords.Action, Task = Tasks.AsyncStartup)]
        public void TraceLocationManagerInit()
        {
            // Its declared id must stay 28 to match the constant.
            WriteEvent(EventId.LocationManagerInit);
        }

        /// <summary>
        /// Location manager location updated tracelogging (using event keyword Action & AsyncStartup task)
        /// </summary>
        [Event(EventId.LocationUpdated, Level = EventLevel.LogAlways, Keywords = Keywords.Action, Task = Tasks.AsyncStartup)]
        public void TraceLocationLocationUpdated()
        {
            // Written on each location update, so this can fire repeatedly after startup.
            WriteEvent(EventId.LocationUpdated);
        }

        /// <summary>
        /// Platform init start tracelogging
        /// </summary>
        [Event(EventId.PlatformInitBegin)]
        public void TracePlatformInitBegin()
        {
            WriteEvent(EventId.PlatformInitBegin);
        }

        /// <summary>
        /// Platform init end tracelogging
        /// </summary>
        [Event(EventId.PlatformInitEnd)]
        public void TracePlatformInitEnd()
        {
            WriteEvent(EventId.PlatformInitEnd);
        }


        /// <summary>
        /// Map tile download complete tracelogging (using event keyword Action & MapControl task)
        /// </summary>
        [Event(EventId.MapTileDownloadComplete, Level = EventLevel.LogAlways, Keywords = Keywords.Action, Task = Tasks.MapControl)]
        public void TraceMapTileDownloadComplete()
        {
            // Written once per completed tile, so volume scales with the number of tiles
            // downloaded.
            WriteEvent(EventId.MapTileDownloadComplete);
        }

        #endregion
    }
}
