/*
 * Requests marker data from a given address. Every read of BaseUri appends a fresh random number,
 * and RequestUri then adds the base request's required parameters to the query.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Net.Http;

namespace Map.Requests
{
    class SearchMarkerRequest : BaseRequest
    {
        private Uri markerUrl;

        public SearchMarkerRequest(Uri url)
        {
            this.markerUrl = url;
        }

        public override Uri BaseUri
        {
            get
            {
                if (null != this.markerUrl)
                {
                    // The random non-negative integer is concatenated directly to the address
                    // text, so an address ending in id= becomes id=12345. Each read makes a new
                    // number, so two reads differ.
                    Random rnd = new Random();
                    int number = rnd.Next();

                    var url = string.Format(CultureInfo.InvariantCulture, "{0}{1}", this.markerUrl, number);
                    return new Uri(url);
                }
                else
                    return this.markerUrl;
            }
        }

        public override Uri RequestUri
        {
            get
            {
                var uriNew = new UriBuilder(BaseUri);

                var existing = uriNew.Query.TrimStart('?');
                // An existing "a=1" and an added "b=2" merge to "a=1&b=2". When either side is
                // empty no & is inserted, and null requiredParameters add nothing.
                var added = this.requiredParameters != null ? string.Join("&", this.requiredParameters.Select((kvp) => string.Format("{0}={1}", kvp.Key, kvp.Value))) : string.Empty;
                uriNew.Query = existing.Length > 0 && added.Length > 0 ? existing + "&" + added : existing + added;

                return uriNew.Uri;
            }
        }
    }
}
