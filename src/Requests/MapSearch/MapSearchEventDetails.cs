using System;

namespace Requests.MapSearch
{
    /// <summary>
    /// Looks up the details of an event (EventDetailsEndpoint); the reply's event is
    /// Data.EnhancedEventsData.
    /// </summary>
    public class MapSearchEventDetails : MapSearch<SearchData>
    {
        /// <param name="eventId">The event id; blank throws ArgumentException.</param>
        public MapSearchEventDetails(string eventId, string impressionId)
            : base(eventId, impressionId, response => new SearchData(response))
        {
            if (string.IsNullOrWhiteSpace(eventId))
            {
                throw new ArgumentException("An event search needs an id.", "eventId");
            }
        }

        protected override string Endpoint
        {
            get { return SearchArguments.Instance.EventDetailsEndpoint; }
        }

        protected override void AddArguments(MapSearchArguments arguments)
        {
            arguments.Add("eventId", this.Name);
        }
    }
}
