/*
 * Declares one call per user-facing error: missing or unresolved route ends, failed searches,
 * network faults and location problems. Only the region and location-update calls take
 * ErrorHandler click handlers, one for each answer the user can pick.
 */
namespace Utils
{
    /// <summary>
    /// The user-facing errors the app raises (implemented by Map.ErrorDefinitions).
    /// </summary>
    public interface IErrorDefinitions
    {
        void DirectionsMissingOriginAndDestination();

        void DirectionsMissingOrigin();

        void DirectionsMissingDestination();

        void DirectionsCanNotResolveInput();

        void DirectionsCanNotGetDirectionsFromAToB();

        void DirectionsOriginAndDestinationNotFound();

        void DirectionsRouteNotLongEnough();

        void DirectionsOriginNotFound();

        void DirectionsDestinationNotFound();

        void DirectionsCanNotConnect();

        void SearchGenericError();

        void GenericNetworkError();

        void NetworkNotFound();

        void InvalidUrlError();

        void SearchNoResults();

        void RegionError(ErrorHandler.ErrorButtonClickHandler yes, ErrorHandler.ErrorButtonClickHandler no, string name);

        void LocationError();

        void LocationNotAvailable();

        void LocationNotFound();

        /// <summary>
        /// The decline handler comes first here, while RegionError takes its accept handler first,
        /// so check the argument order at each call.
        /// </summary>
        void LocationUpdateAlert(ErrorHandler.ErrorButtonClickHandler noUpdate, ErrorHandler.ErrorButtonClickHandler update);
    }
}
