/*
 * Converts a ContactPlace.ContactAddressType to its display string through ContactHelper, and back
 * by matching text against the Home, Work and Other strings from ResourceManager.
 */
using System;

using Map.Common;
using Map.Contacts;

using Windows.UI.Xaml.Data;

namespace Map.Utils.Converters
{
    public class ContactAddressTypeConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            var contactAddressTypeString = string.Empty;
            // Any value that is not a boxed ContactAddressType, including null, shows as an empty
            // string.
            if ((value != null) && (value is ContactPlace.ContactAddressType))
            {
                contactAddressTypeString = ContactHelper.GetDisplayStringForContactAddressType((ContactPlace.ContactAddressType)value);
            }

            return contactAddressTypeString;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            // Home is the fallback: a null value, or text matching none of the three resource
            // strings, converts back to Home.
            var result = ContactPlace.ContactAddressType.Home;
            if (value != null)
            {
                // This is a direct cast, so a non-null value must be a string. Matching ignores
                // case under the current culture, so "WORK" matches a resource string "Work".
                var typeString = (string)value;
                if (typeString.Equals(ResourceManager.Instance.ContactAddressTypeHome, StringComparison.CurrentCultureIgnoreCase))
                {
                    result = ContactPlace.ContactAddressType.Home;
                }
                else if (typeString.Equals(ResourceManager.Instance.ContactAddressTypeWork, StringComparison.CurrentCultureIgnoreCase))
                {
                    result = ContactPlace.ContactAddressType.Work;
                }
                else if (typeString.Equals(ResourceManager.Instance.ContactAddressTypeOther, StringComparison.CurrentCultureIgnoreCase))
                {
                    result = ContactPlace.ContactAddressType.Other;
                }
            }

            return result;
        }
    }
}
