using System;
using System.Collections.Generic;
using System.Linq;

using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace Map.Controls
{
  public class MultiPanel : Grid
  {
    private Dictionary<string, FrameworkElement> childrenMap;

    public static DependencyProperty WhichChildProperty = DependencyProperty.Register("WhichChild",
                                                                                      typeof(String),
                                                                                      typeof(MultiPanel),
                                                                                      new PropertyMetadata(String.Empty,
                                                                                                           new PropertyChangedCallback(WhichPropertyChanged)));


    ///<summary>
    /// We store the name of the page to show in WhichChild, NOT an integer index. This is safer and more useful as we can change the Z-order of the children at design-time and the app should continue to work as exprected. 
    ///</summary>
    public string WhichChild
    {
      get { return (string) (GetValue(WhichChildProperty).ToString()); }
      set { SetValue(WhichChildProperty, value); }
    }


    private static void WhichPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
      MultiPanel mp = d as MultiPanel;

      if (mp != null)
      {
        string oldName = e.OldValue as string;
        string newName = e.NewValue as string;

        // Hide the old child before showing the new one, so that when both names are the same,
        // that child ends up visible.
        mp.setChildVisibility(oldName, Visibility.Collapsed);
        mp.setChildVisibility(newName, Visibility.Visible);
      }
    }

    private void setChildVisibility(string name, Visibility vis)
    {
      // The map is only filled by LoadedHandler, so a change made before InvokeLoaded runs is
      // applied there instead; once it is filled, a null name throws here.
      if (childrenMap != null && childrenMap.ContainsKey(name))
      {
        childrenMap[name].Visibility = vis;
      }
    }

    /// <summary>
    /// Fills the name map and sets each child's visibility in one pass.
    /// </summary>
    public void InvokeLoaded()
    {
      LoadedHandler(this, null);
    }

    private void LoadedHandler(object sender, RoutedEventArgs e)
    {
      // Child names become the keys, so two children with the same Name make ToDictionary throw,
      // and an unnamed child is keyed by the empty string.
      childrenMap = Children.OfType<FrameworkElement>().ToDictionary(fe => fe.Name);

      foreach (var item in childrenMap)
      {
        var key = item.Key;
        var value = item.Value;
        // The only child left visible is the one whose Name equals WhichChild; if no name matches,
        // every child is collapsed.
        if (key == WhichChild)
        {
          value.Visibility = Visibility.Visible;
        }
        else
        {
          value.Visibility = Visibility.Collapsed;
        }
      }
    }

  }
}
