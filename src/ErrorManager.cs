/*
 * Shows errors to registered listeners and records telemetry for some of them. ErrorButton passes
 * its click, together with its ErrorEvent, to its Handler's OnErrorClickEvent. ErrorManager keeps
 * one static instance whose multicast delegate gathers the listeners. AddErrorEvent builds an
 * ErrorEvent, calls each listener, and then compares the message text with localized resource
 * strings to choose what to log. For NoRoute errors it also stops the directions performance
 * trace. Only listeners registered through AddErrorListener before an event is raised receive that
 * event.
 */
using System;
using System.Collections.Generic;
using Utils;
using System.Linq;
using Map.Utils;
using Windows.Data.Json;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml;
using Bing.Maps;
using Windows.UI.Popups;
using Windows.ApplicationModel.Resources.Core;
using Windows.System.UserProfile;
using Map.Diagnostics;
using Windows.Web.Http;
using DataTypes;
using Windows.Foundation;
using Map.Common;
using ResourceManager = Map.Common.ResourceManager;

namespace Map
{
    public class ErrorButton : Controls.AutomationButton
    {
        public ErrorButton()
        {
            // Subscribed in the constructor so every button sends its click on without any further
            // setup.
            this.Click += this.ErrorButton_Click;
        }

        public ErrorEvent Error { get; set; }
        private void ErrorButton_Click(object sender, RoutedEventArgs e)
        {
            // With no Handler assigned, a click does nothing.
            if (Handler != null)
            {
                Handler.OnErrorClickEvent(this, Error);
            }
        }

        public ErrorHandler Handler { get; set; } // For a click on message
    }

    public class ErrorManager
    {
        /// <summary>
        /// Created once when the type initializes; all static methods share this instance's
        /// listener delegate.
        /// </summary>
        private static ErrorManager manager = new ErrorManager();

        public delegate void ErrorEventListener(ErrorEvent error);
        private ErrorEventListener OnErrorEvent { get; set; }
        /// <summary>
        /// Adds an error event that will be broadcast to all registered listeners.
        /// Call this (somewhere) to generate an error event.
        /// </summary>
        public static void AddErrorEvent(ErrorTypes type, string message, bool isRedMode, List<ErrorHandler> handlers = null,
            Windows.UI.Xaml.Controls.Image icon = null)
        {
            // With no listeners registered, no ErrorEvent is built, but the instrumentation below
            // still runs.
            if (manager.OnErrorEvent != null)
            {
                manager.OnErrorEvent(new ErrorEvent(type,
                    message,
                    isRedMode,
                    icon,
                    handlers));
            }

            // Instrument selected error messages
            if (message == ResourceManager.Instance.SearchNoResultsError ||
                message == ResourceManager.Instance.SearchNoBusinessResults ||
                message == ResourceManager.Instance.SearchNoResultsInCurrentViewError)
            {
                // Branches are chosen by exact equality with the localized resource strings, so a
                // message worded differently logs nothing.
                var pb = new MapInstrumentationPropertyBag();

                pb.AddString("src", "NoSearchResults");
                var Model = App.Current.Model;
                pb.AddString("SearchTerm", Model.CurrentQuery);
                pb.AddString("UserRegion", Helper.GetISORegion());
                // Only the first preferred user language is recorded.
                var language = GlobalizationPreferences.Languages.First();
                pb.AddString("Language", language);

                // Location and bounding box fields are added only when they are available, so a
                // bag may hold just the search fields.
                var currentLocation = Helper.GetCurrentLocation();
                if (currentLocation != null)
                {
                    pb.AddDouble("Latitude", currentLocation.Latitude);
                    pb.AddDouble("Longitude", currentLocation.Longitude);
                }

                BoundBox box = Helper.GetCurrentBoundBox();
                if (box != null)
                {
                    pb.AddDouble("BoundingBoxNorth", box.North);
                    pb.AddDouble("BoundingBoxSouth", box.South);
                    pb.AddDouble("BoundingBoxEast", box.East);
                    pb.AddDouble("BoundingBoxWest", box.West);
                }

                Instrumentation.LogTraceEvent("Not an exception", message, pb);

            }
            else if (message == ResourceManager.Instance.LocationNotAvailable)
            {
                var pb = new MapInstrumentationPropertyBag();

                pb.AddString("src", "FailFindCurrentLocation");
                // Records the enum member name, for example "NoRoute", rather than its numeric
                // value.
                pb.AddString("ErrorCode", Enum.GetName(typeof(ErrorTypes), type));

                Instrumentation.LogTraceEvent("Not an exception", message, pb);

            }
            else if (message == ResourceManager.Instance.LocationErrorMessage)
            {
                var pb = new MapInstrumentationPropertyBag();

                var currentLocation = Helper.GetCurrentLocation();

                if (currentLocation != null)
                {
                    pb.AddDouble("Latitude", currentLocation.Latitude);
                    pb.AddDouble("Longitude", currentLocation.Longitude);
                }
                // Unlike the other branches, this is logged as a client click event from
                // "Settings", with no "src" field and no message text.
                Instrumentation.LogClientClickEvent("PerTurnedOffSettings", "Settings", pb);

            }
            else if (message == ResourceManager.Instance.NetworkConnectionNotFound)
            {
                var pb = new MapInstrumentationPropertyBag();

                pb.AddString("src", "NoNetworkAvail");

                Instrumentation.LogTraceEvent("Not an exception", message, pb);

            }

            // A directions error (NoRoute is one of its names) also ends the directions
            // performance trace, whatever its message.
            switch (type)
            {
                // Runs whichever message branch above matched, or when none did.
                case ErrorTypes.NoRoute:
                    MapsEventSource.Log.TracePerformDirectionsStop();
                    break;

            }
        }

        /// <summary>
        /// Registers a listener that receives every error event.
        /// </summary>
        public static void AddErrorListener(ErrorEventListener listener)
        {
            // A null listener is ignored.
            if (listener == null)
            {
                return;
            }
            // Listeners can only be added, never removed, and a listener added twice is called
            // twice for each event.
            manager.OnErrorEvent += listener;
        }
    }
}
