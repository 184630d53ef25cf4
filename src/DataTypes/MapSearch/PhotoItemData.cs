using System;
using Utils;

namespace DataTypes.MapSearch
{
    /// <summary>
    /// A photo of a business shown on its details page, with where it comes from.
    /// </summary>
    public class PhotoItemData : Bindable
    {
        private string domain;
        private string attribution;
        private string encodedUrl;
        private Uri imageUri;

        /// <summary>
        /// The site the photo was taken from.
        /// </summary>
        public string Domain
        {
            get { return this.domain; }
            set { this.SetProperty(ref this.domain, value); }
        }

        public string Attribution
        {
            get { return this.attribution; }
            set { this.SetProperty(ref this.attribution, value); }
        }

        public string EncodedUrl
        {
            get { return this.encodedUrl; }
            set { this.SetProperty(ref this.encodedUrl, value); }
        }

        public Uri ImageUri
        {
            get { return this.imageUri; }
            set { this.SetProperty(ref this.imageUri, value); }
        }
    }
}
