/*
 * Shows a contact's display name from ContactHelper.GetDisplayNameForContact when the bound value
 * is a ContactPlace; null or any other value gives an empty string.
 */
using DataTypes;

using Map.Contacts;

using System;

using Windows.UI.Xaml.Data;

namespace Map.Utils.Converters
{
    public class ContactDisplayNameConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            string displayName = string.Empty;

            if ((value != null) && (value is ContactPlace))
            {
                displayName = ContactHelper.GetDisplayNameForContact(value as ContactPlace);
            }

            return displayName;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            return null;
        }
    }
}
