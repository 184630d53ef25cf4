namespace Map
{
    using Windows.UI;
    using Windows.UI.Xaml.Controls;
    using Windows.UI.Xaml.Media;
    using Windows.UI.Xaml.Shapes;

    /// <summary>
    /// The circle around my location. MePoi adds it to the map at the location, sets the
    /// circle's diameter from the accuracy radius and gives it negative margins of half the
    /// diameter, so that it is centred on the location.
    /// </summary>
    public sealed class AccuracyCircle : UserControl
    {
        public AccuracyCircle()
        {
            this.Circle = new Ellipse()
            {
                Fill = new SolidColorBrush(Color.FromArgb(0x33, 0x00, 0x72, 0xC6)),
                Stroke = new SolidColorBrush(Color.FromArgb(0xAA, 0x00, 0x72, 0xC6)),
                StrokeThickness = 1,
                IsHitTestVisible = false
            };
            this.IsHitTestVisible = false;
            this.Content = this.Circle;
        }

        public Ellipse Circle { get; private set; }
    }
}
