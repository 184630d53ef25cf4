namespace Map.Controls
{
    using System;
    using System.Linq;
    using Windows.ApplicationModel.DataTransfer;
    using Windows.UI.ApplicationSettings;
    using Windows.UI.Xaml;
    using Windows.UI.Xaml.Controls;

    /// <summary>
    /// The content of a SettingsFlyout: the search, directions, favorites, nearby filter and
    /// settings panels derive from it. It has the width PaneWidth names and knows the flyout that
    /// shows it, so it can hand that width to the flyout's popup and close the flyout.
    /// </summary>
    public class FlyoutPane : ContentControl
    {
        public static readonly DependencyProperty PaneWidthProperty = DependencyProperty.Register(
            "PaneWidth",
            typeof(FlyoutPaneWidth),
            typeof(FlyoutPane),
            new PropertyMetadata(FlyoutPaneWidth.Fixed346, PaneWidthChanged));

        public FlyoutPane()
        {
            this.Width = (double)FlyoutPaneWidth.Fixed346;
        }

        public FlyoutPaneWidth PaneWidth
        {
            get { return (FlyoutPaneWidth)GetValue(PaneWidthProperty); }
            set { SetValue(PaneWidthProperty, value); }
        }

        /// <summary>
        /// The pane's title, as its XAML gives it.
        /// </summary>
        public string Header { get; set; }

        /// <summary>
        /// The flyout that has this pane as its content, or null; SettingsFlyout sets it.
        /// </summary>
        internal SettingsFlyout Owner { get; set; }

        /// <summary>
        /// Called by the flyout when it opens; the popup then gets the pane's width.
        /// </summary>
        public void NotifyOpening()
        {
            this.ApplyPaneWidth();
        }

        /// <summary>
        /// Closes the flyout and shows the system settings pane again, which is where the settings
        /// panels were opened from.
        /// </summary>
        protected void CloseAndGoToSettings()
        {
            if (this.Owner != null)
            {
                this.Owner.IsOpen = false;
            }

            SettingsPane.Show();
        }

        /// <summary>
        /// Paste handler for the pane's single-line text boxes: text on the clipboard is inserted in
        /// place of the selection with its lines joined by spaces, so an address copied over
        /// several lines arrives whole.
        /// </summary>
        protected async void HandlePaste(object sender, TextControlPasteEventArgs e)
        {
            var textBox = sender as TextBox;
            DataPackageView clipboard = Clipboard.GetContent();
            if (textBox == null || !clipboard.Contains(StandardDataFormats.Text))
            {
                return;
            }

            // Handled must be set before the first await, or the box pastes on its own as well.
            e.Handled = true;
            string text = ToSingleLine(await clipboard.GetTextAsync());
            int start = textBox.SelectionStart;
            textBox.Text = textBox.Text.Remove(start, textBox.SelectionLength).Insert(start, text);
            textBox.SelectionStart = start + text.Length;
        }

        /// <summary>
        /// Joins the non-blank lines of the text, each trimmed, with single spaces; e.g.
        /// "1 Main St\r\n Seattle" gives "1 Main St Seattle".
        /// </summary>
        internal static string ToSingleLine(string text)
        {
            return string.Join(" ", text.Split('\r', '\n').Select(line => line.Trim()).Where(line => line.Length > 0));
        }

        private static void PaneWidthChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((FlyoutPane)d).ApplyPaneWidth();
        }

        private void ApplyPaneWidth()
        {
            double width = (double)this.PaneWidth;
            this.Width = width;
            if (this.Owner != null)
            {
                this.Owner.NotifyPaneWidth(width);
            }
        }
    }
}
