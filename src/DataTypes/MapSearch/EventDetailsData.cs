using System.Collections.Generic;
using System.Windows.Input;
using Utils;

namespace DataTypes.MapSearch
{
    /// <summary>
    /// The details of an event, shown as the enhanced part of the business (the venue) that
    /// holds it.
    /// </summary>
    public class EventDetailsData : Bindable
    {
        private string eventName;
        private string displayDate;
        private string description;
        private string addressLine;
        private string city;
        private string subdivision;
        private string postal;
        private string country;
        private string singleLineAddress;
        private List<string> multiLineAddress;
        private List<string> performers;
        private List<string> ticketProviders;
        private List<string> categories;
        private string priceRange;
        private string fallbackEventImage;
        private string enhancedImageUrl;
        private string officialUrl;
        private string fansnapLink;
        private string stubhubLink;
        private ICommand websiteCommand;
        private ICommand fansnapCommand;
        private ICommand stubHubCommand;

        /// <summary>
        /// The name of the event.
        /// </summary>
        public string EventName
        {
            get { return this.eventName; }
            set { this.SetProperty(ref this.eventName, value); }
        }

        /// <summary>
        /// When the event takes place, as shown.
        /// </summary>
        public string DisplayDate
        {
            get { return this.displayDate; }
            set { this.SetProperty(ref this.displayDate, value); }
        }

        public string Description
        {
            get { return this.description; }
            set { this.SetProperty(ref this.description, value); }
        }

        /// <summary>
        /// Street address of the venue.
        /// </summary>
        public string AddressLine
        {
            get { return this.addressLine; }
            set { this.SetProperty(ref this.addressLine, value); }
        }

        public string City
        {
            get { return this.city; }
            set { this.SetProperty(ref this.city, value); }
        }

        /// <summary>
        /// State or province.
        /// </summary>
        public string Subdivision
        {
            get { return this.subdivision; }
            set { this.SetProperty(ref this.subdivision, value); }
        }

        /// <summary>
        /// Postal code.
        /// </summary>
        public string Postal
        {
            get { return this.postal; }
            set { this.SetProperty(ref this.postal, value); }
        }

        public string Country
        {
            get { return this.country; }
            set { this.SetProperty(ref this.country, value); }
        }

        /// <summary>
        /// The venue's address on one line, formatted for its country.
        /// </summary>
        public string SingleLineAddress
        {
            get { return this.singleLineAddress; }
            set { this.SetProperty(ref this.singleLineAddress, value); }
        }

        /// <summary>
        /// The venue's address in lines, formatted for its country.
        /// </summary>
        public List<string> MultiLineAddress
        {
            get { return this.multiLineAddress; }
            set { this.SetProperty(ref this.multiLineAddress, value); }
        }

        public List<string> Performers
        {
            get { return this.performers; }
            set { this.SetProperty(ref this.performers, value); }
        }

        public List<string> TicketProviders
        {
            get { return this.ticketProviders; }
            set { this.SetProperty(ref this.ticketProviders, value); }
        }

        public List<string> Categories
        {
            get { return this.categories; }
            set { this.SetProperty(ref this.categories, value); }
        }

        public string PriceRange
        {
            get { return this.priceRange; }
            set { this.SetProperty(ref this.priceRange, value); }
        }

        /// <summary>
        /// Image shown when the event has none of its own.
        /// </summary>
        public string FallbackEventImage
        {
            get { return this.fallbackEventImage; }
            set { this.SetProperty(ref this.fallbackEventImage, value); }
        }

        /// <summary>
        /// The event's own image.
        /// </summary>
        public string EnhancedImageUrl
        {
            get { return this.enhancedImageUrl; }
            set { this.SetProperty(ref this.enhancedImageUrl, value); }
        }

        /// <summary>
        /// The event's web site.
        /// </summary>
        public string OfficialUrl
        {
            get { return this.officialUrl; }
            set { this.SetProperty(ref this.officialUrl, value); }
        }

        /// <summary>
        /// Ticket offer link.
        /// </summary>
        public string FansnapLink
        {
            get { return this.fansnapLink; }
            set { this.SetProperty(ref this.fansnapLink, value); }
        }

        /// <summary>
        /// Ticket offer link.
        /// </summary>
        public string StubhubLink
        {
            get { return this.stubhubLink; }
            set { this.SetProperty(ref this.stubhubLink, value); }
        }

        /// <summary>
        /// Opens OfficialUrl.
        /// </summary>
        public ICommand WebsiteCommand
        {
            get { return this.websiteCommand; }
            set { this.SetProperty(ref this.websiteCommand, value); }
        }

        /// <summary>
        /// Opens FansnapLink.
        /// </summary>
        public ICommand FansnapCommand
        {
            get { return this.fansnapCommand; }
            set { this.SetProperty(ref this.fansnapCommand, value); }
        }

        /// <summary>
        /// Opens StubhubLink.
        /// </summary>
        public ICommand StubHubCommand
        {
            get { return this.stubHubCommand; }
            set { this.SetProperty(ref this.stubHubCommand, value); }
        }
    }
}
