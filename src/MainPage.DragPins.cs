using System;
using System.Linq;
using Windows.Foundation;
using Windows.Foundation.Collections;
using Windows.Storage;
using Windows.UI.Core;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Input;
using Windows.Devices.Geolocation;
using System.Collections.Generic;
using Windows.UI.ApplicationSettings;
using Bing.Maps;
using Utils;
using Location = Bing.Maps.Location;
using DataTypes;
using DataTypes.Directions;
using Requests;
using Platform.Utilities;
using Platform.Networking;
using Map.Controls;
using Map.Utils;
using Map.MapControl;
using Map.Common;
using DictionarySettings = System.Collections.Generic.IDictionary<string, object>;

namespace Map
{
	public sealed partial class MainPage : Map.Controls.LayoutAwarePage, Map.Utils.IGeoBlockCallback
	{

		/// <summary>
		/// Pin is dragged from the Pin menu
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void DragPinFromMenu(object sender, PointerRoutedEventArgs e)
		{
			// The custom-pin limit applies only to ordinary pins; the MePoi marker may always be
			// dragged, even when CustomLocationCollection already holds MaxCustomPins entries.
			if (!(sender is MePoi) && (model.CustomLocationCollection.Count >= model.MaxCustomPins))
			{
				return;
			}
			//Code to stop the dragging when right clicking. Applies to both mouse and pen.
			var properties = e.GetCurrentPoint( this ).Properties;
			// A right press on mouse or pen returns before any state changes, so no icon,
			// visibility or subscription is touched.
			if (properties.IsRightButtonPressed == true)
			{
				return;
			}

			if (sender is MePoi)
			{
				// The drag icon must be set before Reset so the dragged image matches the source,
				// either the own-location marker or a custom pin.
				DragPin.SetDragPinIconToMePoi();
			}
			else
			{
				DragPin.SetDragPinIconToCustomPin();
			}

			var senderUiElement = sender as UIElement;

			if (sender is MePoi)
			{
				// Only the MePoi source is hidden while it is dragged; a menu custom pin stays
				// visible because a new pin is created from it.
				senderUiElement.Visibility = Windows.UI.Xaml.Visibility.Collapsed;
			}

			// The app bar is closed so the drag can reach the map under it.
			this.IsAppBarVisible = false;

			// unsubscribe before subscribe to handle situations when DragPinFromMenu method has been called more than once before dropping
			DragPin.OnTapEvent -= DragPin_OnTapEvent;
			DragPin.OnTapEvent += DragPin_OnTapEvent;

			// int.MaxValue is passed as the first Reset argument here and in the move paths, while
			// a pin dragged off the map passes 0 unless a previous pin was still recorded in
			// originalPin.
			DragPin.Reset(int.MaxValue, true, null, true, this.Map, senderUiElement, e, true);
		}

		/// <summary>
		/// Cause the pin to move and put it into edit mode if it was moving an existing pin
		/// </summary>
		private void MovePin(object sender, MapControl.CustomLocation location)
		{
			// moveSender is kept so MovePoiPopupTarget_PointerPressed can start a menu drag from
			// the same source if no existing pin was recorded.
			moveSender = sender;
			var senderUiElement = sender as UIElement;

			// IsPinMoving stays true until a drag completes, is cancelled, or a tap ends it
			// through CancelMovePinHandler.
			model.IsPinMoving = true;

			// move the POI
			if (sender is MePoi)
			{
				// The handler is detached first here and again in MovePoiPopupTarget_PointerPressed,
				// so a MePoi move holds one subscription on MyLocationDragPin.
				MyLocationDragPin.DragPinPopupPointerPressed -= MovePoiPopupTarget_PointerPressed;
				MyLocationDragPin.DragPinPopupPointerPressed += MovePoiPopupTarget_PointerPressed;
				MyLocationDragPin.Reset(int.MaxValue, true, location, true, this.Map, senderUiElement, null, true);
			}
			else
			{
				DragPin.SetDragPinIconToCustomPin();
				DragPin.DragPinPopupPointerPressed += MovePoiPopupTarget_PointerPressed;
				DragPin.Reset(int.MaxValue, true, location, true, this.Map, senderUiElement, null, true);
			}
		}

		/// <summary>
		/// Finish the move when a new location is selected.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void MovePoiPopupTarget_PointerPressed(object sender, PointerRoutedEventArgs e)
		{
			// The handler is detached first so one press finishes a move only once, even though
			// the drag it starts may subscribe again.
			DragPin.DragPinPopupPointerPressed -= MovePoiPopupTarget_PointerPressed;
			MyLocationDragPin.DragPinPopupPointerPressed -= MovePoiPopupTarget_PointerPressed;
			// if they started at a ce pin, we need to create a new one
			if(originalPin != null)
				DragPinFromMap(originalPin, e);
			else
				DragPinFromMenu(moveSender, e);
		}

		/// <summary>
		/// The handler called when the drag pin is tapped via the touch or mouse.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void MyLocationDragPin_OnTapEvent(object sender, PointerRoutedEventArgs e)
		{
			if (model.IsPinMoving)
			{
				// A tap during a move ends the move through the model before the pin is hidden and
				// shown again.
				model.CancelMovePinHandler();
			}
			MyLocationDragPin.Hide();
			// Pointer capture is released so later presses go to the map and the pins, not to the
			// hidden drag pin.
			MyLocationDragPin.ReleasePointerCaptures();
			var userControl = sender as UserControl;
			if (userControl != null)
			{
				// The pressed control was collapsed when the drag began, so it is shown again
				// here.
				userControl.Visibility = Windows.UI.Xaml.Visibility.Visible;
			}
			// show the direction dropdown
			if (sender is MePoi)
			{
				((MePoi) sender).ToggleFlyoutOrDialogVisibility();
			}
			else if (sender is PinWithFlyout)
			{
				var pin = sender as PinWithFlyout;
				var loc = pin.DataContext as CustomLocation;
				if (loc != null)
				{
					// Tapping a pin selects its CustomLocation and does not move it; a pin whose
					// DataContext is not a CustomLocation is ignored.
					model.SelectedPlace = loc;
				}
			}
			else
			{
				MyLocationDragPin.Hide();
			}
		}

		/// <summary>
		/// The handler called when the drag pin is tapped via the touch or mouse.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void DragPin_OnTapEvent(object sender, PointerRoutedEventArgs e)
		{
			if (model.IsPinMoving)
			{
				model.CancelMovePinHandler();
			}
			DragPin.Hide();
			DragPin.ReleasePointerCaptures();
			var userControl = sender as UserControl;
			if (userControl != null)
			{
				userControl.Visibility = Windows.UI.Xaml.Visibility.Visible;
			}
			// show the direction dropdown
			if (sender is PinWithFlyout)
			{
				var pin = sender as PinWithFlyout;
				var loc = pin.DataContext as CustomLocation;
				if (loc != null)
				{
					model.SelectedPlace = loc;
				}
			}
			else
			{
				DragPin.Hide();
			}
		}

		/// <summary>
		/// Handle the callback when the pin has finished animating
		/// </summary>
		/// <param name="dropLocation">the new location for the pin</param>
		/// <param name="oldLocation">the old location of the pin</param>
		/// <param name="sender">the pin</param>
		/// <param name="canceled">a flag to denote if the drag was canceled</param>
		private void DragPinAnimationComplete(Location dropLocation, CustomLocation oldLocation, UIElement sender, bool canceled)
		{
			// A drop that arrives when no drag is in progress, or that has no location, is treated
			// as a cancel, so the hidden source pin is shown again.
			if (!DragPin.IsDragging || canceled || dropLocation == null)
			{
				DragPinCancel(sender);
			}
			else
			{
				// show the dragged element again unless it is a pin with flyout
				if (sender is PinWithFlyout == false)
				{
					// A PinWithFlyout stays hidden here because the drop creates a new
					// CustomLocation for it.
					sender.Visibility = Windows.UI.Xaml.Visibility.Visible;
				}
				// originalPin is cleared after every completed drop so the next press from the
				// popup starts a new menu drag, not a map drag.
				originalPin = null;

				// if its a valid place, update it
				if (dropLocation != null)
				{
					// the index of the old location is used to denote the new location to place it
					var index = model.CustomLocationCollection.IndexOf(oldLocation);
					// The old pin's index in the collection is passed as the new pin's slot; a new
					// pin has a null oldLocation, which gives an index of -1.
					CustomLocation cl = new CustomLocation(new GeoPoint
						{
							Latitude = dropLocation.Latitude,
							Longitude = dropLocation.Longitude
						}, model.CustomLocationCollection, index, PlaceType.CustomLocation);

					// The entity id is built from the dropped coordinates and is used to find a
					// matching favorite.
					var locationId = FavoritesHelper.GetLocationEntityId(cl.LatLong.Latitude, cl.LatLong.Longitude);

					MapInstrumentationPropertyBag bag = new MapInstrumentationPropertyBag();
					// A null oldLocation means a new pin from the menu; otherwise an existing pin
					// was moved and both ends are logged.
					if (oldLocation == null)
					{
						bag.AddDouble("AddingLatitude", cl.LatLong.Latitude);
						bag.AddDouble("AddingLongitude", cl.LatLong.Longitude);
						Instrumentation.LogClientClickEvent("AddCustomPushpin", "Map", bag);
					}
					else if (cl != null)
					{
						bag.AddDouble("StartingLatitude", oldLocation.LatLong.Latitude);
						bag.AddDouble("StartingLongitude", oldLocation.LatLong.Longitude);
						bag.AddString("StartingAddress", oldLocation.Name);
						bag.AddDouble("EndingLatitude", cl.LatLong.Latitude);
						bag.AddDouble("EndingLongitude", cl.LatLong.Longitude);
						bag.AddString("EndingAddress", cl.Name);
						Instrumentation.LogClientClickEvent("DragCustomPushpin", "Map", bag);;
					}

					if (!String.IsNullOrEmpty(locationId))
					{
						DispatchedHandler action = null;
						int favoritesIndex = FavoritesHelper.GetFavoriteItemIndex(locationId);
						// A negative index means no favorite matches the dropped location.
						cl.IsFavorite = favoritesIndex >= 0;
						if (favoritesIndex >= 0)
						{
							if (action == null)
							{
								action = delegate
								{
									FavoritesHelper.ReplaceFavoriteWithNewSearchResult(cl, favoritesIndex, true);
								};
							}
							// A matching favorite is replaced with the new pin on the UI thread,
							// so the favorites list follows the pin to its new place.
							global::Utils.Dispatcher.DispatchOnUIThread(action, false);
						}
					}

					// The commands capture cl, so they act on the pin just created, not on the one
					// it replaces.
					cl.FavoritesCommand = new CommandObject((param) => FavoritesHelper.ExecuteFavoritesCommand(param, cl));
					cl.EditCommand = new CommandObject(param => FavoritesHelper.ExecuteEditCommand(param, cl));
				}
			}

			if (model.IsPinMoving)
			{
				model.IsPinMoving = false;
			}
		}		

		/// <summary>
		/// Handle the callback when the my location pin has finished animating
		/// </summary>
		/// <param name="dropLocation">the new location for the pin</param>
		/// <param name="oldLocation">the old location for the pin</param>
		/// <param name="sender">the pin</param>
		/// <param name="canceled">a flag to denote if the drag was canceled</param>
		private void MyLocationDragPinAnimationComplete(Location dropLocation, CustomLocation oldLocation, UIElement sender, bool canceled)
		{
			if (!MyLocationDragPin.IsDragging || canceled || dropLocation == null)
			{
				DragPinCancel(sender);
			}
			else
			{
				if (oldLocation != null)
				{
					// The old CustomLocation is removed before the MePoi is updated, so the custom
					// pin list holds no copy of the old location.
					model.CustomLocationCollection.Remove(oldLocation);
				}
				originalPin = null;

				// if its a valid place, update it
				if (dropLocation != null && sender is MePoi)
				{
					MePoi mePoi = sender as MePoi;
					mePoi.UpdateLocationAfterMoving(new GeoPoint { Latitude = dropLocation.Latitude, Longitude = dropLocation.Longitude }, MyLocationDragPin.CurrentName, MyLocationDragPin.IsAddressApproximate);

					MapInstrumentationPropertyBag bag = new MapInstrumentationPropertyBag();
					// oldLocation may be null, so the starting point is logged only when it is set.
					if (oldLocation != null)
					{
						bag.AddDouble("StartingLatitude", oldLocation.LatLong.Latitude);
						bag.AddDouble("StartingLongitude", oldLocation.LatLong.Longitude);
					}
					if (model.Origin != null)
					{
						bag.AddString("StartingAddress", model.Origin.Address);
					}
					bag.AddDouble("EndingLatitude", dropLocation.Latitude);
					bag.AddDouble("EndingLongitude", dropLocation.Longitude);
					if (model.Destination != null)
					{
						bag.AddString("EndingAddress", model.Destination.Address);
					}
					Instrumentation.LogClientClickEvent("DragMePOI", "Map", bag);;
				}
			}

			if (model.IsPinMoving)
			{
				model.IsPinMoving = false;
			}
			// The own-location drag pin is hidden after every outcome, both drop and cancel.
			MyLocationDragPin.Hide();
		}

		/// <summary>
		/// Cancels the move of the pin
		/// </summary>
		private void MovePinCancel()
		{
			// Both drag pins are cancelled because it is not known here which one is moving.
			DragPin.CancelDrag(true);
			MyLocationDragPin.CancelDrag();
			model.IsPinMoving = false;
		}

		/// <summary>
		/// Cancels the drag
		/// </summary>
		/// <param name="sender">the object performing the drag </param>
		private void DragPinCancel(object sender)
		{
			if (sender is MePoi)
			{
				// An open MePoi dialog is closed, and both the marker and its accuracy circle are
				// shown again, because a drag hides them.
				if ((sender as MePoi).IsDialogVisible)
				{
					(sender as MePoi).HideDialog();
				}
				(sender as MePoi).Visibility = Windows.UI.Xaml.Visibility.Visible;
				(sender as MePoi).accuracyCircle.Visibility = Windows.UI.Xaml.Visibility.Visible;
			}
			else if (originalPin != null)
			{
				originalPin.Visibility = Windows.UI.Xaml.Visibility.Visible;
			}
			// originalPin is always cleared, so a cancelled drag is never taken for a pin drag the
			// next time.
			originalPin = null;
		}

		/// <summary>
		/// Handler for the pointer pressed event for the my location drag pin
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void MyLocationDragPinHandler(object sender, PointerRoutedEventArgs e)
		{
			// if this is not called or e.Handled is set to false, then the global touch disable grid will try and move the drag pin
			e.Handled = true;

			// Removing the handler before adding it keeps one subscription when this runs again
			// before a drop.
			MyLocationDragPin.OnTapEvent -= MyLocationDragPin_OnTapEvent;
			MyLocationDragPin.OnTapEvent += MyLocationDragPin_OnTapEvent;

			UserControl control = sender as UserControl;
			CustomLocation cl = null;
			originalPin = null;

			bool isMePoi = false;

			if (control is PinWithFlyout)
			{
				cl = control.DataContext as CustomLocation;
				var pin = control as PinWithFlyout;
				// A pin whose flyout is open is not dragged, so a press inside the flyout does not
				// move the pin.
				if (pin.IsFlyoutVisible == true)
				{
					return;
				}
				originalPin = pin;
			}
			else if (control is MePoi)
			{
				cl = (control as MePoi).CustomLocation;
				// A MePoi is dragged only when IsDragEnabled is set; the flag is cleared at once,
				// so each enable allows one drag, and without it the press toggles the flyout.
				isMePoi = (control as MePoi).IsDragEnabled;
				if (isMePoi)
				{
					(control as MePoi).SetAccuracyCircleVisibility(false);
					(control as MePoi).IsDragEnabled = false;
					model.IsPinMoving = true;
				}
				else
				{
					(control as MePoi).ToggleFlyoutVisibility();
					return;
				}
			}
			if (cl != null)
			{
				// control is cast with as, so a sender that is not a UserControl would fail here.
				control.Visibility = Windows.UI.Xaml.Visibility.Collapsed;
				cl.EnableCommands();
				// When no CustomLocation is found the control stays shown and no drag starts.
				MyLocationDragPin.Reset(int.MaxValue, true, cl, true, this.Map, sender as UIElement, e, isMePoi);
			}
		}

		/// <summary>
		/// Handle dragging a pin from existing location
		/// </summary>
		/// <param name="sender">the pin that is being dragged</param>
		/// <param name="e">pointer routed event struct</param>
		private void DragPinFromMap(object sender, PointerRoutedEventArgs e)
		{
			PointerPoint currentPoint = PointerPoint.GetCurrentPoint(e.Pointer.PointerId);
			// Only primary-pointer presses start a drag, so a second touch does not begin another
			// one.
			if (currentPoint.Properties.IsPrimary == false)
			{
				// If left mouse button or touch is not the source of this press, then return
				return;
			}

			//Code to stop the dragging when right clicking.
			var properties = e.GetCurrentPoint( this ).Properties;
			if (properties.IsRightButtonPressed == true)
			{
				return;
			}

			if (sender is MePoi)
			{
				// A MePoi uses the own-location drag pin and its own flow.
				MyLocationDragPinHandler(sender, e);
				return;
			}

			// if this is not called or e.Handled is set to false, then the global touch disable grid will try and move the drag pin
			e.Handled = true;

			// unsubscribe before subscribe to handle situations when DragPinFromMap method has been called more than once before dropping
			DragPin.OnTapEvent -= DragPin_OnTapEvent;
			DragPin.OnTapEvent += DragPin_OnTapEvent;

			UserControl control = sender as UserControl;
			CustomLocation cl = null;
			bool dragImmediately = false;
			int initialFrame = 0;

			// if thats a CE pin, remove the original
			if (originalPin != null)
			{
				// A pin still recorded from an earlier press marks this as a ce drag; the first
				// Reset argument is then int.MaxValue, as in the menu drag.
				dragImmediately = true;
				initialFrame = int.MaxValue;
			}
			originalPin = null;

			if (control is PinWithFlyout)
			{
				cl = control.DataContext as CustomLocation;
				var pin = control as PinWithFlyout;
				if (pin.IsFlyoutVisible == true)
				{
					return;
				}
				originalPin = pin;
			}
			else if (control is MePoi)
			{
				cl = (control as MePoi).CustomLocation;
			}

			if (cl != null)
			{
				cl.EnableCommands();
				DragPin.Reset(initialFrame, true, cl, dragImmediately, this.Map, sender as UIElement, e, true);
			}
		}

		/// <summary>
		/// Open a popup menu using the button press
		/// </summary>
		/// <param name="sender">The button whose tag names the popup</param>
		/// <param name="e">The routed event arguments</param>
		private void OpenPopupFromTag(object sender, RoutedEventArgs e)
		{
			Button source = sender as Button;
			// The button Tag must name a Popup in this page; a missing Tag or a name that finds
			// nothing throws.
			var popup = FindName(source.Tag.ToString()) as Popup;
			if (popup.IsOpen == false)
			{
				// Open menus are dismissed before a new MapStyleContextMenu is made, so only one
				// menu is open at a time.
				DismissContextMenuFlyouts();
				var control = new MapStyleContextMenu();
				control.PopupTappedEvent += Popup_Tapped;
				popup.Child = control;
				// The popup is laid out, opened and laid out again so the grid has real
				// ActualWidth and ActualHeight before it is placed.
				popup.UpdateLayout();
				popup.IsOpen = true;
				Grid contextMenu = control.GetGrid();
				popup.UpdateLayout();
				if (Helper.IsMapStyleEnabled.Value == true)
				{
					AutomationListBox list = control.GetMapStyleListBox();
					if (list != null && list.Items != null && list.Items.Count > 0)
					{
						ListBoxItem child = list.Items[0] as ListBoxItem;
						if (child != null)
						{
							child.Focus(FocusState.Programmatic);
						}
					}
				}
				else
				{
					control.GetShowTrafficButton().Focus(FocusState.Programmatic);
				}
				// The menu is centered over the button and set 7 px above it. For example, a 40 px
				// button and a 200 px menu give an X of 20 - 100 = -80 relative to the button.
				var pos = source.TransformToVisual(Window.Current.Content).TransformPoint(new Point(source.ActualWidth / 2 - contextMenu.ActualWidth / 2, -7 - contextMenu.ActualHeight));
				var windowRect = model.WindowRect;
				var availableRect = base.TransformToVisual(null).TransformBounds(new Rect(0, 0, windowRect.Width, windowRect.Height));

				// when the window is in snap view, the popup is too far to the right, fit it within the window, with 5px of padding
				if (pos.X + contextMenu.ActualWidth + 5 > availableRect.Right)
				{
					// The menu is kept 5 px inside the window on both sides. For example, with
					// Right = 500 and a menu width of 200, X is set to 295.
					pos.X = availableRect.Right - contextMenu.ActualWidth - 5;
				}
				else if (pos.X < 5)
				{
					pos.X = 5;
				}
				popup.HorizontalOffset = pos.X;
				// The popup is raised 5 px more, so it sits 12 px above the button in all.
				popup.VerticalOffset = pos.Y - 5;
			}
			else
			{
				// Dismiss all open context menu flyout 
				DismissContextMenuFlyouts();
			}
		}
		
		/// <summary>
		/// Show error in passive area with clear error button
		/// </summary>
		/// <param name="error"></param>
		private void ShowPassiveError(ErrorEvent error)
		{
			// A close handler is added to the error's own handler list, so showing the same error
			// twice adds two close buttons.
			if (error.Handlers == null)
			{
				error.Handlers = new List<ErrorHandler>();
			}
			error.Handlers.Add(CreateCloseHandler());
			PassiveErrorBar.IsOpen = true;
			PassiveErrorArea.Error = error;
		}

		/// <summary>
		/// Display the error in passive bar with custom buttons
		/// </summary>
		/// <param name="error"></param>
		private void ShowCustomError(ErrorEvent error)
		{
			// No close handler is added here; the error must bring its own buttons.
			PassiveErrorBar.IsOpen = true;
			PassiveErrorArea.Error = error;
		}

		/// <summary>
		/// Handler to close the passive area
		/// </summary>
		/// <param name="sender">the clear error button</param>
		/// <param name="error">the error</param>
		private static void ClosePassiveArea(object sender, ErrorEvent error)
		{
			// This handler is static and acts on globalPage, not on the page that raised the
			// error.
			MainPage.globalPage.PassiveErrorBar.IsOpen = false;
		}

		/// <summary>
		/// Create an error handler for the clear error button
		/// </summary>
		/// <returns></returns>
		private static ErrorHandler CreateCloseHandler()
		{
			return new ErrorHandler(ResourceManager.Instance.CloseButtonText, ClosePassiveArea);
		}

		/// <summary>
		/// Checks whether device is connected to the internet
		/// </summary>
		/// <returns></returns>
		private static bool IsConnectedToInternet()
		{
			return NetworkManager.Instance.IsNetworkAvailable;
		}

		#region Flyouts and blades


		/// <summary>
		/// Dismiss all context menu flyout 
		/// </summary>
		private void DismissContextMenuFlyouts()
		{
			// Dismiss all open context menu flyout 
			if (MapStylePopup != null)
			{
				MapStylePopup.IsOpen = false;
			}
		}


		/// <summary>
		/// Ensure that the blades close and focus is set correctly
		/// </summary>
		public void DismissBlades()
		{
			// Focus is moved to the page in NavFrame before the blades close, so focus does not
			// stay on a closed blade.
			Page previousPage = NavFrame.Content as Page;
			if (previousPage != null)
			{
				previousPage.Focus(FocusState.Programmatic);
			}
			if (AboutWindow != null)
			{
				AboutWindow.IsOpen = false;
			}
			if (FeedbackWindow != null)
			{
				FeedbackWindow.IsOpen = false;
			}

			if (DirectionsWindow != null)
			{
				DirectionsWindow.IsOpen = false;
			}

			if (FindWindow != null)
			{
				FindWindow.IsOpen = false;
			}

			if (NearbyFiltersWindow != null)
			{
				NearbyFiltersWindow.IsOpen = false;
			}

			if (OptionsWindow != null)
			{
				OptionsWindow.IsOpen = false;
			}

			if (FavoritesWindow != null)
			{
				FavoritesWindow.IsOpen = false;
			}
		}
		#endregion

		public bool CheckPositionStatus(PositionStatus positionStatus)
		{
			bool isValid = true;

			switch (positionStatus)
			{
				case PositionStatus.Disabled:
					// The startup denial is logged only before any permission state has been
					// stored, so it is logged at most once per install.
					if (!ApplicationData.Current.LocalSettings.Values.ContainsKey("LocationPermissionSet"))
					{
						MapInstrumentationPropertyBag bag = new MapInstrumentationPropertyBag();
						bag.AddString("src", "PerDeniedLocationStartup");
						bag.AddString("RegionCode", Helper.GetISORegion());
						Instrumentation.LogTraceEvent("Not an exception", "PerDeniedLocationStartup error", bag);
					}
					// If the location permission has recently been disabled, the app bar may be open. If it is, update the map error area to show a pertinent message.
					if (model.AppBarsOpen)
					{
						model.Errors.LocationError();
					}
					isValid = false;
					break;
					
				case PositionStatus.NotAvailable:
					// Location is not available on this device, so show the location not available error.
					model.Errors.LocationNotAvailable();
					isValid = false;
					break;

				// The track point is set on the UI thread with the current location and the
				// LocationManager accuracy.
				case PositionStatus.Ready:
					// Update the map to reflect the current location as provided by the location manager.
					DispatchedHandler action = () => SetTrackPoint(model.HighFrequencyModel.CurrentLocation, globalPage.LocationManager.Accuracy, true);
					global::Utils.Dispatcher.DispatchOnUIThread(action, false);
					break;

				case PositionStatus.NotInitialized:
					break;
			}

			// Remember that a location permission state has been received.
			if (positionStatus != PositionStatus.NotInitialized)
			{
				ApplicationData.Current.LocalSettings.Values["LocationPermissionSet"] = true;
			}

			return isValid;
		}

		void MapStylePopup_Closed(object sender, object e)
		{
			this.model.AppBarsOpen = false;
		}

		/// <summary>
		/// Compares current flow direction with the settings pane edge.
		/// </summary>
		/// <returns>true if the settings pane is on the right with right-to-left flow, or on the left with left-to-right flow; false otherwise.</returns>
		public bool IsFlowDirectionDiff()
		{
			// This is inefficient (it's called every time they open a flyout), but there isn't a good centralized event we can attach to.
			var isRight = SettingsPane.Edge == Windows.UI.ApplicationSettings.SettingsEdgeLocation.Right;
			return (isRight && this.FlowDirection == Windows.UI.Xaml.FlowDirection.RightToLeft) ||
				   (!isRight && this.FlowDirection == Windows.UI.Xaml.FlowDirection.LeftToRight);
		}

		/// <summary>
		/// Changes the state of zoom buttons based on zoom level
		/// </summary>
		/// <param name="zoom"></param>
		private void SetZoomButtonState(double zoom)
		{
			// Each button is disabled within 0.1 of its limit, the map minimum for zoom out and a
			// fixed 20 for zoom in. For example, at zoom 19.95 zoom in is disabled.
			ZoomOutButton.IsEnabled = (zoom - this.Map.MinZoomLevel > 0.1);
			ZoomInButton.IsEnabled = 20d - zoom > 0.1;
		}


		public void GeoBlockPassed(DataTypes.GeoBlock.GeoBlockDataResult result)
		{
			// Both callbacks clear blockCheck once a result arrives.
			PassGeopolCheck(result.Country);
			this.model.GeoBlockPassed = true;
			this.blockCheck = null;
		}

		public void GeoBlockFailed(DataTypes.GeoBlock.GeoBlockDataResult result)
		{
			ShowFailureMessage();
			this.model.GeoBlockPassed = false;
			this.blockCheck = null;
		}

		/// <summary>
		/// Loads settings that are roamed.
		/// </summary>
		private void LoadRoamingSettings()
		{
			try
			{
				// Roamed from online settings
				if (ApplicationData.Current.RoamingSettings.Values[App.PLM_TEMP_UNIT] != null)
				{
					// Stored unit names are parsed ignoring case. A missing value, or a value that
					// fails to parse, falls back to the region default: Celsius and kilometers for
					// metric regions.
					model.TemperatureUnitType = (TemperatureUnit)Enum.Parse(typeof(TemperatureUnit), ApplicationData.Current.RoamingSettings.Values[App.PLM_TEMP_UNIT].ToString(), true);
				}
				else
				{
					model.TemperatureUnitType = Helper.IsCurrentRegionMetric() ? TemperatureUnit.Celsius : TemperatureUnit.Fahrenheit;
				}
			}
			catch (Exception)
			{
				model.TemperatureUnitType = Helper.IsCurrentRegionMetric() ? TemperatureUnit.Celsius : TemperatureUnit.Fahrenheit;
			}

			try
			{
				// Roamed from online settings
				if (ApplicationData.Current.RoamingSettings.Values["DistanceUnitType"] != null)
				{
					model.DistanceUnitType = (DistanceUnit)Enum.Parse(typeof(DistanceUnit), ApplicationData.Current.RoamingSettings.Values["DistanceUnitType"].ToString(), true);
				}
				else
				{
					model.DistanceUnitType = Helper.IsCurrentRegionMetric() ? DistanceUnit.Km : DistanceUnit.Mi;
				}
			}
			catch (Exception)
			{
				model.DistanceUnitType = Helper.IsCurrentRegionMetric() ? DistanceUnit.Km : DistanceUnit.Mi;
			}

			try
			{
				// Roamed from online settings
				if (ApplicationData.Current.RoamingSettings.Values["AlwaysShowBirdsEye"] != null)
				{
					// A stored value that is not a bool throws on the cast and sets true, while a
					// missing value follows the market feature flag.
					model.AlwaysShowBirdsEye = (bool)ApplicationData.Current.RoamingSettings.Values["AlwaysShowBirdsEye"];
				}
				else
				{
					// Default to true if the angled view feature is enabled for the current market, false otherwise
					model.AlwaysShowBirdsEye = Globalization.IsFeatureEnabled("ShowAngledView");
				}
			}
			catch (Exception)
			{
				model.AlwaysShowBirdsEye = true;
			}

			try
			{
				// Roamed from user hint storage
				if (ApplicationData.Current.RoamingSettings.Values["EnableHistory"] != null)
				{
					model.EnableHistory = (bool)ApplicationData.Current.RoamingSettings.Values["EnableHistory"];
				}
				else
				{
					model.EnableHistory = true;
				}
			}
			catch (Exception)
			{
				model.EnableHistory = true;
			}
		}

		/// <summary>
		/// Loads settings that are local. Use this for things that you want this machine to use,
		/// but that don't have a direct relation to the current online state of the user account.
		/// </summary>
		private void LoadLocalSettings()
		{
			// Local settings have no try block, so a stored value that is not a bool throws from
			// here.
			if (ApplicationData.Current.LocalSettings.Values["AlwaysShowZoom"] != null)
			{
				model.AlwaysShowZoom = (bool)ApplicationData.Current.LocalSettings.Values["AlwaysShowZoom"];
			}
			else
			{
				model.AlwaysShowZoom = false;
			}

			// By default, automatically updating my location is enabled.
			if (ApplicationData.Current.LocalSettings.Values["AlwaysAutoUpdateMyLocation"] != null)
			{
				model.AlwaysAutoUpdateMyLocation = (bool)ApplicationData.Current.LocalSettings.Values["AlwaysAutoUpdateMyLocation"];
			}
			else
			{
				model.AlwaysAutoUpdateMyLocation = true;
			}
		}
		private void ShowOrHideBirdsEye()
		{
			// Nothing changes until the platform has loaded.
			if (!model.PlatformLoaded) return;

			if (model.MapViewState == MapType.Road ||
				model.MapViewState == MapType.Hybrid)
			{
				VisualStateManager.GoToState(this, "Road", model.IsAnimationsEnabled);
				RotPanel.Visibility = Windows.UI.Xaml.Visibility.Collapsed;
			}
			else
			{
				VisualStateManager.GoToState(this, "Aerial", model.IsAnimationsEnabled);

				if (model.AlwaysShowBirdsEye)
				{
					//show or hide BirdsEye
					if (model.IsFifthState)
					{
						// In the fifth state the map view is not changed; only the rotation panel
						// is shown at or above the Birdseye start zoom level.
						if (model.HighFrequencyModel.MapZoomLevel < Constants.START_ZOOM_LEVEL_FOR_BIRDSEYE)
						{
							RotPanel.Visibility = Windows.UI.Xaml.Visibility.Collapsed;
						}
						else
						{
							RotPanel.Visibility = Windows.UI.Xaml.Visibility.Visible;
							RotationPanel.SetFifthState();
						}
					}
					else if (model.MapViewState == MapType.Aerial && model.HighFrequencyModel.MapZoomLevel >= Constants.START_ZOOM_LEVEL_FOR_BIRDSEYE)
					{
						model.MapViewState = MapType.Birdseye;
						RotPanel.Visibility = Windows.UI.Xaml.Visibility.Visible;
						RotationPanel.SetRotationState(this.Map.Heading);
					}
					else if (model.MapViewState == MapType.Birdseye && model.HighFrequencyModel.MapZoomLevel < Constants.START_ZOOM_LEVEL_FOR_BIRDSEYE)
					{
						model.MapViewState = MapType.Aerial;
						RotPanel.Visibility = Windows.UI.Xaml.Visibility.Collapsed;
					}
					else if (model.MapViewState == MapType.Birdseye && model.HighFrequencyModel.MapZoomLevel >= Constants.START_ZOOM_LEVEL_FOR_BIRDSEYE)
					{
						// Needed for transition from Aerial to Birdseye
						RotPanel.Visibility = Windows.UI.Xaml.Visibility.Visible;
						RotationPanel.SetPointingAngle(this.Map.Heading);
					}
					else if (model.MapViewState == MapType.Road)
					{
						RotPanel.Visibility = Windows.UI.Xaml.Visibility.Collapsed;
					}
				}
				else
				{
					// if auto rotate is turned off in the settings but we are currently in birds eye, we want the rotation controls to not show and for us to switch back to the aerial view.
					RotPanel.Visibility = Windows.UI.Xaml.Visibility.Collapsed;
					// With the setting off, Birdseye always goes back to Aerial and the rotation
					// panel stays hidden.
					if (model.MapViewState == MapType.Birdseye)
					{
						model.MapViewState = MapType.Aerial;
					}
				}
			}
		}
	}
}
