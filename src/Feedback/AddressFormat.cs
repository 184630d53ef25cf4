/*
 * Base for feedback address models that bound UI can observe. SetProperty compares the old and new
 * values with object.Equals, stores the new value, then calls OnPropertyChanged, which first runs
 * any action registered for that property name and then raises PropertyChanged. The event's add
 * and remove swap the handler delegate atomically. Static InitializeAddressData factories build a
 * USAddressFormat from JSON or a map Address, and a failure becomes an InvalidOperationException
 * that quotes the input.
 */
#pragma warning disable 1591

using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Xml.Linq;
using Windows.UI.Xaml;
using System.ComponentModel;
using Map.Settings;
using Map.Search;
using Windows.Data.Json;
using System.Linq;
using System.Runtime.CompilerServices;
using Windows.Globalization;


namespace Map.Feedback
{
	internal abstract class AddressFormat : INotifyPropertyChanged
	{

		/// <summary>
		/// The starting no-op lambda can never be removed by subscribers, so changeHandler is never
		/// null and can be invoked without a check.
		/// </summary>
		private PropertyChangedEventHandler changeHandler = (s, a) => { };
		public event PropertyChangedEventHandler PropertyChanged
		{
			add
			{
				PropertyChangedEventHandler handler = changeHandler; PropertyChangedEventHandler comparand;
				// CompareExchange installs the combined delegate only if changeHandler still
				// equals the snapshot. If another thread changed it first, the returned current
				// value becomes the new snapshot and the combine is redone.
				do
				{
					comparand = handler;
					handler = System.Threading.Interlocked.CompareExchange<PropertyChangedEventHandler>(ref changeHandler, (PropertyChangedEventHandler)Delegate.Combine(comparand, value), comparand);
				} while (handler != comparand);
			}

			remove
			{
				PropertyChangedEventHandler handler = changeHandler; PropertyChangedEventHandler comparand;
				do
				{
					comparand = handler;
					handler = System.Threading.Interlocked.CompareExchange<PropertyChangedEventHandler>(ref changeHandler, (PropertyChangedEventHandler)Delegate.Remove(comparand, value), comparand);
				} while (handler != comparand);
			}
		}

		protected bool SetProperty<T>(ref T storage, T value, [CallerMemberName] String propertyName = null)
		{
			// Equal values return false and raise nothing. For example, setting Enabled to true
			// while it is already true leaves listeners silent.
			if (object.Equals(storage, value)) return false;

			storage = value;
			this.OnPropertyChanged(propertyName);            
			return true;
		}

		protected virtual void OnPropertyChanged([CallerMemberName] String propertyName = null)
		{
			// Per-property actions run before PropertyChanged subscribers are notified.
			NotifyListeners(propertyName);
			changeHandler(this, new PropertyChangedEventArgs(propertyName));
		}

		/// <summary>
		/// Holds one action per property name, which NotifyListeners runs when that property
		/// changes.
		/// </summary>
		Dictionary<string, Action> listenerMap = new Dictionary<string, Action>();

		protected void NotifyListeners(String name)
		{
			if (listenerMap.ContainsKey(name))
			{
				listenerMap[name]();
			}
		}

		public Visibility Visible
		{
			get { return visible; }
			set { SetProperty(ref visible, value); }
		}

		public bool Enabled
		{
			get { return enabled; }
			set { SetProperty(ref enabled, value); }
		}

		public bool FieldsRequired
		{
			get { return fieldsRequired; }
			set { SetProperty(ref fieldsRequired, value); }
		}

		private Visibility visible;
		/// <summary>
		/// Enabled starts as true, while Visible and FieldsRequired keep their defaults of
		/// Visibility.Visible and false.
		/// </summary>
		private bool enabled = true;
		private bool fieldsRequired;

		public static AddressFormat InitializeAddressData(JsonObject addressJson)
		{
			// Attempts to parse Address Details from request, first for US Address Format
			AddressFormat addressDetails = null;

			// The US format is the only one attempted. An InvalidOperationException from its
			// constructor is caught here so the error below can carry the full JSON instead.
			try
			{
				USAddressFormat newAddress = new USAddressFormat(addressJson);
				addressDetails = newAddress;
			}
			catch (InvalidOperationException)
			{
				addressDetails = null;
			}


			// addressDetails is null only when the constructor threw.
			if (addressDetails == null)
			{
				throw new InvalidOperationException(string.Format(System.Globalization.CultureInfo.InvariantCulture, "Unknown address format JSON: {0}", addressJson.Stringify()));
			}

			return addressDetails;
		}


		public static AddressFormat InitializeAddressData(Search.Address mapAddress)
		{
			// Attempts to parse Address Details from request, first for US Address Format
			AddressFormat addressDetails = null;

			try
			{
				USAddressFormat newAddress = new USAddressFormat(mapAddress);
				addressDetails = newAddress;
			}
			catch (InvalidOperationException)
			{
				addressDetails = null;
			}

			if (addressDetails == null)
			{
				// The map address is quoted through its ToString output.
				throw new InvalidOperationException(string.Format(System.Globalization.CultureInfo.InvariantCulture, "Unknown address format: {0}", mapAddress.ToString()));
			}

			return addressDetails;
		}
		
		public abstract string CountryCode { get; set; }        // ISO  3-letter country code 

		public abstract bool Validate();

		public abstract void ClearInvalidFlags();

		public abstract JsonObject SerializeToJson();

		public abstract AddressFormat Clone();

		public abstract String ToOneLineAddress();

	}
}

#pragma warning restore 1591
