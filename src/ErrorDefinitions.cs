/*
 * Turns failure conditions in directions, search, network, location and region handling into error
 * events raised through ErrorManager.AddErrorEvent. Each event carries an ErrorTypes category, a
 * message taken from ResourceManager.Instance and a boolean flag, which CreateError names
 * isRedMode. Several methods first check NetworkManager availability and, when offline, raise
 * NetworkNotFound in place of their own error. The directions not-found methods also read the app
 * model's origin, destination and mode into a trace event. Methods that receive button handlers
 * build two-button prompts, and CreateError is the shared helper that raises nothing for a null
 * message.
 */
using Map.Common;
using Map.Utils;
using System;
using System.Collections.Generic;
using System.Linq;
using Utils;

namespace Map
{
    public class ErrorDefinitions : IErrorDefinitions
    {
        public void DirectionsMissingOriginAndDestination()
        {
            ErrorManager.AddErrorEvent(ErrorTypes.Directions, ResourceManager.Instance.DirectionsMissingStartEndError, false);
        }

        public void DirectionsMissingOrigin()
        {
            ErrorManager.AddErrorEvent(ErrorTypes.Directions, ResourceManager.Instance.DirectionsMissingOriginError, false);
        }

        public void DirectionsMissingDestination()
        {
            ErrorManager.AddErrorEvent(ErrorTypes.Directions, ResourceManager.Instance.DirectionsMissingDestinationError, false);
        }

        public void DirectionsCanNotResolveInput()
        {
            ErrorManager.AddErrorEvent(ErrorTypes.Directions, ResourceManager.Instance.DirectionsCantResolveOrFindTheInput, true);
        }

        /// <summary>
        /// The message depends on the model's DirectionsMode. Auto and Transit each have their own
        /// text, and every other mode value falls through to the walking-route message.
        /// </summary>
        public void DirectionsCanNotGetDirectionsFromAToB()
        {
            var model = App.Current.Model;

            if (model.DirectionsMode == DataTypes.Directions.DirectionRouteMode.Auto)
            {
                ErrorManager.AddErrorEvent(ErrorTypes.Directions, ResourceManager.Instance.DirectionsCantGetFromAToB, true);
            }
            else if (model.DirectionsMode == DataTypes.Directions.DirectionRouteMode.Transit)
            {
                ErrorManager.AddErrorEvent(ErrorTypes.Directions, ResourceManager.Instance.TransitRouteNotFoun, true);
            }
            else
            {
                ErrorManager.AddErrorEvent(ErrorTypes.Directions, ResourceManager.Instance.WalkingRouteNotFound, true);
            }
        }

        /// <summary>
        /// When the network is up, this raises the error and logs a trace event tagged with its own
        /// src value. When offline, it raises only the network-not-found error and logs no trace.
        /// </summary>
        public void DirectionsOriginAndDestinationNotFound()
        {
            if (Platform.Networking.NetworkManager.Instance.IsNetworkAvailable)
            {
                ErrorManager.AddErrorEvent(ErrorTypes.Directions, ResourceManager.Instance.DirectionsOriginAndDestinationNotFound, true);

                var pb = new MapInstrumentationPropertyBag();
                var model = App.Current.Model;
                pb.AddString("src", "InvalidFromAndToFieldFailure");
                // From and To are added only when set, so a half-filled form produces a trace
                // without that key instead of dereferencing a null Origin or Destination.
                if (model.Origin != null)
                {
                    pb.AddString("From", model.Origin.Name);
                }
                if (model.Destination != null)
                {
                    pb.AddString("To", model.Destination.Name);
                }
                pb.AddString("Mode", Enum.GetName(typeof(DataTypes.Directions.DirectionMode), model.DirectionsMode));

                Instrumentation.LogTraceEvent("Not an exception", "Directions from and To field was invalid", pb);
            }
            else
            {
                NetworkNotFound();
            }
        }

        public void DirectionsRouteNotLongEnough()
        {
            ErrorManager.AddErrorEvent(ErrorTypes.Directions, ResourceManager.Instance.DirectionsRouteNotLongEnough, true);
        }

        /// <summary>
        /// Same flow as DirectionsOriginAndDestinationNotFound; only the message, the src tag and
        /// the trace text differ.
        /// </summary>
        public void DirectionsOriginNotFound()
        {
            if (Platform.Networking.NetworkManager.Instance.IsNetworkAvailable)
            {
                ErrorManager.AddErrorEvent(ErrorTypes.Directions, ResourceManager.Instance.DirectionsOriginNotFound, true);

                var pb = new MapInstrumentationPropertyBag();
                var model = App.Current.Model;
                pb.AddString("src", "InvalidFromFieldFailure");
                if (model.Origin != null)
                {
                    pb.AddString("From", model.Origin.Name);
                }
                if (model.Destination != null)
                {
                    pb.AddString("To", model.Destination.Name);
                }
                pb.AddString("Mode", Enum.GetName(typeof(DataTypes.Directions.DirectionMode), model.DirectionsMode));

                Instrumentation.LogTraceEvent("Not an exception", "Directions From field was invalid", pb);
            }
            else
            {
                NetworkNotFound();
            }
        }

        /// <summary>
        /// Same flow as DirectionsOriginNotFound, with To-field message, tag and trace text.
        /// </summary>
        public void DirectionsDestinationNotFound()
        {
            if (Platform.Networking.NetworkManager.Instance.IsNetworkAvailable)
            {
                ErrorManager.AddErrorEvent(ErrorTypes.Directions, ResourceManager.Instance.DirectionsDestinationNotFound, true);

                var pb = new MapInstrumentationPropertyBag();
                var model = App.Current.Model;
                pb.AddString("src", "InvalidToFieldFailure");
                if (model.Origin != null)
                {
                    pb.AddString("From", model.Origin.Name);
                }
                if (model.Destination != null)
                {
                    pb.AddString("To", model.Destination.Name);
                }
                pb.AddString("Mode", Enum.GetName(typeof(DataTypes.Directions.DirectionMode), model.DirectionsMode));

                Instrumentation.LogTraceEvent("Not an exception", "Directions To field was invalid", pb);
            }
            else
            {
                NetworkNotFound();
            }
        }

        /// <summary>
        /// Raised under ErrorTypes.Generic, not Directions, so it is categorised with the other
        /// connection errors.
        /// </summary>
        public void DirectionsCanNotConnect()
        {
            ErrorManager.AddErrorEvent(ErrorTypes.Generic, ResourceManager.Instance.DirectionsWeCantConnectError, true);
        }

        /// <summary>
        /// Checks connectivity first, so an offline search shows the network message instead of a
        /// generic search failure.
        /// </summary>
        public void SearchGenericError()
        {
            if (Platform.Networking.NetworkManager.Instance.IsNetworkAvailable)
            {
                ErrorManager.AddErrorEvent(ErrorTypes.Generic, Map.Common.ResourceManager.Instance.SearchGenericError, false);
            }
            else
            {
                NetworkNotFound();
            }
        }

        /// <summary>
        /// Besides raising the event, writes the same message as an error trace on MapsEventSource.
        /// </summary>
        public void SearchServerBusy()
        {
            ErrorManager.AddErrorEvent(ErrorTypes.Generic, Map.Common.ResourceManager.Instance.SearchServerBusyError, true);

            Diagnostics.MapsEventSource.Log.TraceError(ResourceManager.Instance.SearchServerBusyError);
        }

        public void ProtocolParserVersionTooHigh()
        {
            ErrorManager.AddErrorEvent(ErrorTypes.Generic, Map.Common.ResourceManager.Instance.ProtocolVersionTooHigh, true);
        }

        /// <summary>
        /// Shows the exception's own Message text rather than a resource string. Because Message is
        /// read directly, ex must not be null.
        /// </summary>
        public void GenericException(Exception ex)
        {
            ErrorManager.AddErrorEvent(ErrorTypes.Generic, ex.Message, true);
        }

        public void GenericNetworkError()
        {
            ErrorManager.AddErrorEvent(ErrorTypes.Generic, Map.Common.ResourceManager.Instance.NetworkConnectionGeneralError, true);
        }

        /// <summary>
        /// Goes through CreateError, so a null resource string raises nothing. Several methods here
        /// fall back to this one when the network is unavailable.
        /// </summary>
        public void NetworkNotFound()
        {
            CreateError(ErrorTypes.Generic, Map.Common.ResourceManager.Instance.NetworkConnectionNotFound, true);
        }

        public void InvalidUrlError()
        {
            CreateError(ErrorTypes.Generic, Map.Common.ResourceManager.Instance.InvalidUriMessage, true);
        }

        /// <summary>
        /// Uses the five-argument AddErrorEvent overload, passing an empty handler list and null as
        /// the last argument.
        /// </summary>
        public void SearchNoResults()
        {
            if (Platform.Networking.NetworkManager.Instance.IsNetworkAvailable)
            {
                var model = App.Current.Model;

                List<ErrorHandler> handlers = new List<ErrorHandler>();

                ErrorManager.AddErrorEvent(ErrorTypes.Generic, Map.Common.ResourceManager.Instance.SearchNoResultsError, true, handlers, null);
            }
            else
            {
                NetworkNotFound();
            }
        }

        /// <summary>
        /// Builds a two-button prompt with the yes handler first and the no handler second. If
        /// name.IsNullOrEmpty() holds, the fixed RegionAlertMessageOther text is used. Otherwise
        /// name fills the RegionAlertMessage format placeholder, so a name of "Canada" yields that
        /// template with "Canada" substituted.
        /// </summary>
        public void RegionError(ErrorHandler.ErrorButtonClickHandler yes, ErrorHandler.ErrorButtonClickHandler no, string name)
        {
            List<ErrorHandler> handlers = new List<ErrorHandler>();
            handlers.Add(new ErrorHandler(ResourceManager.Instance.RegionChangeYes, yes));
            handlers.Add(new ErrorHandler(ResourceManager.Instance.RegionChangeNo, no));

            string message = name.IsNullOrEmpty() ? ResourceManager.Instance.RegionAlertMessageOther : string.Format(ResourceManager.Instance.RegionAlertMessage, name);

            ErrorManager.AddErrorEvent(ErrorTypes.Region, message, false, handlers);
        }

        public void LocationError()
        {
            CreateError(ErrorTypes.Generic, Map.Common.ResourceManager.Instance.LocationErrorMessage, true);
        }

        public void LocationNotAvailable()
        {
            CreateError(ErrorTypes.Generic, Map.Common.ResourceManager.Instance.LocationNotAvailable, true);
        }

        public void LocationNotFound()
        {
            CreateError(ErrorTypes.Generic, Map.Common.ResourceManager.Instance.LocationNotFoundMessage, true);
        }

        public void ErrorBirdsEyeNoTraffic()
        {
            // Unlike the other CreateError callers, passes false for isRedMode.
            CreateError(ErrorTypes.Generic, ResourceManager.Instance.ErrorBirdsEyeNoTraffic, false);
        }

        /// <summary>
        /// Handler order is do-not-update first, then update. The reminder text is formatted with
        /// the app display name and raised under ErrorTypes.Region, the same category as
        /// RegionError.
        /// </summary>
        public void LocationUpdateAlert(ErrorHandler.ErrorButtonClickHandler noUpdate, ErrorHandler.ErrorButtonClickHandler update)
        {
            List<ErrorHandler> handlers = new List<ErrorHandler>();
            handlers.Add(new ErrorHandler(ResourceManager.Instance.MyLocationDoNotUpdate, noUpdate));
            handlers.Add(new ErrorHandler(ResourceManager.Instance.MyLocationUpdate, update));

            string message = string.Format(ResourceManager.Instance.MyLocationUpdateReminder, ResourceManager.Instance.AppDisplayName);
            ErrorManager.AddErrorEvent(ErrorTypes.Region, message, false, handlers);
        }

        /// <summary>
        /// Despite its name, messageID is used as the message text itself. A null messageID returns
        /// without raising any event.
        /// </summary>
        private void CreateError(ErrorTypes type, string messageID, bool isRedMode, ErrorHandler[] handlers = null)
        {
            if (messageID != null)
            {
                string msg = messageID;
                List<ErrorHandler> errorHandlers = null;
                // Copies the handlers array into a new list. When no handlers are given, the list
                // stays null rather than empty, so AddErrorEvent receives null.
                if (handlers != null)
                {
                    errorHandlers = new List<ErrorHandler>();
                    errorHandlers.AddRange(handlers);
                }
                ErrorManager.AddErrorEvent(type, msg, isRedMode, errorHandlers);
            }
        }
    }
}
