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
  public sealed class Ratings : Control
  {
    public Ratings()
    {
      // The default style keyed on this type supplies the template that shows Rating.
      this.DefaultStyleKey = typeof(Ratings);
    }

    public double Rating
    {
      get { return (double) GetValue(RatingProperty); }
      set { SetValue(RatingProperty, value); }
    }

    /// <summary>
    /// This is a static field, so Register runs once for the type rather than once per new Ratings
    /// object.
    /// </summary>
    public static readonly DependencyProperty RatingProperty =
      DependencyProperty.Register("Rating", typeof(Double), typeof(Ratings), new PropertyMetadata(0.0));

  }
}
