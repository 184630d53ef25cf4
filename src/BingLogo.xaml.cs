using System.Collections.Generic;
using System.Linq;
using Windows.System.UserProfile;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Shapes;
using Bing.Maps;

namespace Map
{
    public sealed partial class BingLogo : UserControl
    {
        #region DependencyProperty: LogoBrush

        public static DependencyProperty LogoBrushProperty =
            DependencyProperty.Register("LogoBrush",
                typeof(Brush),
                typeof(BingLogo),
                new PropertyMetadata((Brush)null, LogoBrushChanged));

        // Applies the new brush to the fill of the logo paths.
        private static void LogoBrushChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            BingLogo bingLogo = d as BingLogo;
            // A null brush leaves the current fills in place; it does not reset them.
            if (e.NewValue != null)
            {
                var brush = e.NewValue as Brush;

                // This updates the logo brush or fill. 
                // Paths tagged "Orange" are skipped.
                IEnumerable<Path> paths = bingLogo.en.Children.OfType<Path>().Where(p => (p.Tag == null) || (p.Tag.ToString() != "Orange")).
                    Concat(bingLogo.zh.Children.OfType<Path>().Where(p => (p.Tag == null) || (p.Tag.ToString() != "Orange")));
                foreach (var path in paths)
                {
                    path.Fill = brush;
                }
            }
        }

        /// <summary>
        /// Logo brush (mostly black or white)
        /// </summary>
        public Brush LogoBrush
        {
            get
            {
                return (Brush)GetValue(LogoBrushProperty);
            }
            set
            {
                SetValue(LogoBrushProperty, value);
            }
        }
        #endregion

        #region DependencyProperty: LogoStyle

        public static DependencyProperty LogoStyleProperty =
            DependencyProperty.Register("LogoStyle",
                typeof(string),
                typeof(BingLogo),
                new PropertyMetadata("en", LogoStyleChanged));

        private static void LogoStyleChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            BingLogo bingLogo = d as BingLogo;
            // when setting the LogoStyle, we update the name of the logo to show.
            // Setting WhichChild does that.
            bingLogo.panel.WhichChild = e.NewValue as string;
        }

        /// <summary>
        /// Base logo from which we derive, should be "en" or "zh-Hans" etc.
        /// </summary>
        public string LogoStyle
        {
            get
            {
                return (string)GetValue(LogoStyleProperty);
            }
            set
            {
                SetValue(LogoStyleProperty, value);
            }
        }
        #endregion

        public BingLogo()
        {
            InitializeComponent();
            // The panel is told to load right after InitializeComponent, so the default "en" child
            // is shown before any LogoStyle is set.
            panel.InvokeLoaded();
        }
    }
}
