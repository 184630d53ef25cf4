/*
 * A modal message dialog shown in a popup, holding body text, an optional image, an optional
 * hyperlink and one to three command buttons. The constructor validates its inputs and builds the
 * buttons, but it does not attach any handlers. OnLoaded resizes the content to the model's window
 * rectangle, subscribes to window-size and app-bar changes, and hooks every button's Click event.
 * OnUnloaded undoes each of these steps. Clicking any button, or opening the app bars, closes the
 * popup.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DataTypes;
using Utils;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Automation;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.Imaging;

namespace Map.Controls
{
    public sealed partial class CustomMessageDialog
    {
        private readonly AppPageModel model;
        /// <summary>
        /// Kept so that OnLoaded and OnUnloaded can add and remove the same Click handler on each
        /// button.
        /// </summary>
        private readonly List<AutomationButton> buttons = new List<AutomationButton>();

        public CustomMessageDialog(IEnumerable<global::Utils.CommandObject> commands, string bodyText,
            Uri imageUri = null, string hyperlinkText = null, Uri hyperlinkUri = null)
        {
            if (bodyText.IsNullOrWhiteSpace())
            {
                throw new ArgumentException("Dialog must contain body text.");
            }

            // The sequence is enumerated by Any, by Count and again by the loop below, so it must
            // yield the same items each time. For example, four commands throw here before any UI
            // is built.
            if (commands == null || !commands.Any() || commands.Count() > 3)
            {
                throw new ArgumentException("Dialog must contain at least 1 but no more than 3 commands.");
            }

            this.InitializeComponent();

            model = App.Current.Model;
            // With right-to-left flow, the popup is offset by the main page's ActualWidth. That
            // width is read only once, here, at construction.
            FlowDirection = model.UiFlowDirection;
            if (model.UiFlowDirection == FlowDirection.RightToLeft)
            {
                Popup.HorizontalOffset = MainPage.globalPage.ActualWidth;
            }

            AutomationButton automationButton;
            foreach (var command in commands)
            {
                // A blank caption throws partway through the loop, and any buttons already added
                // to ButtonsPanel stay there.
                if (command.Caption.IsNullOrWhiteSpace())
                {
                    throw new ArgumentException("The caption property on each CommandObject must not be null or whitespace.");
                }
                // Each command is bound through Command, while its caption serves as both the
                // visible text and the automation name.
                automationButton = new AutomationButton();
                automationButton.Command = command;
                automationButton.Content = command.Caption;
                AutomationProperties.SetName(automationButton, command.Caption);
                automationButton.IsTabStop = true;
                automationButton.Style = Application.Current.Resources["NormalButtonDarkThemeStyle"] as Style;
                automationButton.MinWidth = 90;
                automationButton.Margin = new Thickness(4, 0, 0, 0);
                if (!command.Tip.IsNullOrWhiteSpace())
                {
                    AutomationProperties.SetHelpText(automationButton, command.Tip);
                }

                var tip = command.AccessKey;
                // The access key is set only when its text form is not blank.
                if (!tip.ToString().IsNullOrWhiteSpace())
                {
                    AutomationProperties.SetAccessKey(automationButton, command.AccessKey.ToString());
                }

                ButtonsPanel.Children.Add(automationButton);
                buttons.Add(automationButton);
            }

            if (!bodyText.IsNullOrWhiteSpace())
            {
                BodyText.Text = bodyText;
            }
            else
            {
                BodyTextScroller.Visibility = Visibility.Collapsed;
            }

            // Each optional part is hidden when its input is absent, so that no empty space is
            // left for it.
            if (imageUri != null)
            {
                MessageImage.Source = new BitmapImage(imageUri);
            }
            else
            {
                MessageImage.Visibility = Visibility.Collapsed;
            }

            // The link is shown only when both a target and some non-blank text are given.
            if ((hyperlinkUri != null) && !hyperlinkText.IsNullOrWhiteSpace())
            {
                Link.NavigateUri = hyperlinkUri;
                Link.Content = hyperlinkText;
            }
            else
            {
                Link.Visibility = Visibility.Collapsed;
            }
        }

        public void Show()
        {
            Popup.IsOpen = true;
        }

        public void Close()
        {
            Popup.IsOpen = false;
        }

        /// <summary>
        /// Runs when the popup opens: the dialog covers the window, follows its size and the app
        /// bars, and each button closes it after running its command.
        /// </summary>
        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            // The size is applied once immediately, because the listener registered next fires
            // only on later changes to WindowRect.
            OnWindowBoundsChanged();
            model.ListenFor("WindowRect", OnWindowBoundsChanged);
            model.ListenFor("AppBarsOpen", OnAppBarsOpenChanged);
            foreach (var button in buttons)
            {
                button.Click += ButtonClicked;
            }
        }

        /// <summary>
        /// Removing the handlers here keeps them from piling up if the dialog is loaded again.
        /// </summary>
        private void OnUnloaded(object sender, RoutedEventArgs e)
        {
            model.StopListeningFor("WindowRect", OnWindowBoundsChanged);
            model.StopListeningFor("AppBarsOpen", OnAppBarsOpenChanged);
            foreach (var button in buttons)
            {
                button.Click -= ButtonClicked;
            }
        }

        /// <summary>
        /// Every button shares this handler, so any choice closes the dialog. The chosen action
        /// itself is carried out through the button's Command.
        /// </summary>
        private void ButtonClicked(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void OnWindowBoundsChanged()
        {
            // The content grid matches the window rectangle, so the dialog covers the whole
            // window.
            ContentGrid.Width = model.WindowRect.Width;
            ContentGrid.Height = model.WindowRect.Height;
        }

        private void OnAppBarsOpenChanged()
        {
            // Only the opening of the app bars closes the dialog; closing them does not reopen it.
            if (model.AppBarsOpen)
            {
                Close();
            }
        }
    }
}
