/*
 * Turns keyboard shortcuts, zoom buttons, map view events and location updates into changes on the
 * shared page model, and mostly moves the map through model.Activations.SetMapView. Key down moves
 * the map with Ctrl+arrow. Key up runs every other shortcut and closes the zoom, pan and search
 * instrumentation spans when the key was not a map key. map_ViewChanged copies the control's
 * target view back into model.HighFrequencyModel, which other handlers read as the current center,
 * zoom and bounds. It also stops location tracking after a user pan and applies a pending protocol
 * bounding box once. Test switches, error display and request cancellation work on the same model.
 */
using Bing.Maps;
using DataTypes;
using DataTypes.Directions;
using DataTypes.Favorites;
using Map.Common;
using Map.Controls;
using Map.Diagnostics;
using Map.Utils;
using System;
using System.ComponentModel;
using System.Linq;
using System.Text.RegularExpressions;
using Utils;
using Windows.Graphics.Printing;
using Windows.System;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Automation;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Navigation;

namespace Map
{
    public sealed partial class MainPage : LayoutAwarePage, IGeoBlockCallback
    {
        private void GlobalKeyUpHandler(object sender, KeyRoutedEventArgs e)
        {
            // Runs before any of the cntlKeyPressed, shiftKeyPressed or altKeyPressed flags is
            // tested below.
            ReadModifierKeys();
            // On the favorites page the handler leaves e.Handled false, so no shortcut here runs
            // and the key goes on to that page.
            if (NavFrame.CurrentSourcePageType == typeof(FavoritesPage)) { return; }

            // Set for keys that zoom or move the map. When it stays false, the instrumentation
            // spans are ended at the bottom of the handler.
            bool isMapKey = false;
            switch (e.Key)
            {
                // Releasing Control or Shift by itself reaches e.Handled = true with isMapKey
                // false, so it ends the instrumentation spans.
                case VirtualKey.Control:
                case VirtualKey.Shift:
                    break;
                default:
                    // Ctrl+Shift+plus zooms in like Ctrl+plus. Any other Ctrl+Shift key does
                    // nothing, but it is still marked handled.
                    if (cntlKeyPressed && shiftKeyPressed)
                    {
                        if (e.Key == (VirtualKey)187) // plus key
                        {
                            // Zoom is capped at 20, so 19.6 gives 20.6 and then 20.
                            double newzoom = model.HighFrequencyModel.MapZoomLevel + 1;
                            if (newzoom > 20) { newzoom = 20; }
                            isMapKey = true;
                            InstrumentationHelperFunctions.Instrument_ZoomInAfterSearch_Occurrence();
                            model.Activations.SetMapView(model.HighFrequencyModel.MapCenter, newzoom, -1);
                        }
                    }
                    else if (cntlKeyPressed && !shiftKeyPressed && !altKeyPressed)
                    {
                        switch (e.Key)
                        {
                            case VirtualKey.Left:
                            case VirtualKey.Right:
                            case VirtualKey.Up:
                            case VirtualKey.Down:
                                {
                                    // With Ctrl held, the arrow keys move the map on key down
                                    // (DoMapMoveFromKey). On key up they only flag a map key, so
                                    // the pan spans are not ended.
                                    isMapKey = true;
                                }
                                break;
                            case VirtualKey.NumberPad1:
                            case VirtualKey.Number1:
                                {
                                    model.MapViewState = MapType.Road;
                                }
                                break;
                            case VirtualKey.NumberPad2:
                            case VirtualKey.Number2:
                                {
                                    // Keys 2, 3 and 4 each set MapType.Aerial, and only when
                                    // Helper.IsMapStyleEnabled is true. Key 1 always sets Road.
                                    if (Helper.IsMapStyleEnabled.Value) { model.MapViewState = MapType.Aerial; }

                                }
                                break;
                            case VirtualKey.NumberPad3:
                            case VirtualKey.Number3:
                                {
                                    if (Helper.IsMapStyleEnabled.Value) { model.MapViewState = MapType.Aerial; }
                                }
                                break;
                            case VirtualKey.NumberPad4:
                            case VirtualKey.Number4:
                                {
                                    if (Helper.IsMapStyleEnabled.Value) { model.MapViewState = MapType.Aerial; }
                                }
                                break;
                            case VirtualKey.B:
                                {
                                    model.VerticalListHidden = !model.VerticalListHidden;
                                }
                                break;
                            case VirtualKey.D:
                                {
                                    if (Helper.IsDirectionEnabled.Value)
                                    {
                                        DismissBlades();
                                        Directions_Click(null, null);
                                    }
                                }
                                break;
                            case VirtualKey.E:
                                {
                                    // Edit only applies to a place that is already a favorite and
                                    // has a favorites command.
                                    FavoriteablePlace place = model.SelectedPlace as FavoriteablePlace;
                                    if (place != null && place.FavoritesCommand != null && place.IsFavorite == true)
                                    {
                                        FavoritesHelper.ExecuteEditCommand(null, place);
                                    }
                                }
                                break;
                            case VirtualKey.F:
                                {
                                    DismissBlades();
                                    SearchButton_Click(SearchButton, null);
                                }
                                break;
                            case VirtualKey.I:
                                {
                                    // Details toggle only for landmark, point-of-interest and
                                    // business places. Any other kind, or no selection, leaves
                                    // ShowDetails as it is.
                                    if (model.SelectedPlace != null && (model.SelectedPlace.Kind == PlaceType.MajorLandmark || model.SelectedPlace.Kind == PlaceType.PointOfInterest || model.SelectedPlace.Kind == PlaceType.Business))
                                    {
                                        model.ShowDetails = !model.ShowDetails;
                                    }
                                }
                                break;
                            case VirtualKey.J:
                                {
                                    FavoriteablePlace place = model.SelectedPlace as FavoriteablePlace;
                                    if (place != null && place.FavoritesCommand != null)
                                    {
                                        // A SummaryData place takes the route-favorite command.
                                        // Any other favoriteable place takes the plain favorites
                                        // command.
                                        if (place is SummaryData)
                                        {
                                            FavoritesHelper.ExecuteRouteFavoritesCommand(null, place);
                                        }
                                        else
                                        {
                                            FavoritesHelper.ExecuteFavoritesCommand(null, place);
                                        }
                                    }
                                }
                                break;
                            case VirtualKey.L:
                                {
                                    model.TrackingLocation = !model.TrackingLocation;
                                }
                                break;
                            case VirtualKey.M:
                                {
                                    ClearButton_Click(null, null);
                                }
                                break;
                            case VirtualKey.O:
                                {
                                    // O moves forward through the results and U moves back, both
                                    // by way of ScrollThroughResults.
                                    ScrollThroughResults(true);
                                }
                                break;
                            case VirtualKey.P:
                                {
                                    PrintManager.ShowPrintUIAsync();
                                }
                                break;
                            case VirtualKey.Q:
                                {
                                    DismissBlades();
                                    SearchButton_Click(SearchButton, null);
                                }
                                break;
                            case VirtualKey.R:
                                {
                                    // Rotation by keyboard only happens while RotPanel is visible.
                                    if (RotPanel.Visibility == Windows.UI.Xaml.Visibility.Visible)
                                    {
                                        RotationPanel.RotateNext(false);
                                    }
                                }
                                break;
                            case VirtualKey.S:
                                {
                                    // Pinning is skipped when the page is already pinned, so
                                    // repeated Ctrl+S does nothing.
                                    if (model.IsPinnedToStart == false) PinToStartButton_Click(PinToStartCmdButton, null);
                                }
                                break;
                            case VirtualKey.T:
                                {
                                    if (Helper.IsTrafficEnabled.Value) { model.TrafficShowing = !model.TrafficShowing; }
                                }
                                break;
                            case VirtualKey.U:
                                {
                                    ScrollThroughResults(false);
                                }
                                break;
                            case VirtualKey.Add:
                            case (VirtualKey)187: // plus key
                                {
                                    double newzoom = model.HighFrequencyModel.MapZoomLevel + 1;
                                    if (newzoom > 20) { newzoom = 20; }
                                    isMapKey = true;
                                    InstrumentationHelperFunctions.Instrument_ZoomInAfterSearch_Occurrence();
                                    model.Activations.SetMapView(model.HighFrequencyModel.MapCenter, newzoom, -1);
                                }
                                break;
                            case VirtualKey.Subtract:
                            case (VirtualKey)189: // minus key
                                {
                                    // Zoom is floored at 1, so 1.4 gives 0.4 and then 1.
                                    double newzoom = model.HighFrequencyModel.MapZoomLevel - 1;
                                    if (newzoom < 1) { newzoom = 1; }
                                    isMapKey = true;
                                    InstrumentationHelperFunctions.Instrument_ZoomOutAfterSearch_Occurrence();
                                    model.Activations.SetMapView(model.HighFrequencyModel.MapCenter, newzoom, -1);
                                }
                                break;
                            case (VirtualKey)219: // open bracket key
                                {
                                    isMapKey = true;
                                    // Brackets jump to a fixed zoom of 15 or 9 instead of
                                    // stepping. The instrumentation counts the jump as zoom in
                                    // when the current level is below the target, and as zoom out
                                    // otherwise, which includes equal.
                                    if (model.HighFrequencyModel.MapZoomLevel < 15)
                                    {
                                        InstrumentationHelperFunctions.Instrument_ZoomInAfterSearch_Occurrence();
                                    }
                                    else
                                    {
                                        InstrumentationHelperFunctions.Instrument_ZoomOutAfterSearch_Occurrence();
                                    }
                                    model.Activations.SetMapView(model.HighFrequencyModel.MapCenter, 15, -1);
                                }
                                break;
                            case (VirtualKey)221: // close bracket key
                                {
                                    isMapKey = true;
                                    if (model.HighFrequencyModel.MapZoomLevel < 9)
                                    {
                                        InstrumentationHelperFunctions.Instrument_ZoomInAfterSearch_Occurrence();
                                    }
                                    else
                                    {
                                        InstrumentationHelperFunctions.Instrument_ZoomOutAfterSearch_Occurrence();
                                    }
                                    model.Activations.SetMapView(model.HighFrequencyModel.MapCenter, 9, -1);
                                }
                                break;
                            case VirtualKey.Number0:
                                {
                                    // Adds a custom pin at the map center, then asks the map to
                                    // lay out again so the pin gets placed.
                                    AddCustomPinAtCenter();
                                    Map.InvalidateArrange();
                                }
                                break;
                        }
                    }
                    else if (e.Key == VirtualKey.Escape)
                    {
                        DismissBlades();
                    }
                    else
                    {
                        // Unmodified keys other than Escape return with e.Handled still false, so
                        // typing goes on to other handlers.
                        return;
                    }
                    break;
            }

            // Every path that reaches here marks the key handled, including Control and Shift
            // releases and Ctrl combinations that matched no case.
            e.Handled = true;
            if (!isMapKey)
            {
                InstrumentationHelperFunctions.Instrument_PanAfterSearch_End();
                InstrumentationHelperFunctions.Instrument_ZoomInAfterSearch_End();
                InstrumentationHelperFunctions.Instrument_ZoomOutAfterSearch_End();
            }
        }

        /// <summary>
        /// True for F1 through F24, which sit next to each other in VirtualKey so the range test
        /// covers all of them, and for any key in keysToIgnoreForTypeToSearch.
        /// </summary>
        private static bool ignoreKeyForTypeToSearch(VirtualKey key)
        {
            if ((key >= VirtualKey.F1 && key <= VirtualKey.F24) || keysToIgnoreForTypeToSearch.Contains(key)) { return true; }
            return false;
        }

        /// <summary>
        /// Values are the heading in degrees. PanMapInBirdsEyeMode uses the heading to turn a
        /// screen direction into a compass direction.
        /// </summary>
        enum RotationDirection { NORTH = 0, WEST = 90, SOUTH = 180, EAST = 270 };
        enum PanDirection { PAN_LEFT, PAN_RIGHT, PAN_UP, PAN_DOWN };
        /// <summary>
        /// Moves the center by half the visible width or height, keeping the zoom. The move happens
        /// only if the new edge coordinate stays inside ±180 longitude and ±85 latitude. For
        /// example, a center at longitude 10 with a bounds width of 4 gives west 8 and east 12, so
        /// panning right under NORTH sets the center longitude to 12. Under the WEST heading a left
        /// pan moves north. Each heading turns the four screen directions a quarter turn further.
        /// </summary>
        private void PanMapInBirdsEyeMode(RotationDirection rotationAngle, PanDirection panDir)
        {
            Action<Location, double, int> SetMapView = model.Activations.SetMapView.Invoke;
            Location center = model.HighFrequencyModel.MapCenter;
            LocationRect bounds = model.HighFrequencyModel.MapBounds;

            // Nothing happens when the bounds already reach past the world limits or a text field
            // has focus. Focus moves to the map only after these checks pass.
            if ((bounds.West < -180) || (bounds.South < -85) || (bounds.East > 180) || (bounds.North > 85) || (!AllTextFieldsUnfocused())) { return; }
            map.Focus(FocusState.Keyboard);

            // The edges come from center ± half the bounds size and not from bounds.West and the
            // others. The values are the candidate new centers, not the current edges.
            double west = center.Longitude - (bounds.Width / 2);
            double east = center.Longitude + (bounds.Width / 2);
            double south = center.Latitude - (bounds.Height / 2);
            double north = center.Latitude + (bounds.Height / 2);

            switch (panDir)
            {
                case PanDirection.PAN_LEFT:
                    switch (rotationAngle)
                    {
                        case RotationDirection.NORTH:
                            if (west > -180)
                                SetMapView(new Location(center.Latitude, west), model.HighFrequencyModel.MapZoomLevel, -1);
                            break;
                        case RotationDirection.WEST:
                            if (north < 85)
                                SetMapView(new Location(north, center.Longitude), model.HighFrequencyModel.MapZoomLevel, -1);
                            break;
                        case RotationDirection.SOUTH:
                            if (east < 180)
                                SetMapView(new Location(center.Latitude, east), model.HighFrequencyModel.MapZoomLevel, -1);
                            break;
                        case RotationDirection.EAST:
                            if (south > -85)
                                SetMapView(new Location(south, center.Longitude), model.HighFrequencyModel.MapZoomLevel, -1);
                            break;
                    }
                    break;
                case PanDirection.PAN_RIGHT:
                    switch (rotationAngle)
                    {
                        case RotationDirection.NORTH:
                            if (east < 180)
                                SetMapView(new Location(center.Latitude, east), model.HighFrequencyModel.MapZoomLevel, -1);
                            break;
                        case RotationDirection.WEST:
                            if (south > -85)
                                SetMapView(new Location(south, center.Longitude), model.HighFrequencyModel.MapZoomLevel, -1);
                            break;
                        case RotationDirection.SOUTH:
                            if (west > -180)
                                SetMapView(new Location(center.Latitude, west), model.HighFrequencyModel.MapZoomLevel, -1);
                            break;
                        case RotationDirection.EAST:
                            if (north < 85)
                                SetMapView(new Location(north, center.Longitude), model.HighFrequencyModel.MapZoomLevel, -1);
                            break;
                    }
                    break;
                case PanDirection.PAN_UP:
                    switch (rotationAngle)
                    {
                        case RotationDirection.NORTH:
                            if (north < 85)
                                SetMapView(new Location(north, center.Longitude), model.HighFrequencyModel.MapZoomLevel, -1);
                            break;
                        case RotationDirection.WEST:
                            if (east < 180)
                                SetMapView(new Location(center.Latitude, east), model.HighFrequencyModel.MapZoomLevel, -1);
                            break;
                        case RotationDirection.SOUTH:
                            if (south > -85)
                                SetMapView(new Location(south, center.Longitude), model.HighFrequencyModel.MapZoomLevel, -1);
                            break;
                        case RotationDirection.EAST:
                            if (west > -180)
                                SetMapView(new Location(center.Latitude, west), model.HighFrequencyModel.MapZoomLevel, -1);
                            break;
                    }
                    break;
                case PanDirection.PAN_DOWN:
                    switch (rotationAngle)
                    {
                        case RotationDirection.NORTH:
                            if (south > -85)
                                SetMapView(new Location(south, center.Longitude), model.HighFrequencyModel.MapZoomLevel, -1);
                            break;
                        case RotationDirection.WEST:
                            if (west > -180)
                                SetMapView(new Location(center.Latitude, west), model.HighFrequencyModel.MapZoomLevel, -1);
                            break;
                        case RotationDirection.SOUTH:
                            if (north < 85)
                                SetMapView(new Location(north, center.Longitude), model.HighFrequencyModel.MapZoomLevel, -1);
                            break;
                        case RotationDirection.EAST:
                            if (east < 180)
                                SetMapView(new Location(center.Latitude, east), model.HighFrequencyModel.MapZoomLevel, -1);
                            break;
                    }
                    break;
            }
        }

        private void GlobalKeyDownHandler(object sender, KeyRoutedEventArgs e)
        {
            // Runs before the Ctrl, Shift and Alt flags are tested below.
            ReadModifierKeys();
            switch (e.Key)
            {
                case VirtualKey.Control:
                    {
                        e.Handled = true;
                    }
                    break;
                case VirtualKey.Shift:
                    {
                        e.Handled = true;
                    }
                    break;
                // Alt is not marked handled, unlike Control and Shift.
                case VirtualKey.Menu: // alt key
                    break;
            }

            // Map movement runs on key down so that holding Ctrl+arrow keeps moving the map. Key
            // up only marks these keys as map keys.
            if (cntlKeyPressed && !shiftKeyPressed && !altKeyPressed)
            {
                var k = e.Key;
                switch (k)
                {
                    case VirtualKey.Left:
                    case VirtualKey.Right:
                    case VirtualKey.Up:
                    case VirtualKey.Down:
                        {
                            DoMapMoveFromKey(k);
                        }
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// False for area-like kinds: City, Country, State, ZipCode and
        /// Administrative_Division_Locality. ScrollThroughResults uses it to step past such
        /// results.
        /// </summary>
        private static bool isValidDirectionSelection(PlaceType placeType)
        {
            return placeType != PlaceType.City &&
                    placeType != PlaceType.Country &&
                    placeType != PlaceType.State &&
                    placeType != PlaceType.ZipCode &&
                    placeType != PlaceType.Administrative_Division_Locality;
        }

        /// <summary>
        /// Scrolls left or right through the list of results
        /// </summary>
        /// <param name="right">True if we should move rightward in the list</param>
        private void ScrollThroughResults(bool right)
        {
            // With no results, or an empty list, the selection is left unchanged.
            if (model.CurrentResults != null && model.CurrentResults.Count > 0)
            {
                Place newSelection = model.SelectedPlace;
                // Each pass moves one step. The loop stops at the first result whose kind passes
                // isValidDirectionSelection. If three steps are not enough, the third result is
                // selected anyway.
                for (int i = 0; i < 3; i++) // Try three times, to avoid loops over city/state zipcode/state results 
                {
                    if (newSelection == null)
                    {
                        // With nothing selected, forward starts at the first result and backward
                        // at the last.
                        int index = (right ? 0 : model.CurrentResults.Count - 1);
                        newSelection = model.CurrentResults.ElementAt(index);
                    }
                    else
                    {
                        // If the current selection is not in CurrentResults, IndexOf returns -1.
                        // newSelection then stays the same for all three passes and gets assigned
                        // back unchanged.
                        int newIndex = model.CurrentResults.ToList().IndexOf(newSelection);
                        if (newIndex >= 0)
                        {
                            // Wraps at both ends. With 5 results at index 0, going back gives (0 +
                            // 4) % 5 = 4, and at index 4 going forward gives 5 % 5 = 0. Adding
                            // Count - 1 avoids the negative index that subtracting 1 would give.
                            int index = right ?
                                (newIndex + 1) % model.CurrentResults.Count :
                                (newIndex + (model.CurrentResults.Count - 1)) % model.CurrentResults.Count;
                            newSelection = model.CurrentResults.ElementAt(index);
                        }
                    }
                    if (newSelection != null && isValidDirectionSelection(newSelection.Kind))
                    {
                        break;
                    }
                }
                model.SelectedPlace = newSelection;
            }
        }

        private void locationManager_LocationChanged(Location newLocation, double accuracyInMeters, string label, AccuracyType accuracyKind)
        {
            // The tracking flag is read when the event arrives. Updates that come while tracking
            // is off are dropped and never queued.
            if (model.TrackingLocation)
            {
                Windows.UI.Core.DispatchedHandler trackLoc = () => LocationChangedUIThread(newLocation, accuracyInMeters, label, accuracyKind);
                global::Utils.Dispatcher.DispatchOnUIThread(trackLoc, false);
            }            
        }


        private void LocationChangedUIThread(Location newLocation, double accuracyInMeters, string label, AccuracyType accuracyKind)
        {    
            // adjustZoom is false, so a tracking update recenters at the current zoom and never
            // forces a minimum zoom.
            SetTrackPoint(newLocation, accuracyInMeters, false);
        }

        private void map_ViewChanged(object sender, Bing.Maps.ViewChangedEventArgs e)
        {
            // The control's target zoom is capped at 20, the same top limit the keyboard and
            // button zoom use.
            double newZoomLevel = Math.Min(Map.TargetZoomLevel, 20);

            // Check to see if this is a zoom in or a zoom out
            short oldZoom = Convert.ToInt16(model.HighFrequencyModel.MapZoomLevel);
            short newZoom = Convert.ToInt16(newZoomLevel);
            if (oldZoom < newZoom)
            {
                InstrumentationHelperFunctions.Instrument_ZoomInAfterSearch_Occurrence();
            }
            else if (oldZoom > newZoom)
            {
                InstrumentationHelperFunctions.Instrument_ZoomOutAfterSearch_Occurrence();
            }

            // Any change of center is counted as a pan, even one that came from a zoom or a
            // programmatic SetMapView.
            if (!Helper.AreLocationsEqual(model.HighFrequencyModel.MapCenter, Map.TargetCenter))
            {
                InstrumentationHelperFunctions.Instrument_PanAfterSearch_Occurrence();
            }

            // The high-frequency model is written here from the control's target values. Other
            // handlers in this page read these as the current view.
            model.HighFrequencyModel.MapBounds = Map.TargetBounds;
            model.HighFrequencyModel.MapZoomLevel = newZoomLevel;
            model.HighFrequencyModel.MapCenter = Map.TargetCenter;

            // When the counter is above zero, this event is treated as expected and only the
            // counter goes down. The tracking check runs only once the counter reaches zero.
            if (countOfExpectedSuperfulousMapViewChangedEvents == 0)
            {
                // If the user has started panning, cancel location tracking
                if (model.TrackingLocation && model.HighFrequencyModel.MostRecentlyTrackedLocation != null)
                {
                    // Works out where the view would sit for the last tracked fix. A center more
                    // than 0.000001 degrees away from it in latitude or longitude is taken as a
                    // user pan and turns tracking off.
                    BestView trackedLocationView = MapContainer.BestMapView(model.HighFrequencyModel.MostRecentlyTrackedLocation, model.HighFrequencyModel.MostRecentlyTrackedLocationZoomLevel, model.WindowRect.Width, model.WindowRect.Height);
                    if (Math.Abs(model.HighFrequencyModel.MapCenter.Latitude - trackedLocationView.Center.Latitude) > 0.000001 ||
                        Math.Abs(model.HighFrequencyModel.MapCenter.Longitude - trackedLocationView.Center.Longitude) > 0.000001)
                    {
                        model.TrackingLocation = false;
                    }
                }
            }
            else if (countOfExpectedSuperfulousMapViewChangedEvents > 0)
            {
                countOfExpectedSuperfulousMapViewChangedEvents--;
            }

            // A bounding box from protocol activation waits until the window has a non-zero size,
            // because the center and zoom depend on the window's width and height.
            if (App.IsProtocolActivated
                && boundingBoxFromProtocol != null
                && model.WindowRect.Width != 0 && model.WindowRect.Height != 0)
            {
                double latitude, longitude, lvl = 0;
                GeoMath.BoundingBoxToCenterPointZoomLevel(boundingBoxFromProtocol, model.WindowRect.Width, model.WindowRect.Height, out latitude, out longitude, out lvl);

                // When any computed value is NaN, no view is set, but the box is still cleared
                // below, so it is applied at most once.
                if (!(double.IsNaN(latitude) || double.IsNaN(longitude) || double.IsNaN(lvl)))
                {
                    // Dispatched and not called directly, so the new view is set after this
                    // handler returns. Its zoom is capped at 20.
                    Windows.UI.Core.DispatchedHandler saveMapView = () => model.Activations.SetMapView(new Location(latitude, longitude), Math.Min(lvl, 20), -1);
                    global::Utils.Dispatcher.DispatchOnUIThread(saveMapView, false);
                }

                boundingBoxFromProtocol = null;
            }

            // The zoom buttons are refreshed only when the zoom has moved more than 0.1 since the
            // last refresh. lastZoomLevel records the level they were last set for.
            if (Math.Abs(model.HighFrequencyModel.MapZoomLevel - lastZoomLevel) > 0.1)
            {
                lastZoomLevel = model.HighFrequencyModel.MapZoomLevel;
                SetZoomButtonState(model.HighFrequencyModel.MapZoomLevel);
            }

            ShowOrHideBirdsEye();

            // Any view change cancels a pin move that is in progress.
            if (model.IsPinMoving)
                model.CancelMovePinHandler();
        }



        private void map_ViewChangeStarted(object sender, Bing.Maps.ViewChangeStartedEventArgs e)
        {
            // Traffic incident refresh stops while the view is moving. map_ViewChangeEnded starts
            // the refresh again.
            MapContainer.StopTrafficIncidentsPeriodicUpdateTimer();
        }

        private async void map_ViewChangeEnded(object sender, Bing.Maps.ViewChangeEndedEventArgs e)
        {
            // The view change timer starts before the awaited traffic update, so it does not wait
            // for that update to finish.
            StartViewChangeTimer();
            await MapContainer.UpdateTrafficIncidents();
        }

        /// <summary>
        /// Recenters on a location fix through MapContainer.BestMapView. A null location does
        /// nothing.
        /// </summary>
        private void SetTrackPoint(Location location, double accuracyInMeters, bool adjustZoom)
        {
            if (location != null)
            {
                double zoom = model.HighFrequencyModel.MapZoomLevel;
                if (adjustZoom)
                {
                    // With adjustZoom, the zoom is raised to at least 13 for accuracy under 500 m
                    // and to at least 8 otherwise. Accuracy 50 at zoom 10 gives 13, accuracy 2000
                    // at zoom 5 gives 8, and zoom 15 stays 15.
                    int minZoomLevel = ((accuracyInMeters < 500) ? 13 : 8);
                    if (zoom < minZoomLevel) zoom = minZoomLevel;
                }

                // Setting the view and recording the tracked location and zoom happen together
                // under the lock on locationManager. map_ViewChanged later compares against this
                // recorded pair.
                lock (locationManager)
                {
                    BestView bestView = MapContainer.BestMapView(location, zoom, model.WindowRect.Width, model.WindowRect.Height);
                    // The last argument is 0 while the current time is within
                    // MAX_LOCATE_TIME_FOR_MAP_JUMP of locationAskTime, and -1 after that.
                    model.Activations.SetMapView(bestView.Center, bestView.Zoom, DateTime.Now < this.locationAskTime + Common.Constants.MAX_LOCATE_TIME_FOR_MAP_JUMP ? 0 : -1);
                    model.HighFrequencyModel.MostRecentlyTrackedLocation = location;
                    model.HighFrequencyModel.MostRecentlyTrackedLocationZoomLevel = zoom;
                }
            }
        }

        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
        }

        private void Popup_Tapped(object sender, TappedRoutedEventArgs e)
        {
            DismissContextMenuFlyouts();
        }


        private void OnErrorEventOccurance(ErrorEvent error)
        {
            // The error is shown on the UI thread. Error types other than Passive, Direction and
            // Custom are ignored.
            global::Utils.Dispatcher.DispatchOnUIThread(() =>
            {
                switch (error.Type)
                {
                    case ErrorTypes.Passive:
                        ShowPassiveError(error);
                        break;
                    case ErrorTypes.Direction:
                        // Opens the Directions blade first, then shows the message in the
                        // directions input panel.
                        ShowBlade(Blades.Directions);
                        DirectionsInputPanel.ShowError(error.Message);
                        break;
                    case ErrorTypes.Custom:
                        ShowCustomError(error);
                        break;
                }
            });
        }

        private void ZoomOut_Clicked(object sender, RoutedEventArgs e)
        {
            // Clicks are ignored while zoomPanelVisible is false. Zoom steps by 1 and is floored
            // at 1, the same as the keyboard minus key.
            if (!zoomPanelVisible) return;
            double newZoomLevel = model.HighFrequencyModel.MapZoomLevel - 1.0;
            if (newZoomLevel < 1) { newZoomLevel = 1; }
            InstrumentationHelperFunctions.Instrument_ZoomOutAfterSearch_Occurrence();
            model.Activations.SetMapView(model.HighFrequencyModel.MapCenter, newZoomLevel, -1);
            DismissContextMenuFlyouts();
        }

        private void ZoomIn_Clicked(object sender, RoutedEventArgs e)
        {
            // Clicks are ignored while zoomPanelVisible is false. Zoom steps by 1 and is capped at
            // 20, the same as the keyboard plus key.
            if (!zoomPanelVisible) return;
            double newZoomLevel = model.HighFrequencyModel.MapZoomLevel + 1.0;
            if (newZoomLevel >= 20) { newZoomLevel = 20; }
            InstrumentationHelperFunctions.Instrument_ZoomInAfterSearch_Occurrence();
            model.Activations.SetMapView(model.HighFrequencyModel.MapCenter, newZoomLevel, -1);
            DismissContextMenuFlyouts();
        }

        /// <summary>
        /// Reads the named groups "switch" and "arguments" from the given match. A group that did
        /// not match gives an empty string, and an unknown switch does nothing.
        /// TracePerformSearchStop is logged after every switch.
        /// </summary>
        internal void TestQuerySubmitted(Match controlSwitchMatch)
        {
            string @switch = controlSwitchMatch.Groups["switch"].Value;
            string arguments = controlSwitchMatch.Groups["arguments"].Value;

            switch (@switch)
            {
                case "framerate":
                    {
                        Application.Current.DebugSettings.EnableFrameRateCounter = true;
                    }
                    break;
                case "setmapview":
                    {
                        // Expects exactly three non-empty comma-separated numbers, latitude,
                        // longitude and zoom, for example "47.6,-122.3,12". Any other count or a
                        // value that does not parse leaves the view unchanged. Parsing uses the
                        // current culture.
                        var args = arguments.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                        if (args.Length != 3)
                            break;

                        double latitude, longitude, zoom;
                        if (!double.TryParse(args[0], out latitude) || !double.TryParse(args[1], out longitude) || !double.TryParse(args[2], out zoom))
                            break;

                        // Passes 0 as the last argument, where the keyboard and button zoom pass
                        // -1.
                        model.Activations.SetMapView(new Location(latitude, longitude), zoom, 0);
                        break;
                    }
                case "trackmapview":
                    // The flag makes sure the handler is subscribed once. Later "trackmapview"
                    // switches do nothing, and the code shown never unsubscribes it.
                    if (!trackingMapViewInAccessibilityTree)
                    {
                        trackingMapViewInAccessibilityTree = true;
                        UpdateMapViewAccessibilityValues(model.HighFrequencyModel.MapCenter.Latitude, model.HighFrequencyModel.MapCenter.Longitude, model.HighFrequencyModel.MapZoomLevel);
                        model.HighFrequencyModel.PropertyChanged += HighFrequencyModel_PropertyChanged;
                    }
                    break;
                default:
                    break;
            }
            MapsEventSource.Log.TracePerformSearchStop();
        }

        /// <summary>
        /// Refreshes the accessibility name when the zoom or bounds change. A change of MapCenter
        /// alone does not trigger it, and it reads whatever center the model holds at the time of
        /// the notification.
        /// </summary>
        private void HighFrequencyModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case "MapZoomLevel":
                case "MapBounds":
                    UpdateMapViewAccessibilityValues(model.HighFrequencyModel.MapCenter.Latitude, model.HighFrequencyModel.MapCenter.Longitude, model.HighFrequencyModel.MapZoomLevel);
                    break;

                default:
                    break;
            }
        }

        private void UpdateMapViewAccessibilityValues(double centerLatitude, double centerLongitude, double zoom)
        {
            // Writes the view into the map's AutomationProperties.Name, where UI automation can
            // read it. The doubles are formatted with the current culture.
            Map.SetValue(AutomationProperties.NameProperty, string.Format("MapView:CenterLat={0},CenterLon={1},Zoom={2}", centerLatitude, centerLongitude, zoom));
        }

        /// <summary>
        /// Cancels the driving direction request that is outstanding
        /// </summary>
        private void PageModelDirectionsRequestCancel()
        {
            // The Activations directions cancel runs every time. The request object is cancelled
            // only when one exists.
            model.Activations.CancelDirections();
            if (model.MCDirectionsRequest != null)
            {
                model.MCDirectionsRequest.Cancel();
            }
        }
        /// <summary>
        /// Cancels the pending search request if there is one, then the directions request through
        /// PageModelDirectionsRequestCancel.
        /// </summary>
        public void CancelAllRequests()
        {
            if (model.MapSearchRequest != null)
            {
                model.MapSearchRequest.Cancel();
            }
            PageModelDirectionsRequestCancel();
        }
    }
}
