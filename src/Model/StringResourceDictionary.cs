/*
 * A XAML custom resource loader that answers each lookup with the string for resourceId from
 * ResourceManager's resources, ignoring the type and property arguments.
 */
using Map.Common;
using System;
using System.Text;
using Windows.UI.Xaml.Markup;
using Windows.UI.Xaml.Resources;

namespace Map.Model
{
    public class StringResourceDictionary : CustomXamlResourceLoader
    {
        protected override object GetResource(string resourceId, string objectType, string propertyName, string propertyType)
        {
            return ResourceManager.Instance.resources.GetString(resourceId);
        }
    }
}
