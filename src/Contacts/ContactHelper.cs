namespace Map.Contacts
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Linq;
    using System.Threading;
    using System.Threading.Tasks;
    using Windows.ApplicationModel.Contacts;
    using Windows.Storage;
    using Windows.Storage.Streams;
    using Windows.UI.Core;
    using Windows.UI.Xaml.Controls;
    using Windows.UI.Xaml.Media.Imaging;
    using Common;
    using DataTypes;
    using DataTypes.MapSearch;
    using Diagnostics;
    using Map.Model;
    using Requests;
    using global::Requests.MapSearch;
    using Search;
    using Utils;
    using global::Utils;

    /// <summary>
    /// Runs one contact search at a time: it fans out one geocode request per non-blank contact
    /// address, gathers the responses by address type and hands one combined collection to the
    /// caller's callback once every request has answered.
    /// </summary>
    internal class ContactHelper
    {
        #region Private member variables

        private static readonly AppPageModel Model = App.Current.Model;

        /// <summary>
        /// The contact data of the contact being searched.
        /// </summary>
        private ContactData contactData;

        /// <summary>
        /// The collated result collection.
        /// </summary>
        private ResultCollection contactResultCollection;

        /// <summary>
        /// The geocode results per contact address type.
        /// </summary>
        private Dictionary<ContactPlace.ContactAddressType, ResultCollection> contactResultsDictionary;

        /// <summary>
        /// The callback invoked when all geocode results are ready.
        /// </summary>
        private ContactResultReady onContactResultReadyListener;

        /// <summary>
        /// The number of geocode requests still pending.
        /// </summary>
        private int outstandingGeocodeRequests;

        #endregion

        #region Contact management methods

        /// <summary>
        /// Gets the display string for contact address type.
        /// </summary>
        /// <param name="addressType">Type of the address.</param>
        /// <returns>
        /// The localized display string representing the address type.
        /// </returns>
        /// <exception cref="System.NotSupportedException"></exception>
        public static string GetDisplayStringForContactAddressType(ContactPlace.ContactAddressType addressType)
        {
            switch (addressType)
            {
                case ContactPlace.ContactAddressType.Home:
                    return ResourceManager.Instance.ContactAddressTypeHome;

                case ContactPlace.ContactAddressType.Work:
                    return ResourceManager.Instance.ContactAddressTypeWork;

                case ContactPlace.ContactAddressType.Other:
                    return ResourceManager.Instance.ContactAddressTypeOther;

                default:
                    throw new NotSupportedException(string.Format(System.Globalization.CultureInfo.InvariantCulture,
                                "Unable to get display string for Contact address type. Contact Address Type={0}", addressType));
            }
        }

        #endregion

        #region Search flow

        /// <summary>
        /// Executes geocoding on the contact addresses and collates the results into a Result collection. When all contact addresses are geocoded,
        /// the result collection is displayed.
        /// </summary>
        /// <param name="data">Contact data for the selected contact.</param>
        /// <param name="onResultReadyListener">Result ready callback to be invoked when all geocode results are ready.</param>
        /// <exception cref="System.InvalidOperationException">Throws an exception when calling function before the previous geocode response is processed.</exception>
        public void ExecuteContactSearch(ContactData data, ContactResultReady onResultReadyListener)
        {
            // A non-zero count means responses from an earlier search are still pending; starting
            // again would reset the shared dictionary and callback under them, so this throws
            // instead.
            if (this.outstandingGeocodeRequests != 0)
            {
                throw new InvalidOperationException("Unable to execute a new contact search. An existing search is already in progresss!");
            }

            Dispatcher.DispatchOnUIThread(() => { App.Current.Model.ShowProgressBar = true; });

            this.contactData = data;
            this.contactResultsDictionary = new Dictionary<ContactPlace.ContactAddressType, ResultCollection>();
            this.onContactResultReadyListener = onResultReadyListener;

            string impressionId = Instrumentation.ReuseOrCreateImpressionId(Instrumentation.ImpressionIdAction.CreateNewGuid, null, data.Name);

            var boundBox = new BoundBox()
            {
                North = Model.HighFrequencyModel.MapBounds.North,
                South = Model.HighFrequencyModel.MapBounds.South,
                East = Model.HighFrequencyModel.MapBounds.East,
                West = Model.HighFrequencyModel.MapBounds.West,
            };

            MapSearch<SearchData> homeAddressSearch = null, workAddressSearch = null, otherAddressSearch = null;
            // The count is raised for every request before any request is sent, so an early
            // response cannot drive it to zero and collate while other addresses are still being
            // queued.
            this.outstandingGeocodeRequests = 0;
            if (!string.IsNullOrWhiteSpace(data.HomeAddress))
            {
                this.outstandingGeocodeRequests++;
                homeAddressSearch = new MapSearchWhere(this.contactData.HomeAddress, SortType.Popularity.ToString(), boundBox, impressionId);
                homeAddressSearch.ListenForOneShot("Data", () => { this.OnGeocodeReady(homeAddressSearch, ContactPlace.ContactAddressType.Home); });
            }

            if (!string.IsNullOrWhiteSpace(data.WorkAddress))
            {
                this.outstandingGeocodeRequests++;
                workAddressSearch = new MapSearchWhere(this.contactData.WorkAddress, SortType.Popularity.ToString(), boundBox, impressionId);
                workAddressSearch.ListenForOneShot("Data", () => { this.OnGeocodeReady(workAddressSearch, ContactPlace.ContactAddressType.Work); });
            }

            if (!string.IsNullOrWhiteSpace(data.OtherAddress))
            {
                this.outstandingGeocodeRequests++;
                otherAddressSearch = new MapSearchWhere(this.contactData.OtherAddress, SortType.Popularity.ToString(), boundBox, impressionId);
                otherAddressSearch.ListenForOneShot("Data", () => { this.OnGeocodeReady(otherAddressSearch, ContactPlace.ContactAddressType.Other); });
            }

            // With no usable address nothing will ever call back, so the progress bar and blades
            // are cleared here and the no-locations error is shown directly.
            if (this.outstandingGeocodeRequests == 0)
            {
                Dispatcher.DispatchOnUIThread(() =>
                {
                    var model = App.Current.Model;
                    model.ShowProgressBar = false;
                    model.Activations.DismissBlades();
                    ErrorManager.AddErrorEvent(global::Utils.ErrorTypes.MarkerHighlight, Common.ResourceManager.Instance.ContactNoLocationsFoundError, true);
                });
                return;
            }

            // Sending waits until all listeners are attached and the count is final; for example,
            // with home and work set the count is already 2 before the home request goes out.
            if (homeAddressSearch != null)
            {
                homeAddressSearch.SendAsync();
            }

            if (workAddressSearch != null)
            {
                workAddressSearch.SendAsync();
            }

            if (otherAddressSearch != null)
            {
                otherAddressSearch.SendAsync();
            }
        }

        /// <summary>
        /// Default result handler: it pushes a non-empty collection and selects its first place, or
        /// shows the no-locations error for a null or empty one; either way it then hides the
        /// progress bar and dismisses the blades on the UI thread.
        /// </summary>
        internal static void OnContactResultReadyListener(ResultCollection contactResultCollection)
        {
            Dispatcher.DispatchOnUIThread(() =>
            {
                var model = App.Current.Model;
                if (contactResultCollection != null && contactResultCollection.Any())
                {
                    model.ResultBackStack.PushCollection(contactResultCollection);
                    // The selection is set through a second dispatch so that it runs after the
                    // pushed collection has been handled on the UI thread.
                    Dispatcher.DispatchOnUIThread(() => { model.SelectedPlace = contactResultCollection.FirstOrDefault(); }, true);
                }
                else
                {
                    ErrorManager.AddErrorEvent(global::Utils.ErrorTypes.MarkerHighlight, Common.ResourceManager.Instance.ContactNoLocationsFoundError, true);
                }

                model.ShowProgressBar = false;
                model.Activations.DismissBlades();
            });
        }

        #endregion

        #region contact helper functions

        /// <summary>
        /// Return the name or First and last name as the display name for the contact.
        /// </summary>
        /// <param name="name">Display name of the contact.</param>
        /// <param name="firstName">FirstName of the contact.</param>
        /// <param name="lastName">LastName of the contact.</param>
        /// <returns></returns>
        public static string GetDisplayNameForContact(string name, string firstName, string lastName)
        {
            // Full name wins only when both first and last name are present, then the display
            // name, then the localized default; for example, first "Ann" with a blank last name
            // falls back to the name.
            string displayName = Common.ResourceManager.Instance.ContactDefaultName;

            if (!firstName.IsNullOrWhiteSpace() && !lastName.IsNullOrWhiteSpace())
            {
                displayName = string.Format("{0} {1}", firstName, lastName);
            }
            else if (!name.IsNullOrWhiteSpace())
            {
                displayName = name;
            }

            return displayName;
        }

        /// <summary>
        /// Return the name or First and last name as the display name for the contact.
        /// </summary>
        /// <param name="contactPlace">ContactPlace object.</param>
        /// <returns></returns>
        public static string GetDisplayNameForContact(ContactPlace contactPlace)
        {
            return GetDisplayNameForContact(contactPlace.Name, contactPlace.FirstName, contactPlace.LastName);
        }

        /// <summary>
        /// Return the name or First and last name as the display name for the contact.
        /// </summary>
        /// <param name="contactdata">ContactData object.</param>
        /// <returns></returns>
        public static string GetDisplayNameForContact(ContactData contactdata)
        {
            return GetDisplayNameForContact(contactdata.Name, contactdata.FirstName, contactdata.LastName);
        }

        /// <summary>
        /// Generate an unstructured contact address.
        /// </summary>
        /// <param name="contactAddress"></param>
        /// <returns></returns>
        public static string UnstructuredContactAddress(ContactAddress contactAddress)
        {
            // street, city, state postalcode country
            return string.Format(Common.ResourceManager.Instance.DirectionsContactAddressSearchFormat,
                contactAddress.StreetAddress, contactAddress.Locality, contactAddress.Region, contactAddress.PostalCode, contactAddress.Country);
        }

        /// <summary>
        /// Load contact image as a thumbnail.
        /// </summary>
        /// <param name="contact">Contact.</param>
        /// <returns>Async task response.</returns>
        public async static Task<BitmapImage> LoadThumbnailForContact(Contact contact)
        {
            // Returns null when the contact has no thumbnail or the stream is empty or unreadable.
            BitmapImage contactImage = null;
            if (contact.Thumbnail != null)
            {
                using (var photoStream = await contact.Thumbnail.OpenReadAsync())
                {
                    if (photoStream != null && photoStream.CanRead && photoStream.Size > 0)
                    {
                        contactImage = new BitmapImage();
                        await contactImage.SetSourceAsync(photoStream);

                        try
                        {
                            // Setting the bitmap source has read the stream, so it is rewound
                            // before the same bytes are copied to the cache file.
                            photoStream.Seek(0);
                            // Cache the contact pic locally, if the user decides to save this.
                            var file = await ApplicationData.Current.LocalFolder.CreateFileAsync("contactImage.bin", CreationCollisionOption.ReplaceExisting);
                            using (var fileStream = await file.OpenAsync(FileAccessMode.ReadWrite))
                            {
                                var buffer = new Windows.Storage.Streams.Buffer((uint)photoStream.Size);
                                // Partial lets the read finish with fewer bytes than requested, so
                                // only what the stream yields is written.
                                await photoStream.ReadAsync(buffer, (uint)photoStream.Size, InputStreamOptions.Partial);
                                await fileStream.WriteAsync(buffer);
                            }
                        }
                        catch (Exception e)
                        {
                            MapsEventSource.Log.TraceException(e.Message);
                        }
                    }
                }
            }
            else
            {
                // With no thumbnail, any photo cached for an earlier contact is removed so it is
                // not reused for this one.
                Helper.DeleteFile("contactImage.bin");
            }

            return contactImage;
        }

        /// <summary>
        /// Creates and initializes the commands for ContactActions.
        /// </summary>
        /// <param name="contactPlace">ContactPlace.</param>
        public static void SetupCommands(ContactPlace contactPlace)
        {
            contactPlace.DetailsCommand = new CommandObject((object param) =>
            {
                ContactHelper.Model.ShowDetails = true;
            });

            if (Helper.IsDirectionEnabled.Value)
            {
                contactPlace.DirectionsCommand = ContactHelper.Model.GetDirections;
            }

            if (Helper.IsNearbyEnabled.Value)
            {
                contactPlace.NearbyCommand = new CommandObject(
                    (object param) =>
                    {
                        ContactHelper.Model.Activations.ActivateNearbyBlade(contactPlace, contactPlace.Name);
                    })
                {
                    Caption = Common.ResourceManager.Instance.NearbyButtonLabel,
                    Tip = Common.ResourceManager.Instance.NearbyButtonTooltip
                };
            }
        }

        #endregion

        #region Helper functions

        /// <summary>
        /// Collate all the geocode results into one result collection.
        /// </summary>
        /// <returns>The result collection.</returns>
        private ResultCollection CollateResults()
        {
            ResultCollection fullResultCollection = null;
            // Returns null when no address produced any location, which the result handler reports
            // as no locations found.
            if (this.contactResultsDictionary.Keys.Any())
            {
                fullResultCollection = new ResultCollection(ResultCollectionType.SearchResults, Model.UserId, string.Empty, string.Empty);
                fullResultCollection.BoundBox = null;
                int i = 0;
                // Walking enum order keeps the combined list in a fixed type order whatever order
                // the responses arrived in, and the running index numbers places across all
                // groups; for example, two home and one work place get 0, 1 and 2.
                foreach (ContactPlace.ContactAddressType addressType in Enum.GetValues(typeof(ContactPlace.ContactAddressType)))
                {
                    if (this.contactResultsDictionary.ContainsKey(addressType))
                    {
                        // The map bounds come from the first address type in enum order that has
                        // results.
                        if (fullResultCollection.BoundBox == null)
                        {
                            fullResultCollection.BoundBox = this.contactResultsDictionary[addressType].BoundBox;
                        }

                        foreach (var place in this.contactResultsDictionary[addressType])
                        {
                            place.Index = i++;
                        }

                        fullResultCollection.AddRange(this.contactResultsDictionary[addressType]);
                    }
                }

                fullResultCollection.Name = GetDisplayNameForContact(this.contactData);
            }

            return fullResultCollection;
        }

        /// <summary>
        /// Create the contact place and set its initial properties.
        /// </summary>
        /// <param name="contactAddressType">The address type.</param>
        /// <param name="locationData">The locationdata to use to initialize the contact place.</param>
        /// <returns>Initialized contact place.</returns>
        private ContactPlace InitializeContactPlace(ContactPlace.ContactAddressType contactAddressType, LocationData locationData)
        {
            // The routable point is the geocoded point itself, as no separate routing point is
            // used here.
            var address = new Address(locationData);

            var contactPlace = new ContactPlace()
            {
                Index = locationData.Index,
                Name = ContactHelper.GetDisplayNameForContact(this.contactData),
                ContactName = this.contactData.Name,
                ContactImage = contactData.ContactImage,
                FirstName = this.contactData.FirstName,
                LastName = this.contactData.LastName,
                OriginalAddressString = this.contactData.GetAddress(contactAddressType),
                SingleLineAddress = address.OneLineAddress,
                MultiLineAddress = address.AddressLines,
                Boundary = locationData.Boundary,
                AddressType = contactAddressType,
                LatLong = locationData.LatLong,
                RoutableLatLong = locationData.LatLong
            };

            ContactHelper.SetupCommands(contactPlace);

            return contactPlace;
        }

        /// <summary>
        /// Geocode ready callback.
        /// </summary>
        /// <param name="searchData">The search data with the locations.</param>
        /// <param name="addressType">The contact address type.</param>
        private void OnGeocodeReady(MapSearch<SearchData> searchData, ContactPlace.ContactAddressType addressType)
        {
            if (searchData.Data.Locations.Any())
            {
                var resultCollection = new ResultCollection(ResultCollectionType.SearchResults)
                {
                    Name = ContactHelper.GetDisplayStringForContactAddressType(addressType),
                };

                resultCollection.AddRange(searchData.Data.Locations.Select(locationData => this.InitializeContactPlace(addressType, locationData)));

                // Only a non-approximate location sets the bounds; if every location is
                // approximate the collection keeps its default bounds.
                var bestLocationData = searchData.Data.Locations.Where(locationData => !locationData.IsLocationApproximate).FirstOrDefault();
                if (bestLocationData != null)
                {
                    resultCollection.BoundBox = bestLocationData.Boundary;
                }

                // An address with no locations adds no entry but still counts as answered below.
                lock (this.contactResultsDictionary)
                {
                    this.contactResultsDictionary.Add(addressType, resultCollection);
                }
            }

            // The decrement is atomic because responses may complete concurrently; only the
            // response that brings the count to zero collates and raises the callback.
            if (Interlocked.Decrement(ref this.outstandingGeocodeRequests) == 0)
            {
                this.contactResultCollection = this.CollateResults();
                this.onContactResultReadyListener(this.contactResultCollection);
            }
        }
        #endregion Helper functions

        /// <summary>
        /// The callback definition for contact result ready notification.
        /// </summary>
        /// <param name="results">The resultcollection.</param>
        public delegate void ContactResultReady(ResultCollection results);
    }
}
