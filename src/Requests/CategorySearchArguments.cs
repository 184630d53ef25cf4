/*
 * Inputs for a category search: a center point, a radius and a category name.
 */
using Utils;

namespace Map.Requests
{
    public class CategorySearchArguments
    {
        public GeoPoint Center { get; set; }
        public double Radius { get; set; }
        public string Category { get; set; }
    }
}
