/*
 * Shows a feedback form in a flyout pane, built for the current feedback session. On load it uses
 * the page model's session if there is one. Otherwise it restores a session saved as a string in
 * local settings, or else starts a map feedback session from the current map center, bounds and
 * view state. The session becomes the DataContext, and a form template is chosen by session type.
 * For some session types a separate address form is spliced into that form at a fixed spot.
 * Unloading clears the form, and text box focus events drive the HasFocus flag.
 */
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

        /// <summary>
        /// Read through App.Current.Model on every access, so it reflects whatever model the app
        /// holds at that moment.
        /// </summary>
        private DataTypes.AppPageModel PageModel => App.Current.Model;

        /// <summary>
        /// Starts false; set true by Settings_TextBox_GotFocus and false by
        /// Settings_TextBox_LostFocus, and exposed read-only through HasFocus.
        /// </summary>
        private bool hasFocus = false;
        public bool HasFocus { get{return hasFocus;} }

        private void AppSettingsFeedback_LayoutUpdated(object sender, object e)
        {
            // Scales the header down only when its text is wider than its container. The
            // ActualWidth > 0 test keeps None before the container is measured. For example, text
            // 300 in a 250 container gives Uniform, while a container of 0 gives None.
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
                // The saved session is a string that GetFeedbackInstance turns back into a session
                // object.
                var restoredFeedback = ApplicationData.Current.LocalSettings.Values[FeedbackSession.PLM_FEEDBACK] as string;
                if (!String.IsNullOrEmpty(restoredFeedback))
                {
                    session = this.PageModel.FeedbackSession = FeedbackSession.GetFeedbackInstance(restoredFeedback);
                    // The saved value is cleared right after restoring, so it is used only once
                    // and a later load does not restore it again.
                    ApplicationData.Current.LocalSettings.Values[FeedbackSession.PLM_FEEDBACK] = null;
                }
                // Covers both nothing saved and a saved string that GetFeedbackInstance could not
                // turn into a session.
                if (session == null)
                {
                    // New session
                    session = this.PageModel.FeedbackSession
                        = new BaseMapFeedbackSession(this.PageModel.HighFrequencyModel.MapCenter, this.PageModel.HighFrequencyModel.MapBounds, this.PageModel.MapViewState);
                }
            }


            if (session != null)
            {
                // Set before the form is added, so the form picks up the session as its
                // DataContext once it joins FeedbackContents.
                this.DataContext = session;

                // Update UI

                var formTemplate = FeedbackTypeTemplateSelector.Value.SelectTemplate(session, null);
                // LoadContent builds a new element tree on each call, so every load gets its own
                // form instance.
                var form = formTemplate.LoadContent() as UIElement;

                if (session is BusinessDetailsFeedbackSession)
                {
                    var addressTemplate = FeedbackAddressTypeTemplateSelector.Value.SelectTemplate(session, null);
                    var  addressForm = addressTemplate.LoadContent() as UIElement;
                    var formPanel = form as StackPanel;

                    // Inserting at the phone field's index places the address form just before it
                    // and moves Phone down one. For example, Phone at 3 leaves the address form at
                    // 3 and Phone at 4.
                    var phoneField = formPanel.FindName("Phone") as UIElement;
                    var phoneIndex = formPanel.Children.IndexOf(phoneField);

                    formPanel.Children.Insert(phoneIndex, addressForm);
                }
                else if (session is VenueItemDetailsFeedbackSession)
                {
                    var addressTemplate = FeedbackAddressTypeTemplateSelector.Value.SelectTemplate(session, null);
                    var notInThisLocationAddressForm = addressTemplate.LoadContent() as UIElement;

                    var incorrectInformationAddressForm = addressTemplate.LoadContent() as UIElement;

                    var emptyNewVenueAddressForm = addressTemplate.LoadContent() as UIElement;

                    int phoneIndex = -1;

                    var formPanel = form as StackPanel;

                    var updateVenuePanel = formPanel.FindName("UPDATE_VENUE_INFORMATION") as StackPanel;

                    var notInThisLocationPanel = updateVenuePanel.FindName("UPDATE_VENUE_INFORMATION.NOT_IN_THIS_LOCATION") as StackPanel;
                    // Each form gets its own LoadContent() copy because one UIElement can have
                    // only one parent; reusing the first copy in the other two containers would throw when it
                    // is inserted again.
                    phoneIndex = notInThisLocationPanel.Children.IndexOf(notInThisLocationPanel.FindName("UPDATE_VENUE_INFORMATION.NOT_IN_THIS_LOCATION.Phone") as UIElement);
                    notInThisLocationPanel.Children.Insert(phoneIndex, notInThisLocationAddressForm);

                    var incorrectInformationPanel = updateVenuePanel.FindName("UPDATE_VENUE_INFORMATION.INCORRECT_INFORMATION") as StackPanel;
                    // The anchor here is named PhoneURL, while the panel above uses Phone; each
                    // FindName must match the name used in that template.
                    phoneIndex = incorrectInformationPanel.Children.IndexOf(incorrectInformationPanel.FindName("UPDATE_VENUE_INFORMATION.INCORRECT_INFORMATION.PhoneURL") as UIElement);
                    incorrectInformationPanel.Children.Insert(phoneIndex, incorrectInformationAddressForm);

                    var emptyNewVenuePanel = formPanel.FindName("EMPTY_NEW_VENUE") as StackPanel;
                    phoneIndex = emptyNewVenuePanel.Children.IndexOf(emptyNewVenuePanel.FindName("EMPTY_NEW_VENUE.PhoneUrl") as UIElement);
                    emptyNewVenuePanel.Children.Insert(phoneIndex, emptyNewVenueAddressForm);
                }
                else if (session is SearchResultsFeedbackSession)
                {
                    var addressTemplate = FeedbackAddressTypeTemplateSelector.Value.SelectTemplate(session, null);
                    var addressForm = addressTemplate.LoadContent() as UIElement;
                    var formPanel = form as StackPanel;

                    // The business panel is nested inside RESULT_NOT_RETURNED, so it is looked up
                    // through that parent panel.
                    var resultNotReturnedPanel = formPanel.FindName("RESULT_NOT_RETURNED") as StackPanel;
                    var businessPanel = resultNotReturnedPanel.FindName("RESULT_NOT_RETURNED.BUSINESS") as StackPanel;
                    int phoneIndex = businessPanel.Children.IndexOf(businessPanel.FindName("RESULT_NOT_RETURNED.BUSINESS.PhoneURL") as UIElement);
                    businessPanel.Children.Insert(phoneIndex, addressForm);
                }
                else if (session is MyLocationFeedbackSession)
                {
                    var addressTemplate = FeedbackAddressTypeTemplateSelector.Value.SelectTemplate(session, null);
                    var addressForm = addressTemplate.LoadContent() as UIElement;
                    var formPanel = form as StackPanel;

                    var fixAddressPanel = formPanel.FindName("FIX_ADDRESS") as StackPanel;
                    var addressTitleIndex = fixAddressPanel.Children.IndexOf(fixAddressPanel.FindName("FIX_ADDRESS.AddressTitle") as UIElement);
                    // Unlike the other types, the address form goes after the anchor here (index +
                    // 1). For example, AddressTitle at 0 puts the address form at 1.
                    fixAddressPanel.Children.Insert(addressTitleIndex + 1, addressForm);
                }

                // Called only after all inserts into the form are done, and before the form is
                // shown.
                session.ResetIfNeeded();

                // The form is added last, so it appears with its address sections already in
                // place.
                this.FeedbackContents.Children.Add(form);
            }

        }

        private void AppSettingsFeedback_Unloaded(object sender, object e)
        {
            // Loaded adds a new form each time, so without this clear a second load would stack
            // another form under the first.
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
            // Terms and privacy links share launchUrl, which takes the target URL from the clicked
            // HyperlinkButton's Tag.
            this.launchUrl(sender);
        }

        private void Privacy_Click(object sender, RoutedEventArgs e)
        {
            this.launchUrl(sender);
        }

        private async void FB_Privacy_Click(object sender, RoutedEventArgs e)
        {
            // Same as launchUrl, written inline: the Tag is turned into a string and passed to
            // SafeLaunchUri.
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
        /// Both selectors are static and lazy, so each is loaded from its packaged XAML once, on
        /// first use, and then shared by every instance of this pane.
        /// </summary>
        private static Lazy<FeedbackTypeTemplateSelector> FeedbackTypeTemplateSelector = new Lazy<FeedbackTypeTemplateSelector>(() =>
            Helper.LoadXamlComponent<FeedbackTypeTemplateSelector>("ms-appx:///Feedback/FeedbackTypeTemplateSelector.xaml"));
        private static Lazy<FeedbackAddressTypeTemplateSelector> FeedbackAddressTypeTemplateSelector = new Lazy<FeedbackAddressTypeTemplateSelector>(() =>
            Helper.LoadXamlComponent<FeedbackAddressTypeTemplateSelector>("ms-appx:///Feedback/FeedbackAddressTypeTemplateSelector.xaml"));
    }
}
