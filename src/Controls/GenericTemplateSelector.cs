/*
 * Picks an item template by looking up the item's runtime type name as a key in Templates, using
 * DefaultTemplate when no key matches. A null item gets no template.
 */
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace Map.Controls
{
    public class GenericTemplateSelector : DataTemplateSelector
    {
        public DataTemplate DefaultTemplate
        {
            get;
            set;
        }

        public ResourceDictionary Templates
        {
            get;
            set;
        }

        protected override DataTemplate SelectTemplateCore(object item, DependencyObject container)
        {
            if (item == null)
            {
                return null;
            }

            // The type name has no namespace, so same-named types share one template.
            string key = item.GetType().Name;

            return this.Templates.ContainsKey(key)
                ? this.Templates[key] as DataTemplate
                : this.DefaultTemplate;
        }
    }
}
