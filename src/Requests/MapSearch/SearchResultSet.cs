using System.Collections.Generic;
using Utils;

namespace Requests.MapSearch
{
    /// <summary>
    /// The result list a search reply shows: its name and its places (the businesses, or the
    /// locations when there are no businesses).
    /// </summary>
    public class SearchResultSet
    {
        public SearchResultSet(string name, List<Place> data)
        {
            this.Name = name;
            this.Data = data;
        }

        public string Name { get; set; }

        public List<Place> Data { get; private set; }
    }
}
