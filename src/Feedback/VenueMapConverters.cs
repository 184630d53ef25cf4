/*
 * XAML value converters for the feedback forms. Most of them turn an enum-valued property into a
 * check state or a Visibility by comparing the member's name with the string ConverterParameter,
 * so each control in markup names the one member it stands for. The two-way ones reverse this with
 * Enum.Parse on that same parameter and write that member back to the source. A few invert the
 * test, remap a member before comparing, or ignore the parameter and test a result surface
 * instead. None of the converters holds any state, and where binding back is not supported,
 * ConvertBack returns null.
 */
using Utils;
using System;
using Windows.UI;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.Imaging;
using Windows.UI.Xaml.Shapes;

namespace Map.Feedback
{
    /// <summary>
    /// Maps a feedback type to a bool for a check state. The result is true only for the control
    /// whose ConverterParameter equals the bound member's name.
    /// </summary>
    public class VenueItemFeedbackTypeConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, String language)
        {
            bool isChecked = false;
            string radioButtonType = parameter as string;
            // This is an unboxing cast, so a null value throws NullReferenceException and a value
            // of another type throws InvalidCastException, instead of returning false.
            VenueItemDetailsFeedbackType reportType = (VenueItemDetailsFeedbackType)value;
            // A missing or non-string parameter becomes null, which never equals a member name, so
            // the result is false. For example, value INCORRECT_INFORMATION gives true with
            // parameter "INCORRECT_INFORMATION" and false with "NOT_IN_THIS_LOCATION".
            if (reportType.ToString() == radioButtonType)
            {
                isChecked = true;
            }
            else
            {
                isChecked = false;               
            }
            return isChecked;        
        }

        public object ConvertBack(object value, Type targetType, object parameter, String language)
        {
            string radioButtonType = parameter as string;
            // The parameter must be an exact, case-sensitive member name. A null parameter throws
            // NullReferenceException on ToString, and an unknown name makes Enum.Parse throw
            // ArgumentException.
            VenueItemDetailsFeedbackType reportType = (VenueItemDetailsFeedbackType)Enum.Parse(typeof(VenueItemDetailsFeedbackType), radioButtonType.ToString());
            // A true value writes the parsed member back unchanged. A false value keeps
            // INCORRECT_INFORMATION and replaces any other parsed member with
            // NOT_IN_THIS_LOCATION. A null value throws on the bool unboxing.
            if ((bool)value == false)
            {              
                if (reportType == VenueItemDetailsFeedbackType.INCORRECT_INFORMATION)
                {
                    reportType = Feedback.VenueItemDetailsFeedbackType.INCORRECT_INFORMATION;
                }
                else
                {
                    reportType = Feedback.VenueItemDetailsFeedbackType.NOT_IN_THIS_LOCATION;
                }              
            }
            return reportType;
        }
    }

    /// <summary>
    /// Shows an element only when the name of the bound venue details type equals the
    /// ConverterParameter, and collapses it for every other type and for a null parameter.
    /// </summary>
    public class NewVenueItemFeedbackVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, String language)
        {
            var visibility = Visibility.Collapsed;
            var filterValue = parameter as string;
            VenueDetailsType mapItemType = (VenueDetailsType)value;
            if (mapItemType.ToString() == filterValue)
            {
                visibility = Visibility.Visible;
            }
            return visibility;
        }

        /// <summary>
        /// Ignores the incoming value and returns the member named by the parameter, with the same
        /// parsing rules and exceptions as the other two-way converters here.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, String language)
        {
            var stringParam = parameter as string;
            VenueDetailsType mapItemType = 
                (VenueDetailsType)Enum.Parse(typeof(VenueDetailsType), stringParam.ToString());
            return mapItemType;       
        }
    }

    /// <summary>
    /// Applies the same name match as VenueItemFeedbackTypeConverter to
    /// VenueItemDetailsFeedbackType, but yields Visibility instead of bool.
    /// </summary>
    public class VenueItemFeedbackTypeToVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, String language)
        {
            var visibility = Visibility.Collapsed;
            var filterValue = parameter as string;
            VenueItemDetailsFeedbackType reportType = (VenueItemDetailsFeedbackType)value;
            if (reportType.ToString() == filterValue)
            {
                visibility = Visibility.Visible;             
            }
            return visibility;
        }

        public object ConvertBack(object value, Type targetType, object parameter, String language)
        {
            var stringParam = parameter as string;
            VenueItemDetailsFeedbackType reportType = 
                (VenueItemDetailsFeedbackType)Enum.Parse(typeof(VenueItemDetailsFeedbackType), stringParam.ToString());
            // Mirrors VenueItemFeedbackTypeConverter.ConvertBack with Visibility in place of bool.
            // Visible writes back the parameter's member. Any other Visibility keeps
            // INCORRECT_INFORMATION and turns every other member into NOT_IN_THIS_LOCATION. A
            // value that is not a boxed Visibility throws on the cast.
            if ((Visibility)value != Visibility.Visible)
            {
                if (reportType == VenueItemDetailsFeedbackType.INCORRECT_INFORMATION)
                {
                    reportType = Feedback.VenueItemDetailsFeedbackType.INCORRECT_INFORMATION;
                }
                else
                {
                    reportType = Feedback.VenueItemDetailsFeedbackType.NOT_IN_THIS_LOCATION;
                }
            }
            return reportType;        
        }
    }

    /// <summary>
    /// Visible only for the base-map feedback type named by the parameter. Its ConvertBack writes
    /// that named type back regardless of the value.
    /// </summary>
    public class BaseMapFeedbackTypeToVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            var visibility = Visibility.Collapsed;
            var filterValue = parameter as string;

            BaseMapFeedbackType reportType = (BaseMapFeedbackType)value;
            if (reportType.ToString() == filterValue)
            {
                visibility = Visibility.Visible;
            }
            return visibility;
        }

        public object ConvertBack(object value, Type targetType, object parameter, String language)
        {
            var stringParam = parameter as string;
            BaseMapFeedbackType reportType =
                (BaseMapFeedbackType)Enum.Parse(typeof(BaseMapFeedbackType), stringParam.ToString());        
            return reportType;
        }      
    }

    /// <summary>
    /// This is the inverse of BaseMapFeedbackTypeToVisibilityConverter. The element stays visible
    /// for every feedback type except the one named by the parameter, and a null parameter keeps it
    /// visible for all types.
    /// </summary>
    public class BaseMapFeedbackButtonsVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            var visibility = Visibility.Visible;
            var filterValue = parameter as string;

            BaseMapFeedbackType reportType = (BaseMapFeedbackType)value;
            if (reportType.ToString() == filterValue)
            {
                visibility = Visibility.Collapsed;
            }
            return visibility;
        }

        public object ConvertBack(object value, Type targetType, object parameter, String language)
        {
            return null;
        }      
    }

    /// <summary>
    /// Applies the same name-match rule to BaseMapProblemType, and its ConvertBack returns the
    /// parameter's member whatever the value is.
    /// </summary>
    public class BaseMapProblemTypeToVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            var visibility = Visibility.Collapsed;
            var filterValue = parameter as string;

            BaseMapProblemType problemType = (BaseMapProblemType)value;
            if (problemType.ToString() == filterValue)
            {
                visibility = Visibility.Visible;
            }
            return visibility;
        }

        public object ConvertBack(object value, Type targetType, object parameter, String language)
        {           
            var stringParam = parameter as string;
            BaseMapProblemType problemType =
                (BaseMapProblemType)Enum.Parse(typeof(BaseMapProblemType), stringParam.ToString());
            return problemType;                 
        }     
    }

    /// <summary>
    /// Applies a one-way name match on SearchResultsProblemType, so nothing is written back.
    /// </summary>
    public class SearchResultsFeedbackTypeToVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            var visibility = Visibility.Collapsed;
            var filterValue = parameter as string;

            SearchResultsProblemType problemType = (SearchResultsProblemType)value;
            if (problemType.ToString() == filterValue)
            {
                visibility = Visibility.Visible;
            }
            return visibility;
        }

        public object ConvertBack(object value, Type targetType, object parameter, String language)
        {
            return null;
        }    
    }

    /// <summary>
    /// Applies a one-way name match on SearchResultsSearchType.
    /// </summary>
    public class SearchResultsSearchTypeToVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            var visibility = Visibility.Collapsed;
            var filterValue = parameter as string;

            SearchResultsSearchType problemType = (SearchResultsSearchType)value;
            if (problemType.ToString() == filterValue)
            {
                visibility = Visibility.Visible;
            }
            return visibility;
        }

        public object ConvertBack(object value, Type targetType, object parameter, String language)
        {
            return null;
        }
    }
   
    /// <summary>
    /// This is the inverse of SearchResultsSearchTypeToVisibilityConverter on the same enum. Given
    /// the same value and parameter, the two converters always return opposite Visibility values.
    /// </summary>
    public class SearchResultsPlaceTypeToVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            var visibility = Visibility.Visible;
            var filterValue = parameter as string;

            SearchResultsSearchType searchType = (SearchResultsSearchType)value;
            if (searchType.ToString() == filterValue)
            {
                visibility = Visibility.Collapsed;
            }
            return visibility;
        }

        public object ConvertBack(object value, Type targetType, object parameter, String language)
        {
            return null;
        }
    }

    public class DirectionsFeedbackTypeToVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            var visibility = Visibility.Collapsed;
            var filterValue = parameter as string;

            DirectionsFeedbackType problemType = (DirectionsFeedbackType)value;
            // DESTINATION_INCORRECT_LOCATION is folded into ORIGIN_INCORRECT_LOCATION before
            // matching. An element with parameter "ORIGIN_INCORRECT_LOCATION" therefore shows for
            // both members, and one with "DESTINATION_INCORRECT_LOCATION" never shows.
            if (problemType == DirectionsFeedbackType.DESTINATION_INCORRECT_LOCATION)
            {
                problemType = DirectionsFeedbackType.ORIGIN_INCORRECT_LOCATION;
            }

            if (problemType.ToString() == filterValue)
            {
                visibility = Visibility.Visible;
            }
            return visibility;
        }

        /// <summary>
        /// ConvertBack does not apply Convert's folding: the parsed member is returned unchanged,
        /// so the parameter "DESTINATION_INCORRECT_LOCATION" does write that member back.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, String language)
        {
            var stringParam = parameter as string;
            DirectionsFeedbackType problemType =
                (DirectionsFeedbackType)Enum.Parse(typeof(DirectionsFeedbackType), stringParam.ToString());
            return problemType;
        }
    }

    /// <summary>
    /// Applies the name match and parameter parse to MyLocationFeedbackType, following the same
    /// pattern as the other two-way converters.
    /// </summary>
    public class MyLocationFeedbackTypeToVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            var visibility = Visibility.Collapsed;
            var filterValue = parameter as string;

            MyLocationFeedbackType reportType = (MyLocationFeedbackType)value;
            if (reportType.ToString() == filterValue)
            {
                visibility = Visibility.Visible;
            }
            return visibility;
        }

        public object ConvertBack(object value, Type targetType, object parameter, String language)
        {
            var stringParam = parameter as string;
            MyLocationFeedbackType reportType =
                (MyLocationFeedbackType)Enum.Parse(typeof(MyLocationFeedbackType), stringParam.ToString());
            return reportType;
        }
    }

    /// <summary>
    /// Unlike the others, this converter ignores the parameter and expects a ResultSurface as its
    /// value.
    /// </summary>
    public class ReportProblemVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, String language)
        {
            var resultSurface = value as Map.Controls.ResultSurface;
            // Returns Collapsed when the value is not a ResultSurface (the as-cast yields null),
            // or when TuneSuggestsHelper.IsTuneSuggestAllowedCollection returns true for its
            // current result. The null test comes first, so CurrentResult is never read from null.
            if (resultSurface == null || Map.Nearby.TuneSuggestsHelper.IsTuneSuggestAllowedCollection(resultSurface.CurrentResult))
            {
                return Visibility.Collapsed;
            }
            
            return Visibility.Visible;
        }

        public object ConvertBack(object value, Type targetType, object parameter, String language)
        {
            return null;
        }
    }
}
