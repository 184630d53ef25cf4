/*
 * Argument type for reverse geocoding; it declares no members.
 */
using Utils;
using Windows.Foundation;
using Windows.UI.Xaml.Controls;
using DataTypes;
using Map.Search;

namespace Map.Requests
{
    public class ReverseGeocoderArguments
    {
    }
}
