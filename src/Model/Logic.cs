namespace Map.Model
{
    using System;
    using System.Collections.Specialized;
    using System.Linq;
    using System.ComponentModel;

    using Windows.Storage;

    using DataTypes;
    using DataTypes.Directions;
    using DataTypes.MapSearch;
    using DataTypes.Suggests;

    using global::Utils;

    using Map.Utils;
    using global::Requests.MapSearch;
    using Map.Requests;
    using Map.Nearby;

    using ItemEventArgs = Windows.UI.Xaml.Controls.ItemClickEventArgs;

    /// <summary>
    /// The model for the app's main page.
    /// </summary>
    internal class Logic
    {
        /// <summary>
        /// The data bindng target object.
        /// </summary>
        private readonly AppPageModel target;

        /// <summary>
        /// Initializes a new instance of the <see cref="Logic"/> class.
        /// </summary>
        /// <param name="target">The data bindng target object.</param>
        public Logic(AppPageModel target)
        {
            // The constructor only wires handlers; every later reaction of this class to the page
            // model comes from the subscriptions registered below.
            this.target = target;

            Action updateReadyToSearch =
                () =>
                {
                    // ReadyToSearch is set only once all three flags are true, so it does not
                    // matter which of them becomes true last. It is never set back to false here.
                    if (this.target.GeoBlockDone &&
                        this.target.PlatformLoaded &&
                        this.target.MapReady)
                    {
                        this.target.ReadyToSearch = true; // Will let the UI enable
                    }
                };
            this.target.ListenFor("MapReady", updateReadyToSearch);
            this.target.ListenFor("GeoBlockDone", updateReadyToSearch);
            this.target.ListenFor("PlatformLoaded", updateReadyToSearch);

            // When the collection object is replaced, the handlers move from the old instance to
            // the new one, so the count is not observed on both or on neither.
            this.target.PreviewFor("CustomLocationCollection",
                (IResultCollection o, IResultCollection n) =>
                {
                    o.MovePropertyChangedHandler(n, "Count", this.UpdateCanAddCustomPin);

                    // For the CustomLocationCollection, the count doesn't do a simple go from 0 to 1.
                    // It can choose to load the other custom locations and make the count 50.
                    // This is why there is a listener on the Count changed event for the CustomLocationCollection
                    o.MovePropertyChangedHandler(n, "Count", this.UpdateClearCommandAvailable);
                });

            // The stack raises both a collection change and a Count change; the first saves the
            // top result and the second updates visibility and the clear command.
            this.target.PreviewFor("ResultBackStack",
                (ObservableStack<IResultCollection> o, ObservableStack<IResultCollection> n) =>
                {
                    o.MoveCollectionChangedHandler(n, this.resultBackStack_CollectionChanged);
                    o.MovePropertyChangedHandler(n, "Count", this.resultBackStack_CountChanged);
                });

            this.target.PreviewFor("NearbySearchRequest",
                (MapSearch<SearchData> o, MapSearch<SearchData> n) =>
                {
                    o.MovePropertyChangedHandler(n, this.MapSearchRequest_PropertyChanged);
                });

            this.target.PreviewFor("MapSearchRequest",
                (MapSearch<SearchData> o, MapSearch<SearchData> n) =>
                {
                    o.MovePropertyChangedHandler(n, this.MapSearchRequest_PropertyChanged);
                });
            
            this.target.PreviewFor("VenueSearchRequest",
                (VenueSearchData o, VenueSearchData n) =>
                {
                    o.MovePropertyChangedHandler(n, this.VenueSearchRequest_PropertyChanged);
                });
            

            this.target.PreviewFor("LandmarkSearchRequest",
                (VenueSearchData o, VenueSearchData n) =>
                {
                    o.MovePropertyChangedHandler(n, this.VenueSearchRequest_PropertyChanged);
                });

            this.target.PreviewFor("DirectionsRequest",
                (DirectionsData o, DirectionsData n) =>
                {
                    o.MovePropertyChangedHandler(n, this.Directions_PropertyChanged);
                });


            
            // Changing the selected place can change whether anything is left to clear.
            this.target.ListenFor("SelectedPlace", () => this.UpdateClearCommandAvailable());

            this.target.ListenFor("CurrentResults",
                () =>
                {
                    // LoadFrom the last selected resultcollection
                    if (App.LoadingFromFile && this.target.CurrentResults != null)
                    {
                        // This runs only while restoring from file, so the saved selection comes
                        // back without overwriting a selection the user made during the session.
                        this.target.CurrentResults.GetLastSelectedPlace(this.target);
                    }
                });

            this.target.ListenFor("MaxCustomPins", () => this.UpdateCanAddCustomPin());

            this.target.ListenFor("ShowDetails",
                () =>
                {
                    if (this.target.ShowDetails)
                    {
                        this.target.VerticalListHidden = false; // Shows the vertical list
                        this.target.ShowResultStack = true; // Do not hide result stack while displaying details page
                    }
                    else if (this.target.ResultBackStack != null && this.target.ResultBackStack.Count == 0)
                    {
                        this.target.ShowResultStack = false;
                        this.target.VerticalListHidden = true; // Hides the vertical list
                    }
                });
        }

        private void Directions_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            
        }

        private void MapSearchRequest_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            
        }

        /// <summary>
        /// Methods used to limit the number of times the logic required to add a custom pin is evaulated
        /// </summary>
        private void UpdateCanAddCustomPin()
        {
            // The comparison is strict, so once Count equals MaxCustomPins no further pin can be
            // added.
            target.CanAddCustomPin = target.CustomLocationCollection.Count < target.MaxCustomPins;
        }

        private void UpdateClearCommandAvailable()
        {
            // Both the result stack and the custom locations must be non-null here, because Count
            // and Any are called on them without a check.
            target.ClearCommandAvailable = target.ResultBackStack.Count > 0 || target.CustomLocationCollection.Any();
        }


        private void VenueSearchRequest_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            
        }

        /// <summary>
        /// Occurs after an item in the collection has changed, or the entire list has been refreshed.
        /// </summary>
        /// <param name="sender">The <see cref="ObservableStack&lt;IResultCollection&gt;"/> whose contents have changed.</param>
        /// <param name="e">The event data.</param>
        private void resultBackStack_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // The cast assumes the sender is always the result stack. Any other sender gives null,
            // and the Count access then throws.
            var collection = sender as ObservableStack<IResultCollection>;

            IResultCollection result = null;

            if (collection.Count > 0)
            {
                // The peek item has been changed. Let's save it.
                result = collection.Peek();
                // Only the top of the stack is written to the file. The setting stores the file
                // name, and it is set to null when the stack empties so no stale file is reloaded.
                string json = ((ResultCollection)result).Serialize().Stringify();
                Helper.WriteFile("Last_Result.json", json);
                ApplicationData.Current.LocalSettings.Values["Last_Result"] = "Last_Result.json";
            }
            else
            {
                ApplicationData.Current.LocalSettings.Values["Last_Result"] = null;
            }

            // The selection is stored on the outgoing collection only if it belongs to that
            // collection, so a place from another result set is never recorded as its selection.
            if (this.target.CurrentResults != null && this.target.CurrentResults.ToList().Contains(this.target.SelectedPlace))
            {
                // Saving the selected place state to the previous collection
                this.target.CurrentResults.LastItemSelected = this.target.SelectedPlace;
            }

            // An empty stack leaves result null, which clears CurrentResults.
            this.target.CurrentResults = result;

            if (this.target.CurrentResults != null && this.target.CurrentResults.LastItemSelected != null)
            {
                // Setting the selected place to the last selected place from saved state
                this.target.SelectedPlace = this.target.CurrentResults.LastItemSelected;
            }

            if (this.target.CurrentResults != null && this.target.CurrentResults.RouteLine != null)
            {
                // Show the summary automatically when summary is loaded
                var summary = this.target.CurrentResults.OfType<DrivingSummaryData>().FirstOrDefault();
                if (summary != null)
                {
                    // Only the first driving summary in a route result is opened.
                    summary.SummaryCommand.Execute(null);
                }
            }
        }

        /// <summary>
        /// Occurs after an item in the result stack collection has changed,
        /// </summary>
        private void resultBackStack_CountChanged()
        {
            // Visibility is updated before the clear command, but the two do not depend on each
            // other.
            this.resultStack_DetermineVisibility();
            this.UpdateClearCommandAvailable();
        }

        /// <summary>
        /// Determines the visibility of the ResultListUserControl (ResultStackHolder in XAML) and the VerticalList based on the number of results in CurrentResults
        /// </summary>
        private void resultStack_DetermineVisibility()
        {
            if (this.target.ResultBackStack != null)
            {
                if (this.target.ResultBackStack.Count == 0)
                {
                    this.target.ShowResultStack = false;
                    this.target.VerticalListHidden = true;
                }
                else if (this.target.ResultBackStack.Count > 0)
                {
                    this.target.ShowResultStack = true;
                    this.target.VerticalListHidden = false;
                }
            }
        }
    }
}
