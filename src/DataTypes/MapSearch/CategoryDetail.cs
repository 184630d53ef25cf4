namespace DataTypes.MapSearch
{
    /// <summary>
    /// A category a business belongs to, as the search service names it.
    /// </summary>
    public class CategoryDetail
    {
        public string CategoryId { get; set; }

        public string CategoryName { get; set; }

        /// <summary>
        /// How the category applies to the business, e.g. its primary category.
        /// </summary>
        public string Role { get; set; }
    }
}
