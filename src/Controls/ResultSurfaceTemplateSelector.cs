/*
 * Template selector that holds a back-button data template settable from XAML.
 */
using DataTypes;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Map.Model;
using Utils;

namespace Map.Controls
{
    public class ResultSurfaceTemplateSelector : DataTemplateSelector
    {
        public DataTemplate BackButtonTemplate { get; set; }
    }
}
