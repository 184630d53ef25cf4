using System;

using Windows.Foundation;
using Windows.Foundation.Collections;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Navigation;

namespace Map.Controls
{
  public sealed class PrintRatings : Control
  {
    /// <summary>
    /// The default style keyed on this type supplies the template that shows PrintRating.
    /// </summary>
    public PrintRatings()
    {
      this.DefaultStyleKey = typeof(PrintRatings);
    }

    public double PrintRating
    {
      get { return (double)GetValue(PrintRatingProperty); }
      set { SetValue(PrintRatingProperty, value); }
    }

    /// <summary>
    /// This is a static field, so Register runs once for the type rather than once per new
    /// PrintRatings object.
    /// </summary>
    public static readonly DependencyProperty PrintRatingProperty =
      DependencyProperty.Register("PrintRating", typeof(Double), typeof(PrintRatings), new PropertyMetadata(0.0));

  }
}
