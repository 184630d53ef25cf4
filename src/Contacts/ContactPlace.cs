namespace Map.Contacts
{
    using System.Collections.Generic;
    using System.Windows.Input;
    using DataTypes;
    using Windows.UI.Xaml.Media.Imaging;
    using global::Utils;

    /// <summary>
    /// One geocoded address of a contact, shown as a search result. ContactHelper creates it with
    /// the contact's names and picture, the address as the contact gave it and as the geocoder
    /// formatted it, and the kind of the address.
    /// </summary>
    public class ContactPlace : Place
    {
        private string contactName;
        private string firstName;
        private string lastName;
        private BitmapImage contactImage;
        private string originalAddressString;
        private ContactAddressType addressType;
        private string singleLineAddress;
        private List<string> multiLineAddress;
        private BoundBox boundary;
        private ICommand detailsCommand;

        /// <summary>
        /// The kind of a contact address. The order is the order contact results are listed in.
        /// </summary>
        public enum ContactAddressType
        {
            Home,
            Work,
            Other,
            None
        }

        public ContactPlace()
            : base(PlaceType.Contact)
        {
        }

        /// <summary>
        /// The contact's display name as the contact source gave it.
        /// </summary>
        public string ContactName
        {
            get { return this.contactName; }
            set { this.SetProperty(ref this.contactName, value); }
        }

        public string FirstName
        {
            get { return this.firstName; }
            set { this.SetProperty(ref this.firstName, value); }
        }

        public string LastName
        {
            get { return this.lastName; }
            set { this.SetProperty(ref this.lastName, value); }
        }

        public BitmapImage ContactImage
        {
            get { return this.contactImage; }
            set { this.SetProperty(ref this.contactImage, value); }
        }

        /// <summary>
        /// The address text as stored in the contact, before geocoding.
        /// </summary>
        public string OriginalAddressString
        {
            get { return this.originalAddressString; }
            set { this.SetProperty(ref this.originalAddressString, value); }
        }

        public ContactAddressType AddressType
        {
            get { return this.addressType; }
            set { this.SetProperty(ref this.addressType, value); }
        }

        public string SingleLineAddress
        {
            get { return this.singleLineAddress; }
            set { this.SetProperty(ref this.singleLineAddress, value); }
        }

        public List<string> MultiLineAddress
        {
            get { return this.multiLineAddress; }
            set { this.SetProperty(ref this.multiLineAddress, value); }
        }

        /// <summary>
        /// The area of the geocoded location.
        /// </summary>
        public BoundBox Boundary
        {
            get { return this.boundary; }
            set { this.SetProperty(ref this.boundary, value); }
        }

        public ICommand DetailsCommand
        {
            get { return this.detailsCommand; }
            set { this.SetProperty(ref this.detailsCommand, value); }
        }

        /// <summary>
        /// The name to show for the contact, as ContactHelper.GetDisplayNameForContact gives it.
        /// </summary>
        public string GetDisplayNameForContact()
        {
            return ContactHelper.GetDisplayNameForContact(this);
        }
    }
}
