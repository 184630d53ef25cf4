/*
 * A log view whose text box is resized to fill the control, and to which entries are appended,
 * each preceded by a three-line asterisk banner.
 */
using System;
using System.Runtime.InteropServices.WindowsRuntime;
using Windows.Foundation;
using Windows.Foundation.Collections;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Navigation;

namespace Map
{
    public sealed partial class MapLog : UserControl
    {
        public MapLog()
        {
            this.InitializeComponent();
            this.SizeChanged += MapLog_SizeChanged;
        }

        private void MapLog_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Keeps the text box matching the control's new size on every resize.
            LogTextbox.Width = e.NewSize.Width;
            LogTextbox.Height = e.NewSize.Height;
        }

        public void AddEndty(string entry)
        {
            // Add a delimiter and the entry to the log textbox
            this.LogTextbox.Text += "*************" + Environment.NewLine;
            this.LogTextbox.Text += "****ENTRY****" + Environment.NewLine;
            this.LogTextbox.Text += "*************" + Environment.NewLine;
            // The entry gets no trailing newline, so the banner of the next entry follows directly
            // after its last character.
            this.LogTextbox.Text += entry;
        }
    }
}
