namespace Map
{
    using System;
    using System.Collections.ObjectModel;
    using System.Threading.Tasks;
    using Windows.Foundation;
    using Windows.UI.Popups;
    using Windows.UI.Xaml;
    using Windows.UI.Xaml.Controls;
    using Windows.UI.Xaml.Controls.Primitives;
    using Windows.UI.Xaml.Media;

    /// <summary>
    /// A dialog over the whole window with a title, a message and one button per command. The
    /// title is a toggle that shows or hides the message. Choosing a command closes it and means
    /// the user goes on with the sign-in; dismissing it (tapping outside) chooses nothing.
    /// </summary>
    public class MessageDialogWithToggle
    {
        private readonly string content;
        private readonly string title;
        private readonly Collection<string> commands;

        public MessageDialogWithToggle(string content, string title, Collection<string> commands)
        {
            this.content = content;
            this.title = title;
            this.commands = commands;
            this.ClickedCommandIndex = -1;
            this.Created = DateTime.Now;
        }

        /// <summary>
        /// When the dialog was created.
        /// </summary>
        public DateTime Created { get; private set; }

        /// <summary>
        /// When the user chose a command or dismissed the dialog.
        /// </summary>
        public DateTime Activated { get; private set; }

        /// <summary>
        /// The command chosen, or null when the dialog was dismissed.
        /// </summary>
        public IUICommand ClickedCommand { get; private set; }

        /// <summary>
        /// The position of the chosen command in the list given to the constructor; -1 when none.
        /// </summary>
        public int ClickedCommandIndex { get; private set; }

        /// <summary>
        /// Whether the message was shown (the title toggle checked) when the dialog closed.
        /// </summary>
        public bool IsChecked { get; private set; }

        /// <summary>
        /// True when a command was chosen, false when the dialog was dismissed.
        /// </summary>
        public bool IsRequestedSignIn { get; private set; }

        /// <summary>
        /// Shows the dialog; the task ends when it closes.
        /// </summary>
        public Task ShowAsync()
        {
            var closed = new TaskCompletionSource<bool>();
            Rect bounds = Window.Current.Bounds;
            var popup = new Popup { IsLightDismissEnabled = true };

            var message = new TextBlock { Text = this.content, TextWrapping = TextWrapping.Wrap };
            var toggle = new ToggleButton { Content = this.title, IsChecked = true };
            toggle.Checked += (sender, e) => message.Visibility = Visibility.Visible;
            toggle.Unchecked += (sender, e) => message.Visibility = Visibility.Collapsed;

            var buttons = new StackPanel { Orientation = Orientation.Horizontal, HorizontalAlignment = HorizontalAlignment.Right };
            for (int i = 0; i < this.commands.Count; i++)
            {
                int index = i;
                var button = new Button { Content = this.commands[index] };
                button.Click += (sender, e) =>
                {
                    this.ClickedCommand = new UICommand(this.commands[index]);
                    this.ClickedCommandIndex = index;
                    this.IsRequestedSignIn = true;
                    popup.IsOpen = false;
                };
                buttons.Children.Add(button);
            }

            var panel = new StackPanel { VerticalAlignment = VerticalAlignment.Center, Margin = new Thickness(40) };
            panel.Children.Add(toggle);
            panel.Children.Add(message);
            panel.Children.Add(buttons);
            popup.Child = new Border
            {
                Width = bounds.Width,
                Height = bounds.Height,
                Background = (Brush)Application.Current.Resources["ApplicationPageBackgroundThemeBrush"],
                Child = panel
            };

            popup.Closed += (sender, e) =>
            {
                this.Activated = DateTime.Now;
                this.IsChecked = toggle.IsChecked == true;
                closed.TrySetResult(true);
            };
            popup.IsOpen = true;
            return closed.Task;
        }
    }
}
