/*
 * Runs a geo-block check for a page model and publishes the outcome to PageModel.BlockData. Each
 * check first cancels the previous MapCheck. Without internet access it publishes Indeterminate;
 * otherwise it publishes Init and sends a new MapCheck. Non-empty data gives Enabled, empty data
 * gives Disabled, and a request exception gives Indeterminate. A five-second DispatcherTimer
 * cancels a check that still has no data. Results wait for DispatcherReady before going to the UI
 * thread, and the callback hears "passed" only for Enabled.
 */
using AppExPlatform;
using DataTypes;
using DataTypes.GeoBlock;
using Map.Diagnostics;
using Platform;
using Requests;
using Requests.MapSearch;
using System;
using Windows.Networking.Connectivity;
using Windows.UI.Core;
using Windows.UI.Xaml;


namespace Map.Utils
{
	public class GeoBlockHelper
	{
		private MapCheck check;
		private IGeoBlockCallback Callback;
		private DispatcherTimer watchdog;
		private AppPageModel PageModel;

		public GeoBlockHelper(AppPageModel pageModel, IGeoBlockCallback callback, NetworkConnectivityLevel connectivity)
		{
			this.Callback = callback;
			this.PageModel = pageModel;
			this.CheckGeoPol(connectivity);
			this.LaunchGeoBlock();
		}

		/// <summary>
		/// The constructor always creates the watchdog, so it can be stopped here before a new one
		/// replaces it.
		/// </summary>
		public void RedoGeoBlockTest(NetworkConnectivityLevel connectivity)
		{
			this.watchdog.Stop();
			this.CheckGeoPol(connectivity);
			this.LaunchGeoBlock();
		}

		private void LaunchGeoBlock()
		{
			this.watchdog = new DispatcherTimer();
			this.watchdog.Interval = TimeSpan.FromSeconds(5.0);
			// The timer acts on its first tick and then stops itself. A null check, as on the
			// no-internet path, just stops it.
			this.watchdog.Tick += delegate(object o, object e)
			{
				if (this.check == null)
				{
					this.watchdog.Stop();
					return;
				}
				if (this.check.Data == null)
				{
					this.check.Cancel();
					this.PageModel.BlockData = new GeoBlockDataResult
					{
						State = GeoBlockState.Indeterminate,
						Country = null
					};
				}
				this.watchdog.Stop();
			};
			this.watchdog.Start();
		}

		/// <summary>
		/// Builds a result with an empty country string. It waits for DispatcherReady when the
		/// dispatcher is not yet usable.
		/// </summary>
		private void CallIndeterminate(GeoBlockState state)
		{
			GeoBlockDataResult result = new GeoBlockDataResult(state, "");
			if (!this.PageModel.DispatcherReady)
			{
				this.PageModel.ListenForOneShot("DispatcherReady", delegate
				{
					global::Utils.Dispatcher.DispatchOnUIThread(delegate
					{
						this.PageModel.BlockData = result;
					}, false);
				});
				return;
			}
			global::Utils.Dispatcher.DispatchOnUIThread(delegate
			{
				this.PageModel.BlockData = result;
			}, false);
		}

		private void CallResult(GeoBlockDataResult result)
		{
			if (!this.PageModel.DispatcherReady)
			{
				this.PageModel.ListenForOneShot("DispatcherReady", delegate
				{
					this.DispatchResult(result);
				});
				return;
			}
			this.DispatchResult(result);
		}

		private void DispatchResult(GeoBlockDataResult result)
		{
			global::Utils.Dispatcher.DispatchOnUIThread(delegate
			{
				if (this.watchdog != null)
				{
					this.watchdog.Stop();
				}
				this.PageModel.BlockData = result;
				if (this.Callback != null)
				{
					if (result.State == GeoBlockState.Enabled)
					{
						this.Callback.GeoBlockPassed(result);
						return;
					}
					this.Callback.GeoBlockFailed(result);
				}
			}, false);
		}

		private void CheckGeoPol(NetworkConnectivityLevel networkConnectivityStatus)
		{
			MapsEventSource.Log.TraceGeopolCheckBegin();
			if (this.check != null)
			{
				this.check.Cancel();
				this.check = null;
			}
			if (networkConnectivityStatus != NetworkConnectivityLevel.InternetAccess)
			{
				this.CallIndeterminate(GeoBlockState.Indeterminate);
				return;
			}
			this.CallIndeterminate(GeoBlockState.Init);
			MapCheck current = new MapCheck(this.PageModel.SearchParameters.RootAppexURL, this.PageModel.SearchParameters.GeoBlockParam, null);
			this.check = current;
			current.ListenForOneShot("Data", delegate
			{
				// This identity guard ignores events from a check that a later CheckGeoPol has
				// already replaced.
				if (this.check != current)
				{
					return;
				}
				// An empty Data string counts as Disabled, and any other value counts as Enabled
				// with that value as the country.
				GeoBlockDataResult geoBlockDataResult = (current.Data != string.Empty) ? new GeoBlockDataResult(GeoBlockState.Enabled, current.Data) : new GeoBlockDataResult(GeoBlockState.Disabled, "");
				this.CallResult(geoBlockDataResult);
			});
			current.ListenForOneShot("RequestException", delegate
			{
				if (this.check != current)
				{
					return;
				}
				this.CallIndeterminate(GeoBlockState.Indeterminate);
			});
			current.SendAsync();
		}
	}
}
