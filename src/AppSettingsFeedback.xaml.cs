using System;
using Map.Feedback;
using Map.Utils;
using Windows.Storage;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Map.Controls;

namespace Map
{
    public sealed partial class AppSettingsFeedback : FlyoutPane
    {
        public AppSettingsFeedback()
        {
            this.InitializeComponent();
            this.OptionsHeader.Text = Map.Common.ResourceManager.Instance.FeedbackCaption;
            this.SubmitButton.Content = Map.Common.ResourceManager.Instance.AppFeedbackButtonSubmit;
            this.CancelButton.Content = Map.Common.ResourceManager.Instance.AppFeedbackButtonCancel;
        }

        private DataTypes.AppPageModel PageModel => App.Current.Model;

        private bool hasFocus = false;
        public bool HasFocus { get{return hasFocus;} }

        private void AppSettingsFeedback_LayoutUpdated(object sender, object e)
        {
            // The header shrinks to fit only when it is wider than its container. The ActualWidth
            // > 0 check skips the layout passes before the container has been measured.
            if (this.OptionsHeader.ActualWidth > this.HeaderContainer.ActualWidth && this.HeaderContainer.ActualWidth > 0)
            {
                this.HeaderViewbox.Stretch = Windows.UI.Xaml.Media.Stretch.Uniform;
            }
            else
            {
                this.HeaderViewbox.Stretch = Windows.UI.Xaml.Media.Stretch.None;
            }
        }

        private void AppSettingsFeedback_Loaded(object sender, object e)
        {
            var session = this.PageModel.FeedbackSession;
            // Restore previous session
            if (session == null)
            {
                var restoredFeedback = ApplicationData.Current.LocalSettings.Values[FeedbackSession.PLM_FEEDBACK] as string;
                if (!String.IsNullOrEmpty(restoredFeedback))
                {
                    session = this.PageModel.FeedbackSession = FeedbackSession.GetFeedbackInstance(restoredFeedback);
                    // The saved report is cleared once it has been read, so it is restored a
                    // single time; later loads take the in-memory session from the page model.
                    ApplicationData.Current.LocalSettings.Values[FeedbackSession.PLM_FEEDBACK] = null;
                }
                // Either no report was saved or GetFeedbackInstance gave back null for the saved
                // string, so a base map report starts from the current map center, bounds and view
                // state.
                if (session == null)
                {
                    // New session
                    session = this.PageModel.FeedbackSession
                        = new BaseMapFeedbackSession(this.PageModel.HighFrequencyModel.MapCenter, this.PageModel.HighFrequencyModel.MapBounds, this.PageModel.MapViewState);
                }
            }


            if (session != null)
            {
                // The session is set as DataContext before the template content is added, so the
                // bindings in the inserted forms resolve against this report.
                this.DataContext = session;

                // Update UI

                var template1 = FeedbackTypeTemplateSelector.Value.SelectTemplate(session, null);
                var r = template1.LoadContent() as UIElement;

                if (session is BusinessDetailsFeedbackSession)
                {
                    var template3 = FeedbackAddressTypeTemplateSelector.Value.SelectTemplate(session, null);
                    var  r3 = template3.LoadContent() as UIElement;
                    var r3Parent = r as StackPanel;

                    var canChangeOrder = r3Parent.FindName("Phone") as UIElement;
                    // The address block is inserted at the index of "Phone", so it shows just
                    // above the phone field. If FindName gives null, IndexOf returns -1 and Insert
                    // throws.
                    var i3 = r3Parent.Children.IndexOf(canChangeOrder);

                    r3Parent.Children.Insert(i3, r3);
                }
                else if (session is VenueItemDetailsFeedbackSession)
                {
                    var template21 = FeedbackAddressTypeTemplateSelector.Value.SelectTemplate(session, null);
                    var r21 = template21.LoadContent() as UIElement;

                    var r22 = template21.LoadContent() as UIElement;

                    var r23 = template21.LoadContent() as UIElement;

                    int r2Index = -1;

                    var r2Parent = r as StackPanel;

                    var r2Incomplete = r2Parent.FindName("UPDATE_VENUE_INFORMATION") as StackPanel;

                    var _1stupdateContainer = r2Incomplete.FindName("UPDATE_VENUE_INFORMATION.NOT_IN_THIS_LOCATION") as StackPanel;
                    // Each form gets its own LoadContent() copy because one UIElement can have
                    // only one parent; reusing r21 in the other two containers would throw when it
                    // is inserted again.
                    r2Index = _1stupdateContainer.Children.IndexOf(_1stupdateContainer.FindName("UPDATE_VENUE_INFORMATION.NOT_IN_THIS_LOCATION.Phone") as UIElement);
                    _1stupdateContainer.Children.Insert(r2Index, r21);

                    var _2ndupdateContainer = r2Incomplete.FindName("UPDATE_VENUE_INFORMATION.INCORRECT_INFORMATION") as StackPanel;
                    r2Index = _2ndupdateContainer.Children.IndexOf(_2ndupdateContainer.FindName("UPDATE_VENUE_INFORMATION.INCORRECT_INFORMATION.PhoneURL") as UIElement);
                    _2ndupdateContainer.Children.Insert(r2Index, r22);

                    var _emptyVenueContainer1 = r2Parent.FindName("EMPTY_NEW_VENUE") as StackPanel;
                    r2Index = _emptyVenueContainer1.Children.IndexOf(_emptyVenueContainer1.FindName("EMPTY_NEW_VENUE.PhoneUrl") as UIElement);
                    _emptyVenueContainer1.Children.Insert(r2Index, r23);
                }
                else if (session is SearchResultsFeedbackSession)
                {
                    var template31 = FeedbackAddressTypeTemplateSelector.Value.SelectTemplate(session, null);
                    var r31 = template31.LoadContent() as UIElement;
                    var r31Parent = r as StackPanel;

                    var r31Incomplete = r31Parent.FindName("RESULT_NOT_RETURNED") as StackPanel;
                    var _srnraContainer = r31Incomplete.FindName("RESULT_NOT_RETURNED.BUSINESS") as StackPanel;
                    int _srnrvi = _srnraContainer.Children.IndexOf(_srnraContainer.FindName("RESULT_NOT_RETURNED.BUSINESS.PhoneURL") as UIElement);
                    _srnraContainer.Children.Insert(_srnrvi, r31);
                }
                else if (session is MyLocationFeedbackSession)
                {
                    var template41 = FeedbackAddressTypeTemplateSelector.Value.SelectTemplate(session, null);
                    var r41 = template41.LoadContent() as UIElement;
                    var r41Parent = r as StackPanel;

                    var jdo = r41Parent.FindName("FIX_ADDRESS") as StackPanel;
                    var ddoo = jdo.Children.IndexOf(jdo.FindName("FIX_ADDRESS.AddressTitle") as UIElement);
                    // Here the address goes after "FIX_ADDRESS.AddressTitle", not before a field,
                    // so the title stays above it. If the title is missing, -1 + 1 puts it first.
                    jdo.Children.Insert(ddoo + 1, r41);
                }

                // This runs after the form is built and before it is shown, so any reset reaches
                // the bound fields before they are displayed.
                session.ResetIfNeeded();

                this.FeedbackContents.Children.Add(r);
            }

        }

        private void AppSettingsFeedback_Unloaded(object sender, object e)
        {
            // The built form is dropped when the pane unloads, so the next load adds one fresh
            // tree instead of piling a second copy under the first.
            this.FeedbackContents.Children.Clear();
        }

        public void FocusOnTextbox()
        {
        }

        private void BackButton_Click(object sender, RoutedEventArgs e)
        {
            this.CloseAndGoToSettings();
        }

        private void TermsOfUse_Click(object sender, RoutedEventArgs e)
        {
            this.launchUrl(sender);
        }

        private void Privacy_Click(object sender, RoutedEventArgs e)
        {
            this.launchUrl(sender);
        }

        /// <summary>
        /// The link target comes from the button's Tag, so each link in the template carries its
        /// own address.
        /// </summary>
        private async void FB_Privacy_Click(object sender, RoutedEventArgs e)
        {
            await Map.Utils.Helper.SafeLaunchUri(((sender as HyperlinkButton).Tag).ToString());

        }

        private async void launchUrl(object sender)
        {
            await Map.Utils.Helper.SafeLaunchUri(((sender as HyperlinkButton).Tag).ToString());
        }

        private void Settings_TextBox_LostFocus(object sender, RoutedEventArgs e)
        {
            hasFocus = false;
        }

        private void Settings_TextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            hasFocus = true;
        }

        /// <summary>
        /// The selectors are loaded from XAML once, on first use, and then shared by every instance
        /// of this pane.
        /// </summary>
        private static Lazy<FeedbackTypeTemplateSelector> FeedbackTypeTemplateSelector = new Lazy<FeedbackTypeTemplateSelector>(() =>
            Helper.LoadXamlComponent<FeedbackTypeTemplateSelector>("ms-appx:///Feedback/FeedbackTypeTemplateSelector.xaml"));
        private static Lazy<FeedbackAddressTypeTemplateSelector> FeedbackAddressTypeTemplateSelector = new Lazy<FeedbackAddressTypeTemplateSelector>(() =>
            Helper.LoadXamlComponent<FeedbackAddressTypeTemplateSelector>("ms-appx:///Feedback/FeedbackAddressTypeTemplateSelector.xaml"));
    }
}
