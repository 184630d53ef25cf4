/*
 * Draws a grid of evenly spaced lines over the control and rebuilds it whenever the control is
 * resized. Each size change removes the previous lines from ContentRoot and clears the two
 * tracking lists, then adds new vertical and horizontal lines through AddGridLine using the
 * current spacing, colour and thickness. Lines added by AddGridLine are tracked in the same lists,
 * so the next resize removes them too.
 */
using System.Collections.Generic;
using Windows.Foundation;
using Windows.Foundation.Collections;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Navigation;
using Windows.UI.Xaml.Shapes;
using Windows.UI;

namespace Map
{
    public sealed partial class MapGrid : UserControl
    {
        private List<Polyline> verticalLines = new List<Polyline>();
        private List<Polyline> horizontalLines = new List<Polyline>();
        int spacing;
        Color lineColor;
        int thickness;

        public MapGrid()
        {
            this.InitializeComponent();
            this.SizeChanged += MapGrid_SizeChanged;
        }

        /// <summary>
        /// Thickness, spacing and colour are read only when lines are created, so changing them
        /// affects only lines drawn at the next resize.
        /// </summary>
        public int LineThickness
        {
            get { return this.thickness; }
            set { this.thickness = value; }
        }

        public int LineSpacing
        {
            get { return this.spacing; }
            set { this.spacing = value; }
        }

        public Color LineColor
        {
            get { return this.lineColor; }
            set { this.lineColor = value; }
        }

        void MapGrid_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Get number of hlines and vlines to draw
            int noOfHorizontal = (int)e.NewSize.Width / spacing;
            // The width-based count sets how many vertical lines are drawn, and the height-based
            // count sets how many horizontal lines are drawn.
            int noOfVertical = (int)e.NewSize.Height / spacing;

            // Remove previously drawn lines
            foreach (var old in verticalLines)
            {
                this.ContentRoot.Children.Remove(old);
            }
            foreach (var old in horizontalLines)
            {
                this.ContentRoot.Children.Remove(old);
            }
            verticalLines.Clear();
            horizontalLines.Clear();

            // Redraw verticalLines
            for(int i = 1; i < noOfHorizontal; i++)
            {
                // Starting at 1 and stopping before the count skips both edges: a width of 250
                // with spacing 50 gives a count of 5 and vertical lines at x = 50, 100, 150 and
                // 200.
                AddGridLine(spacing * i, 0, (int)e.NewSize.Height, true);
            }

            // Redraw horizontalLines
            for (int i = 1; i < noOfVertical; i++)
            {
                AddGridLine(0, spacing * i, (int)e.NewSize.Width, false);
            }
        }

        public void AddGridLine(int xStart, int yStart, int length, bool isVertical)
        {
            // create line points
            var line = new Polyline();
            var start = new Point(xStart, yStart);
            // A vertical line extends downward by length from its start point, and a horizontal
            // line extends to the right.
            var end = (isVertical) 
                ? new Point(xStart, yStart + length) 
                : new Point(xStart + length, yStart);

            line.Points.Add(start);
            line.Points.Add(end);

            line.StrokeThickness = this.thickness;
            line.Stroke = new SolidColorBrush(this.lineColor);
            Canvas.SetZIndex(line, 102);
            this.ContentRoot.Children.Add(line);
            if (isVertical)
            {
                verticalLines.Add(line);
            }
            else
            {
                horizontalLines.Add(line);
            }
        }
    }
}
