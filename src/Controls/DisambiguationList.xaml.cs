/*
 * Shows candidate places for a directions disambiguation step and passes a tapped candidate on to
 * ItemClicked subscribers. Setting DisambiguationSource rebinds the list view, refreshes the
 * header and scrolls to the first candidate, while changing IsLocationOnlyDisambig only refreshes
 * the header. The header text comes from the app-wide model's disambiguation parameters, not from
 * this control's own properties, so the model must be updated before either property changes.
 */
namespace Map.Controls
{
    using DataTypes;

    using Map.Diagnostics;

    using System.Collections.ObjectModel;

    using global::Utils;

    using Windows.UI.Xaml;
    using Windows.UI.Xaml.Controls;

    public sealed partial class DisambiguationList : UserControl
    {
        public DisambiguationList()
        {
            this.InitializeComponent();
            // The candidates are shown by the disambiguation entry of the results list's templates.
            this.disambigListView.ItemTemplateSelector = Map.Utils.Helper.LoadXamlComponent<PlaceTemplateSelector>("ms-appx:///Templates/ListTemplateSelector.xaml");
            // Default heading, shown until a property change recomputes the header.
            this.DirectionsPanelDisambiguation.Text = Map.Common.ResourceManager.Instance.DisambigHeading;
        }

        /// <summary>
        /// Custom accessors wrap a private delegate that starts as a no-op lambda, so raising it
        /// never needs a null check.
        /// </summary>
        public event ItemClickEventHandler ItemClicked
        {
            add { itemClicked += value; }
            remove { itemClicked -= value; }
        }

        public static DependencyProperty DisambiguationSourceProperty =
            DependencyProperty.Register(
                "DisambiguationSource",
                typeof(ObservableCollection<Place>),
                typeof(DisambiguationList),
                new PropertyMetadata(null, DisambiguationSourceChanged));

        public ObservableCollection<Place> DisambiguationSource
        {
            get { return this.GetValue(DisambiguationSourceProperty) as ObservableCollection<Place>; }
            set
            {
                this.SetValue(DisambiguationSourceProperty, value);
                // Bindings and direct SetValue calls skip this setter, so the change callback
                // below repeats this assignment to cover them.
                this.disambigListView.ItemsSource = this.DisambiguationSource;
            }
        }

        private static void DisambiguationSourceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            MapsEventSource.Log.TraceDirectionsDisambiguationListChanged();

            DisambiguationList me = d as DisambiguationList;
            me.disambigListView.ItemsSource = me.DisambiguationSource;
            me.SetHeaderText();

            // Scrolling to the first candidate resets any earlier scroll position; a null or empty
            // collection leaves the view where it was.
            if (me.DisambiguationSource != null && me.DisambiguationSource.Count > 0)
            {
                me.disambigListView.ScrollIntoView(me.DisambiguationSource[0]);
            }
        }

        public static DependencyProperty IsLocationOnlyDisambigProperty =
            DependencyProperty.Register(
                "IsLocationOnlyDisambig",
                typeof(bool),
                typeof(DisambiguationList),
                new PropertyMetadata(false, IsLocationOnlyDisambigChanged));

        public bool IsLocationOnlyDisambig
        {
            get { return (bool)this.GetValue(IsLocationOnlyDisambigProperty); }
            set { this.SetValue(IsLocationOnlyDisambigProperty, value); }
        }

        private static void IsLocationOnlyDisambigChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            DisambiguationList me = d as DisambiguationList;
            me.SetHeaderText();
        }

        /// <summary>
        /// No-op default that keeps the invoke in DisambigListItemClick safe when nobody has
        /// subscribed.
        /// </summary>
        private ItemClickEventHandler itemClicked = (s, a) => { };

        void SetHeaderText()
        {
            AppPageModel model = App.Current.Model;
            // The locations-only case gets a counted title naming the ambiguous endpoint's query;
            // every other case gets the generic heading.
            if (model.DisambiguationParameters.DisambigLocationsOnly)
            {
                // Stays empty for any mode other than OriginOnly or DestinationOnly, so the title
                // is then formatted with an empty location.
                string questionableLoc = string.Empty;
                if (model.DisambiguationParameters.DirectionDisambiguationMode == DisambiguationMode.OriginOnly)
                {
                    questionableLoc = model.DisambiguationParameters.OriginDisambigQuery;
                }
                else if (model.DisambiguationParameters.DirectionDisambiguationMode == DisambiguationMode.DestinationOnly)
                {
                    questionableLoc = model.DisambiguationParameters.DestinationDisambigQuery;
                }
                // Counts the model's list, not DisambiguationSource. Example: with 3 origin
                // candidates, the plural format receives 3 as argument 0 and the origin query as
                // argument 1.
                int howMany = model.DisambiguationParameters.DirectionDisambiguationList.Count;
                if (howMany == 1)
                {
                    this.DirectionsPanelDisambiguation.Text =
                        string.Format(Map.Common.ResourceManager.Instance.DisambiguationCompressedTitleSingular, howMany, questionableLoc);
                }
                else
                {
                    this.DirectionsPanelDisambiguation.Text =
                        string.Format(Map.Common.ResourceManager.Instance.DisambiguationCompressedTitlePlural, howMany, questionableLoc);
                }
            }
            else
            {
                this.DirectionsPanelDisambiguation.Text = Map.Common.ResourceManager.Instance.DisambigHeading;
            }
        }

        private void DisambigListItemClick(object sender, ItemClickEventArgs e)
        {
            MapsEventSource.Log.TraceDirectionsDisambiguationSelected();
            // Logs the selection, then forwards the original sender and arguments unchanged.
            this.itemClicked(sender, e);
        }
    }
}
