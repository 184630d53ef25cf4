/*
 * Extension helpers that store and restore location lists as JSON, put the last selected place
 * back on a page model, push result collections onto a stack, and reload search settings from
 * configuration. The page-model ResetWithPlatformValues calls the search-parameter overload first.
 * That overload fills the model from configuration, builds the user agent, copies the values into
 * the shared SearchArguments instance and replaces the static address tables on AddressFormatBase.
 * The address tables are read through DictCast, which keeps only configuration entries of one
 * runtime type and projects each one.
 */
using AppExPlatform;
using Bing.Maps;
using DataTypes;
using DataTypes.MapSearch;
using DataTypes.Suggests;
using Map.Common;
using Platform;
using Platform.Configuration;
using Requests.MapSearch;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Utils;
using Windows.Data.Json;
using Windows.Networking.Connectivity;
using Windows.Storage;
using Windows.System.UserProfile;
using Windows.UI.Core;

namespace Map.Utils
{
	internal static class Extensions
	{
		/// <summary>
		/// Key of the third user-agent pair, whose value is the CPU architecture.
		/// </summary>
		public const string WindowsVersion = "Windows NT 6.3";
		/// <summary>
		/// The ContainsKey guard means a missing id gives null instead of reaching the lookup.
		/// </summary>
		public static DictionaryConfigurationItem GetDictionary(this DictionaryConfigurationItem dict, string id)
		{
			if (dict.ContainsKey(id))
			{
				return dict.GetDictionary(id);
			}
			return null;
		}
		/// <summary>
		/// A missing id gives string.Empty, not null, so callers can use the result without a null
		/// check.
		/// </summary>
		public static string GetDictionaryString(this DictionaryConfigurationItem dict, string id)
		{
			if (dict.ContainsKey(id))
			{
				return dict.GetString(id);
			}
			return string.Empty;
		}
		/// <summary>
		/// Each location becomes an object with numeric Latitude and Longitude members. The array
		/// is attached to root only when root is non-null and name is not blank; otherwise it is
		/// built and then dropped.
		/// </summary>
		public static void Serialize(this List<Location> self, string name, JsonObject root)
		{
			JsonArray jsonArray = new JsonArray();
			using (List<Location>.Enumerator enumerator = self.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					Location current = enumerator.Current;
					JsonObject jsonObject = new JsonObject();
					jsonObject.Add("Latitude", JsonValue.CreateNumberValue(current.Latitude));
					jsonObject.Add("Longitude", JsonValue.CreateNumberValue(current.Longitude));
					jsonArray.Add(jsonObject);
				}
			}
			if (root != null && !global::Utils.Extensions.IsNullOrWhiteSpace(name))
			{
				root.Add(name, jsonArray);
			}
		}
		/// <summary>
		/// Appends to the given list rather than replacing it, and creates the list when the
		/// receiver is null. The list is returned so a caller that passed null gets the new one.
		/// </summary>
		public static List<Location> DeserializeLocationList(this List<Location> self, string name, JsonObject root)
		{
            if (self == null)
            {
                self = new List<Location>();
            }
            var jsonArray = JsonHelper.GetArray(root, name);
			foreach (var current in jsonArray)
			{
				// Array elements that are not JSON objects are skipped instead of causing an
				// error.
				if (current.ValueType != JsonValueType.Object)
				{
					continue;
				}
				var jsonObject = current.GetObject();
				// A missing coordinate becomes NaN, so the entry is still added, with a NaN
				// coordinate.
				var number = JsonHelper.GetNumber(jsonObject, "Latitude", Double.NaN);
				var number2 = JsonHelper.GetNumber(jsonObject, "Longitude", Double.NaN);
				var item = new Location(number, number2);
				self.Add(item);
			}
			return self;
		}
		public static void GetLastSelectedPlace<T>(this ObservableCollection<T> collection, AppPageModel pageModel) where T : Place
		{
			// Copies the observable collection into a List and forwards to the List overload.
			GetLastSelectedPlace <T>(collection.ToList<T>(), pageModel);
		}
		public static void GetLastSelectedPlace(this IResultCollection collection, AppPageModel pageModel)
		{
			// ToList<Place> fixes T to Place for the List overload.
			collection.ToList<Place>().GetLastSelectedPlace(pageModel);
		}
		/// <summary>
		/// Runs only after a clean shutdown. It takes the place whose coordinates exactly equal the
		/// saved latitude and longitude. If none matches, it falls back to the nearby pivot place
		/// of the current results. The match becomes SelectedPlace unless the current selection
		/// already has the same coordinates.
		/// </summary>
		public static void GetLastSelectedPlace<T>(this List<T> collection, AppPageModel pageModel) where T : Place
		{
			var uncleanShutdown = !App.IsCleanShutdown;
			if (!uncleanShutdown)
			{
				// The "as double?" cast gives null when the key is missing or holds a non-double
				// value, which makes canMatch false.
				var savedLat = ApplicationData.Current.LocalSettings.Values[App.PLM_SELECTED_PLACE_LAT] as double?;
				var savedLon = ApplicationData.Current.LocalSettings.Values[App.PLM_SELECTED_PLACE_LONG] as double?;
				var canMatch = savedLat.HasValue && savedLon.HasValue && null != collection;
				if (canMatch)
				{
					var t = collection.Find(
					delegate (T location)
					{
						// The doubles are compared exactly, so the saved values must match bit for
						// bit. Places with no LatLong never match.
						return location.LatLong != null && location.LatLong.Latitude == savedLat.Value && location.LatLong.Longitude == savedLon.Value;
					});
					// The pivot is checked only when no listed place matched and the current
					// results are a Nearby collection.
					var isNearbyPivot = null == t && null != pageModel.CurrentResults && ResultCollectionType.Nearby == pageModel.CurrentResults.ResultKind && null != pageModel.CurrentResults.NearbyPivotPlace && pageModel.CurrentResults.NearbyPivotPlace.LatLong.Latitude == savedLat.Value && pageModel.CurrentResults.NearbyPivotPlace.LatLong.Longitude == savedLon.Value;
					if (isNearbyPivot)
					{
						// The cast goes through object because the pivot's static type is not T.
						// At runtime the pivot must actually be a T.
						t = (T)(object)pageModel.CurrentResults.NearbyPivotPlace;
					}
					var found = null != t;
					if (found)
					{
						// When the place is already selected, the method returns without assigning
						// SelectedPlace again.
						var alreadySelected = null != pageModel.SelectedPlace && t.LatLong.Latitude == pageModel.SelectedPlace.LatLong.Latitude && t.LatLong.Longitude == pageModel.SelectedPlace.LatLong.Longitude;
						if (alreadySelected)
						{
							return;
						}
						pageModel.SelectedPlace = t;
					}
				}
			}
		}
		/// <summary>
		/// The flag is set before SetMapSearchResultParameters. As a result, the parameters are
		/// filled only on the first push of a collection, and later pushes leave them alone.
		/// </summary>
		public static void PushCollection(this ObservableStack<IResultCollection> me, IResultCollection item)
		{
			var needsParameters = !item.DependantParameters.IsInitialized;
			if (needsParameters)
			{
				item.DependantParameters.IsInitialized = true;
				item.DependantParameters.SetMapSearchResultParameters();
			}
			me.Push(item);
		}
		public static void ResetWithPlatformValues(this SearchParameterModel me)
		{
			me.IsOneBox = Helper.IsOneBoxSearch.Value;
			me.IsTwoBox = Helper.IsTwoBoxSearch.Value;
			me.UseBDI = Helper.BdiGeocode.Value;
			me.RootAppexURL = Helper.GetCurrentMarketUrl(MapServiceUrlType.AppServer);
			me.SecureRouteRoot = Helper.GetCurrentMarketUrl(MapServiceUrlType.RoutingSecure);
			me.RouteRoot = Helper.GetCurrentMarketUrl(MapServiceUrlType.Routing);
			me.ShowDragPreview = Helper.IsDragPreviewEnabled.Value;
			me.FullParam = Helper.GetConfigStringValue("FullSearchParam", me.FullParam);
			me.WhatParam = Helper.GetConfigStringValue("WhatParam", me.WhatParam);
			me.WhereParam = Helper.GetConfigStringValue("WhereParam", me.WhereParam);
			me.MixedParam = Helper.GetConfigStringValue("MixParam", me.MixedParam);
			me.QuestionParam = Helper.GetConfigStringValue("QuestionParam", me.QuestionParam);
			me.GeoBlockParam = Helper.GetConfigStringValue("MapCheckParam", me.GeoBlockParam);
			me.GeoCoderRoot = Helper.GetCurrentMarketString(Constants.MAP_SERVICES_ID, Constants.URL_GEOCODING_ID, me.GeoCoderRoot);
			me.GeoCoderSecureRoot = Helper.GetCurrentMarketString(Constants.MAP_SERVICES_ID, Constants.URL_GEOCODING_SECURE_ID, me.GeoCoderSecureRoot);
			me.AppId = Helper.GetConfigStringValue("AppId", me.AppId);
			me.Key = Helper.GetConfigStringValue("MapsKey", me.Key);
			me.BusDetailsParam = Helper.GetConfigStringValue("BusinessDetailsParam", me.BusDetailsParam);
			me.Radius = Helper.GetDefaultRadius();
			// Three pairs are built: (root, app name), (version name, version number) and
			// (WindowsVersion, CPU architecture).
			var collection = new List<KeyValuePair<string, string>>();
			var current = Helper.GetCurrentMarketString(SearchDataType.UserAgentRoot);
			var current2 = Helper.GetCurrentMarketString(SearchDataType.UserAgentAppName);
			var item = new KeyValuePair<string, string>(current, current2);
			collection.Add(item);
			current = Helper.GetCurrentMarketString(SearchDataType.UserAgentVersionName);
			current2 = Helper.GetVersionNumber();
			item = new KeyValuePair<string, string>(current, current2);
			collection.Add(item);
			current = WindowsVersion;
			current2 = Helper.GetCPUArchitecture().ToString();
			item = new KeyValuePair<string, string>(current, current2);
			collection.Add(item);
			me.UserAgentKeys = collection;
			var arg = string.Empty;
			// The list was just built with exactly three pairs, so this check holds here. The
			// string joins the first two values, so "Maps" and "1.2" give "Maps/1.2".
			// InvariantCulture keeps the format the same in every locale.
			var hasThreeKeys = null != me.UserAgentKeys && 3 == me.UserAgentKeys.Count;
			if (hasThreeKeys)
			{
				arg = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}/{1}", new object[]
				{
					me.UserAgentKeys[0].Value,
					me.UserAgentKeys[1].Value
				});
			}
			me.UserAgentString = arg;
			// The refreshed values go into the shared SearchArguments instance. CategoryParam and
			// the Suggests parameters are not reloaded above, so whatever the model already holds
			// is passed on. SuggestsEventIdsParam feeds both EventDetailsEndpoint and
			// SuggestsSearchEventIdsEndpoint.
			SearchArguments.Instance.AppId = me.AppId;
			SearchArguments.Instance.AppKey = me.Key;
			SearchArguments.Instance.BaseUrl = me.RootAppexURL;
			SearchArguments.Instance.CategorySearchEndpoint = me.CategoryParam;
			SearchArguments.Instance.Culture = GlobalizationPreferences.Languages[0];
			SearchArguments.Instance.DetailsEndpoint = me.BusDetailsParam;
			SearchArguments.Instance.EventDetailsEndpoint = me.SuggestsEventIdsParam;
			SearchArguments.Instance.FormCode = me.AppExFORMCode;
			SearchArguments.Instance.FullSearchEndpoint = me.FullParam;
			SearchArguments.Instance.GeoCodingUrl = me.GeoCoderRoot;
			SearchArguments.Instance.SecureGeoCodingUrl = me.GeoCoderSecureRoot;
			SearchArguments.Instance.Market = Helper.GetMktParameter();
			SearchArguments.Instance.MixedSearchEndpoint = me.MixedParam;
			SearchArguments.Instance.QuestSearchEndpoint = me.QuestionParam;
			SearchArguments.Instance.SuggestsSearchCatIdsEndpoint = me.SuggestsCatIdsParam;
			SearchArguments.Instance.SuggestsSearchEventCatIdsEndpoint = me.SuggestsEventCatIdsParam;
			SearchArguments.Instance.SuggestsSearchEventIdsEndpoint = me.SuggestsEventIdsParam;
			SearchArguments.Instance.SuggestsSearchOpenNowCatIdsEndpoint = me.SuggestsOpenNowCatIdsParam;
			SearchArguments.Instance.UserId = App.Current.Model.UserId;
			SearchArguments.Instance.UserRegion = Helper.GetISORegion();
			SearchArguments.Instance.WhatSearchEndpoint = me.WhatParam;
			SearchArguments.Instance.WhereSearchEndpoint = me.WhereParam;
			// Each table replaces the static one only when non-null. GetAddressFormatting returns
			// null on any exception, so a failed read keeps the previous format table. The other
			// three readers have no catch, so their exceptions reach the caller.
			var addressFormatting = GetAddressFormatting();
			if (null != addressFormatting)
			{
				AddressFormatBase.FormatDictionary = addressFormatting;
			}
			var keysDictionary = GetKeysDictionary();
			if (null != keysDictionary)
			{
				AddressFormatBase.KeysDictionary = keysDictionary;
			}
			var maskDictionary = GetMaskDictionary();
			if (null != maskDictionary)
			{
				AddressFormatBase.MaskValues = maskDictionary;
			}
			var regionDictionary = GetRegionDictionary();
			if (null != regionDictionary)
			{
				AddressFormatBase.RegionDictionary = regionDictionary;
			}
		}
		/// <summary>
		/// Builds a two-level map from FullAddressFormats: outer key, then inner key, then a list
		/// of strings. Entries with unexpected value types are dropped by DictCast. Any exception,
		/// such as a duplicate key in ToDictionary, makes the method return null.
		/// </summary>
		private static Dictionary<string, Dictionary<string, List<string>>> GetAddressFormatting()
		{
			try
			{
				return ConfigurationManager.Custom.GetDictionary("FullAddressFormats").AsKVPString_KVPString_StringSequence().ToDictionary((KeyValuePair<string, IEnumerable<KeyValuePair<string, IEnumerable<string>>>> a) => a.Key, (KeyValuePair<string, IEnumerable<KeyValuePair<string, IEnumerable<string>>>> a) => a.Value.ToDictionary((KeyValuePair<string, IEnumerable<string>> _2) => _2.Key, (KeyValuePair<string, IEnumerable<string>> _2) => _2.Value.ToList()));
			}
			catch (Exception)
			{
			}
			return null;
		}
		/// <summary>
		/// The outer DictCast keeps dictionary-valued entries. Each of those goes through
		/// AsKVPString_StringSequence, which keeps list-valued entries as their string items.
		/// Nothing is evaluated until the caller enumerates the result.
		/// </summary>
		public static IEnumerable<KeyValuePair<string, IEnumerable<KeyValuePair<string, IEnumerable<string>>>>> AsKVPString_KVPString_StringSequence(this DictionaryConfigurationItem dict)
		{
			return dict.DictCast(new Func<DictionaryConfigurationItem, IEnumerable<KeyValuePair<string, IEnumerable<string>>>>(AsKVPString_StringSequence));
		}
		public static IEnumerable<KeyValuePair<string, IEnumerable<string>>> AsKVPString_StringSequence(this DictionaryConfigurationItem dict)
		{
			return dict.DictCast(new Func<ListConfigurationItem, IEnumerable<string>>(AsStringSequence));
		}
		/// <summary>
		/// Keeps only the Int32 entries of LocationNodes and maps each key to its integer value.
		/// </summary>
		private static IReadOnlyDictionary<string, int> GetMaskDictionary()
		{
			var resultDictionary = ConfigurationManager.Custom.
							GetDictionary("LocationNodes").
							DictCast((Int32ConfigurationItem i) => { return i.Value; }).
							ToDictionary();

			return resultDictionary;
		}
		/// <summary>
		/// The selector-free overload that the three readers call. A duplicate key throws
		/// ArgumentException, as LINQ's ToDictionary does.
		/// </summary>
		private static Dictionary<T, U> ToDictionary<T, U>(this IEnumerable<KeyValuePair<T, U>> self)
		{
			return self.ToDictionary((KeyValuePair<T, U> item) => item.Key, (KeyValuePair<T, U> item) => item.Value);
		}
		/// <summary>
		/// Keeps only the string entries of LocationNodeKeys.
		/// </summary>
		private static IReadOnlyDictionary<string, string> GetKeysDictionary()
		{
			var resultDictionary = ConfigurationManager.Custom.
					GetDictionary("LocationNodeKeys").
					DictCast((StringConfigurationItem i) => { return i.Value; }).
					ToDictionary();
			return resultDictionary;
		}
		/// <summary>
		/// Keeps only the string entries of LocationRegionCodes.
		/// </summary>
		private static IReadOnlyDictionary<string, string> GetRegionDictionary()
		{
			var resultDictionary = ConfigurationManager.Custom.
						GetDictionary("LocationRegionCodes").
						DictCast((StringConfigurationItem i) => { return i.Value; }).
						ToDictionary();
			return resultDictionary;
		}
		/// <summary>
		/// Filters by runtime type, then projects. For example, with T as Int32ConfigurationItem,
		/// {a: Int32 item, b: string item} yields only a. The query is lazy, so proj runs only
		/// during enumeration.
		/// </summary>
		public static IEnumerable<KeyValuePair<string, U>> DictCast<T, U>(this DictionaryConfigurationItem dict, Func<T, U> proj)
		{
			return dict.Where((KeyValuePair<string, object> a) => a.Value is T).Select((KeyValuePair<string, object> a) => new KeyValuePair<string, U>(a.Key, proj((T)((object)a.Value))));
		}
		public static IEnumerable<string> AsStringSequence(this ListConfigurationItem list)
		{
			// OfType skips list items that are not string items.
			return list.OfType<StringConfigurationItem>().Select((StringConfigurationItem a) => a.Value);
		}
		/// <summary>
		/// Refreshes the search parameters and the annotation-parsing switch first. Then, on the UI
		/// thread, it moves DirectionsMode off any mode that configuration now disables.
		/// </summary>
		public static void ResetWithPlatformValues(this AppPageModel me)
		{
			me.SearchParameters.ResetWithPlatformValues();
			SuggestsBusinessData.BlockAnnotationsParsing = !Helper.IsPersonalAnnotationsEnabled.Value;
			global::Utils.Dispatcher.DispatchOnUIThread(delegate
			{
                switch (me.DirectionsMode)
                {
                    case DataTypes.Directions.DirectionRouteMode.Driving:
                        // When driving is allowed, Driving stays. Otherwise it becomes Transit if
                        // transit is enabled, or Walking if not.
                        if (!Helper.IsNoDrivingDirectionEnabled.Value)
                        {
                            return;
                        }
                        me.DirectionsMode = (Helper.IsTransitDirectionEnabled.Value ? DataTypes.Directions.DirectionRouteMode.Transit : DataTypes.Directions.DirectionRouteMode.Walking);
                        return;
                    case DataTypes.Directions.DirectionRouteMode.Transit:
                        // A disabled Transit becomes Walking when driving is also disabled, and
                        // Driving otherwise. Walking and any other mode stay as they are.
                        if (!Helper.IsTransitDirectionEnabled.Value)
                        {
                            me.DirectionsMode = (Helper.IsNoDrivingDirectionEnabled.Value ? DataTypes.Directions.DirectionRouteMode.Walking : DataTypes.Directions.DirectionRouteMode.Driving);
                            return;
                        }
                        return;
                    case DataTypes.Directions.DirectionRouteMode.Walking:
                        return;
                    default:
                        return;
                }
			}, false);
		}
	}
}
