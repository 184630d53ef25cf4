namespace Requests.LocationOffset
{
    using System;
    using System.IO;
    using System.Net.Http;
    using System.Runtime.Serialization;
    using System.Runtime.Serialization.Json;
    using System.Threading.Tasks;
    using Utils;

    /// <summary>
    /// What a single-point location offset request asks: the service address, the point, the
    /// map data provider and the application key.
    /// </summary>
    public class SingleLocationOffsetArguments
    {
        public string UrlString { get; set; }

        public double Latitude { get; set; }

        public double Longitude { get; set; }

        public string Provider { get; set; }

        public string Key { get; set; }
    }

    /// <summary>
    /// Asks the location offset service where a point really lies on the map data:
    /// GET UrlString?lat=..&amp;lon=..&amp;provider=..&amp;key=.., numbers in the invariant culture
    /// and text escaped. SingleLocationOffsetResult reads the reply.
    /// </summary>
    public class SingleLocationOffsetRequest : global::Map.Requests.BaseRequest
    {
        private readonly SingleLocationOffsetArguments args;

        public SingleLocationOffsetRequest(SingleLocationOffsetArguments args)
        {
            this.args = args;
            this.Parameters.Add("lat", args.Latitude.ToInvarientString());
            this.Parameters.Add("lon", args.Longitude.ToInvarientString());
            this.Parameters.Add("provider", Uri.EscapeDataString(args.Provider ?? string.Empty));
            this.Parameters.Add("key", Uri.EscapeDataString(args.Key ?? string.Empty));
        }

        public override Uri BaseUri
        {
            get { return new Uri(this.args.UrlString); }
        }
    }

    /// <summary>
    /// The reply of the single-point location offset service, a JSON object:
    /// <code>{ "latitude": 39.90744, "longitude": 116.39771, "maxTolerance": 50, "accuracy": 5 }</code>
    /// latitude, longitude (required): where the requested point lies on the map data, in degrees.
    /// maxTolerance: meters around the requested point within which the same offset holds.
    /// accuracy: meters by which the offset may be wrong.
    /// LocationCache reuses the offset for points within maxTolerance of the requested point
    /// when the caller accepts an error of at least accuracy meters; both default to 0.
    /// </summary>
    [DataContract]
    public class SingleLocationOffsetResult
    {
        [DataMember(Name = "latitude", IsRequired = true)]
        public double Latitude { get; private set; }

        [DataMember(Name = "longitude", IsRequired = true)]
        public double Longitude { get; private set; }

        [DataMember(Name = "maxTolerance")]
        public double MaxTolerance { get; private set; }

        [DataMember(Name = "accuracy")]
        public double Accuracy { get; private set; }

        /// <summary>
        /// Reads the reply into this object. A missing or failed response, or a body that is not
        /// such an object, gives false and leaves the values unset.
        /// </summary>
        public async Task<bool> ProcessHttpResponse(HttpResponseMessage response)
        {
            if (response == null || !response.IsSuccessStatusCode || response.Content == null)
            {
                return false;
            }

            try
            {
                using (Stream stream = await response.Content.ReadAsStreamAsync())
                {
                    var serializer = new DataContractJsonSerializer(typeof(SingleLocationOffsetResult));
                    var reply = serializer.ReadObject(stream) as SingleLocationOffsetResult;
                    if (reply == null)
                    {
                        return false;
                    }

                    this.Latitude = reply.Latitude;
                    this.Longitude = reply.Longitude;
                    this.MaxTolerance = reply.MaxTolerance;
                    this.Accuracy = reply.Accuracy;
                    return true;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
