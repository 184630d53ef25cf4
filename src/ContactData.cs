namespace Map
{
    using Map.Contacts;
    using Windows.UI.Xaml.Media.Imaging;

    /// <summary>
    /// A contact to search for: its names, picture and up to three addresses (home, work, other).
    /// ContactHelper geocodes each address that is not blank.
    /// </summary>
    public class ContactData
    {
        /// <summary>
        /// A contact from the contact picker or an activation, with one address per kind.
        /// </summary>
        public ContactData(string name, string firstName, string lastName, BitmapImage contactImage, string homeAddress, string workAddress, string otherAddress)
        {
            this.Name = name;
            this.FirstName = firstName;
            this.LastName = lastName;
            this.ContactImage = contactImage;
            this.HomeAddress = homeAddress;
            this.WorkAddress = workAddress;
            this.OtherAddress = otherAddress;
        }

        /// <summary>
        /// A contact passed in a bingmaps: link as "name_email_address_phone". The link does not
        /// say which kind the address is, so it is kept as the other address; the email and phone
        /// are not searched for.
        /// </summary>
        public ContactData(string name, BitmapImage contactImage, string email, string address, string phoneNumber)
            : this(name, null, null, contactImage, null, null, address)
        {
        }

        public string Name { get; private set; }

        public string FirstName { get; private set; }

        public string LastName { get; private set; }

        public BitmapImage ContactImage { get; private set; }

        public string HomeAddress { get; private set; }

        public string WorkAddress { get; private set; }

        public string OtherAddress { get; private set; }

        /// <summary>
        /// The address of the given kind; null for None.
        /// </summary>
        public string GetAddress(ContactPlace.ContactAddressType addressType)
        {
            switch (addressType)
            {
                case ContactPlace.ContactAddressType.Home:
                    return this.HomeAddress;
                case ContactPlace.ContactAddressType.Work:
                    return this.WorkAddress;
                case ContactPlace.ContactAddressType.Other:
                    return this.OtherAddress;
                default:
                    return null;
            }
        }
    }
}
