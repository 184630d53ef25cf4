using DataTypes;
using System;
using System.Linq;
using System.Runtime.InteropServices.WindowsRuntime;
using Windows.Foundation;
using Windows.Foundation.Collections;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.Animation;
using Windows.UI.Xaml.Shapes;
using Map.Common;
using Map.Model;

namespace Map.Controls
{
    public sealed partial class FilterResults 
    {
        public static readonly DependencyProperty FilterVisibleProperty =
            DependencyProperty.Register("FilterVisible", typeof (bool), typeof (FilterResults), null);

        public static readonly DependencyProperty ResultsProperty =
            DependencyProperty.Register("Results", typeof (ResultCollection), typeof (FilterResults),
                new PropertyMetadata(null,
                    SignalPropertyChange("Results", (me, e) =>
                    {
                        // Runs before PropertyChanged is raised. A null collection leaves
                        // SelectedItem unchanged.
                        if (e.NewValue != null)
                        {
                            var results = e.NewValue as ResultCollection;
                            // A selection that exists in the new collection's filters is carried
                            // over to that collection. Otherwise the control takes the
                            // collection's last selection. A new collection without filters
                            // therefore replaces the current selection.
                            if (me.SelectedItem != null && results.Filters != null && results.Filters.Contains(me.SelectedItem))
                            {
                                results.LastFilterSelected = me.SelectedItem;
                            }
                            else
                            {
                                // This goes through the SelectedItem setter. The setter writes the
                                // value back to Results.LastFilterSelected and also sets the
                                // list's selected item.
                                me.SelectedItem = results.LastFilterSelected;
                            }
                        }                        
                    })));
        
        public static readonly DependencyProperty FilterItemTemplateSelectorProperty =
            DependencyProperty.Register("FilterItemTemplateSelector", typeof (DataTemplateSelector), typeof (FilterResults),
                null);

        /// <summary>
        ///     The delegate that notifies that the Filters informationis expanded or collapsed.
        /// </summary>
        /// <param name="isExpanded">Indicates if th Filters information is expanded or not.</param>
        public delegate void FilterExpansionStateChanged(bool isExpanded);


        public event FilterExpansionStateChanged OnFilterExpansionStateChanged;
        private bool alwaysHideOnSelection;
        private LayoutState currentLayoutState;
        /// <summary>
        /// Gets or sets a value indicating whether always hide on selection.
        /// </summary>
        /// <value>
        ///   <c>true</c> if [always hide on selection]; otherwise, <c>false</c>.
        /// </value>
        public bool AlwaysHideOnSelection
        {
            get
            {
                return alwaysHideOnSelection;
            }
            set
            {
                alwaysHideOnSelection = value;
            }
        }

        /// <summary>
        /// Gets or sets the current layout state.
        /// </summary>
        /// <value>
        /// The current layout state.
        /// </value>
        public LayoutState CurrentLayoutState
        {
            get
            {
                return currentLayoutState;
            }

            set
            {
                currentLayoutState = value;
                this.UpdateFilter(); 
            }
        }

        public double filterListHeight;

        private void Expando_Loaded(object sender, RoutedEventArgs e)
        {   
            // Each load starts collapsed. The items handler is attached on every Loaded event, so
            // repeated loads add it again.
            this.HeaderCheckBox.IsChecked = false;
            this.FilterListView.Items.VectorChanged += Items_VectorChanged;      
        }

        /// <summary>
        /// Collapse features List and discard it to show the map.
        /// </summary>
        /// <param name="hide">Indicates if the list should be hidden or not.</param>
        public void CollapseListOnSelection(bool hide)
        {
            if (hide)
            {
                 var isChecked = this.HeaderCheckBox.IsChecked;
                 // This is true only when IsChecked is true. Both null and false fail the test.
                 if ((isChecked.GetValueOrDefault() && isChecked.HasValue)==true)
                 {
                     this.HeaderCheckBox.IsChecked = false;
                     // A zero-second animation snaps the header shut with no visible slide. The
                     // expansion event is still raised, reporting false.
                     Animation(0);   
                 }
            }
        }

        /// <summary>
        /// Handles the VectorChanged event of the Items control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="event">The <see cref="IVectorChangedEventArgs" /> instance containing the event data.</param>
        private void Items_VectorChanged(IObservableVector<object> sender, IVectorChangedEventArgs @event)
        {
            // NaN height lets the container size itself to the new item count. UpdateLayout runs
            // before UpdateFilter, so the remeasure happens before the height is computed.
            this.FilterContainer.Height = double.NaN;
            this.UpdateLayout();
            this.UpdateFilter();
        }        

        /// <summary>
        ///     Sets or Gets the value to show the Filter results
        /// </summary>
        public bool FilterVisible
        {
            get { return (bool) GetValue(FilterVisibleProperty); }
            set { SetValue(FilterVisibleProperty, value); }
        }

        /// <summary>
        ///     Gets or sets the results displayed.
        /// </summary>>
        public ResultCollection Results
        {
            get { return (ResultCollection) GetValue(ResultsProperty); }
            set { SetValue(ResultsProperty, value); }
        }

        /// <summary>
        ///     Gets or sets the item template selector.
        /// </summary>
        /// <value>
        ///     The item template selector.
        /// </value>
        public DataTemplateSelector FilterItemTemplateSelector
        {
            get { return (DataTemplateSelector) GetValue(FilterItemTemplateSelectorProperty); }
            set { SetValue(FilterItemTemplateSelectorProperty, value); }
        }

        /// <summary>
        /// Handles the Tapped event of the HeaderCheckBox control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="TappedRoutedEventArgs" /> instance containing the event data.</param>
        private void HeaderCheckBox_Tapped(object sender, TappedRoutedEventArgs e)
        {
          // Tapped and Click can both fire for a single tap or click. When that happens the
          // animation starts twice, and the event is raised twice with the same state.
          Animation(0.5);          
        }

        /// <summary>
        /// Handles the Click event of the HeaderCheckBox control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="RoutedEventArgs" /> instance containing the event data.</param>
        private void HeaderCheckBox_Click(object sender, RoutedEventArgs e)
        {
            Animation(0.5);
        }

        /// <summary>
        /// Launch the animation using a specific number of seconds.
        /// </summary>
        /// <param name="seconds">Seconds to use on the animation.</param>
        private void Animation(double seconds)
        {
            // Both animations share one duration and easing, so the mask grows at the same rate as
            // the panel slides down.
            var duration = (new Duration(TimeSpan.FromSeconds(seconds)));

            Storyboard sb = new Storyboard();
            var heightAnim = new DoubleAnimation
            {
                Duration = duration,
                EasingFunction = new QuarticEase { EasingMode = EasingMode.EaseOut }
            };
            // Height is not a composition property, so its animation does not run without
            // EnableDependentAnimation.
            heightAnim.EnableDependentAnimation = true;
            Storyboard.SetTarget(heightAnim, this.ExpanderRectangle);
            Storyboard.SetTargetProperty(heightAnim, "(UIElement.Height)");

            var translateAnim = new DoubleAnimation
            {
                Duration = duration,
                EasingFunction = new QuarticEase { EasingMode = EasingMode.EaseOut }
            };

            Storyboard.SetTarget(translateAnim, this.FilterStackPanel);


            // The panel sits at a negative top margin of filterListHeight. Translating it by the
            // same amount brings the list fully into view.
            Storyboard.SetTargetProperty(translateAnim, "(UIElement.RenderTransform).(CompositeTransform.TranslateY)");


            // Only a checked box targets the open height. Unchecked and null both close to 0.
            if (this.HeaderCheckBox.IsChecked.GetValueOrDefault() && this.HeaderCheckBox.IsChecked.HasValue)
            {
                heightAnim.To = filterListHeight;
                translateAnim.To = filterListHeight;
            }
            else
            {
                heightAnim.To = 0;
                translateAnim.To = 0;
            }

            sb.Children.Add(heightAnim);
            sb.Children.Add(translateAnim);
            sb.Begin();
            if (this.OnFilterExpansionStateChanged != null)
            {
                // IsChecked.Value throws if the checkbox is indeterminate (null). The event is
                // raised as soon as the animation starts, not when it finishes.
                this.OnFilterExpansionStateChanged(this.HeaderCheckBox.IsChecked.Value);
            }
        }

        private void FilterContainerGrid_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            ((sender as Grid).Clip as RectangleGeometry).Rect = new Rect(0,0, e.NewSize.Width , e.NewSize.Height);     
        }

        public Filter SelectedItem
        {
            get
            {
                return GetValue(SelectedItemProperty) as Filter;
            }
            set
            {             
                // The collection's remembered filter is kept in step, and the header checkbox
                // content is bound to it.
                if (Results != null)
                {
                    Results.LastFilterSelected = value;
                }
               
                SetValue(SelectedItemProperty, value);
                FilterListView.SelectedItem = value;
            }
        }
        public static DependencyProperty SelectedItemProperty =
            DependencyProperty.Register("SelectedItem", typeof(Filter),
                typeof(FilterResults), null);

        private static PropertyChangedCallback SignalPropertyChange(string propertyName, Action<FilterResults, DependencyPropertyChangedEventArgs> core = null)
        {
            return (d, e) =>
            {
                var me = d as FilterResults;
                if (core != null)
                {
                    core(me, e);
                }

                // PropertyChanged begins with an empty handler, so this call never meets a null
                // event.
                me.PropertyChanged(me, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            };
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged = (o, a) => { };

        /// <summary>
        /// Handles the OnKeyUp event of the HeaderCheckBox control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="KeyRoutedEventArgs"/> instance containing the event data.</param>
        private void HeaderCheckBox_OnKeyUp(object sender, KeyRoutedEventArgs e)
        {
            if (e.Key == Windows.System.VirtualKey.Enter)
            {
                // Toggles before animating, because the keyboard does not go through the
                // checkbox's own click toggle.
                this.HeaderCheckBox.IsChecked = !this.HeaderCheckBox.IsChecked;
                Animation(0.5);
                e.Handled = true;
            }
        }


        /// <summary>
        /// Handles the OnItemClick event of the FilterListView control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="ItemClickEventArgs"/> instance containing the event data.</param>
        private void FilterListView_OnItemClick(object sender, ItemClickEventArgs e)
        {
            var filter = e.ClickedItem as Filter;

            this.SelectFilter(filter);
            this.FilterListView.SelectedItem = filter;
        }


        /// <summary>
        /// Handles the OnKeyUp event of the FilterListView control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="KeyRoutedEventArgs"/> instance containing the event data.</param>
        private void FilterListView_OnKeyUp(object sender, KeyRoutedEventArgs e)
        {
            if (sender is ListView && e.Key == Windows.System.VirtualKey.Enter)
            {
                var filter = (sender as ListView).SelectedItem as Filter;

                this.SelectFilter(filter);
                e.Handled = true;
            }
        }

        /// <summary>
        /// Selects the filter.
        /// </summary>
        /// <param name="filter">The filter.</param>
        private void SelectFilter(Filter filter)
        {
            // Throws if Results is null. Choosing the filter that is already selected does
            // nothing: no callback and no collapse.
            if(filter != null && filter != this.Results.LastFilterSelected)
            {
                this.SelectedItem = filter;
                filter.OnFilterSelect(filter, null);
                // Collapses when either the filter itself or the control asks to hide on
                // selection.
                this.CollapseListOnSelection(filter.HideOnSelection || this.AlwaysHideOnSelection);
            }
        }


        /// <summary>
        /// Updates the filter.
        /// </summary>
        private void UpdateFilter()
        {
            CompositeTransform transform = new CompositeTransform();
            // Each row is 40 pixels tall, or 60 for settings results. Example: 3 filters in
            // MapOnly mode give 3*40+1 = 121.
            var rowHeight = 40;
             
            if (this.Results == null)
            {
                return;
            }

            if (this.Results.ResultKind == ResultCollectionType.Setting)
            {
                rowHeight = 60;
            }
            // With zero or one filter, filterListHeight stays at its previous value.
            if (this.Results.Filters != null && this.Results.Filters.Count > 1)
            {
                if (CurrentLayoutState == LayoutState.MapOnly)
                {
                    filterListHeight = (rowHeight * this.Results.Filters.Count) + 1;                    
                }
                else
                {
                    // Outside MapOnly the list is capped at five rows, for example 5*40+1 = 201.
                    // Longer lists scroll instead.
                    filterListHeight = (rowHeight * 5) + 1;
                }
               
            }

            if (this.HeaderCheckBox.IsChecked.GetValueOrDefault() && this.HeaderCheckBox.IsChecked.HasValue)
            {
                transform.TranslateY = filterListHeight;
                this.ExpanderRectangle.Height = (filterListHeight);
            }
            else
            {
                transform.TranslateY = 0;
                this.ExpanderRectangle.Height = 0;
            }
            this.FilterListView.Height = filterListHeight;
            // The list height can shrink, so this keeps the selected filter visible after the
            // resize.
            this.FilterListView.ScrollIntoView(this.FilterListView.SelectedItem);
            this.FilterStackPanel.RenderTransform = transform;
            // The negative margin hides the panel above the clip when closed. TranslateY then
            // cancels the margin when open.
            this.FilterStackPanel.Margin = new Thickness(0, -(filterListHeight), 0, 0);
            
        } 
    }
}
