namespace Requests.LocationOffset
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Net.Http;
    using System.Runtime.Serialization;
    using System.Runtime.Serialization.Json;
    using System.Threading.Tasks;
    using Utils;

    /// <summary>
    /// What a multi-point location offset request asks: the service address, the rectangle that
    /// holds the points, the offset error the caller accepts, the map data provider and the
    /// application key.
    /// </summary>
    public class MultiLocationOffsetArguments
    {
        public string UrlString { get; set; }

        public double TopRightLatitude { get; set; }

        public double TopRightLongitude { get; set; }

        public double BottomLeftLatitude { get; set; }

        public double BottomLeftLongitude { get; set; }

        public double DesiredLocationOffsetInMeters { get; set; }

        public string Provider { get; set; }

        public string Key { get; set; }
    }

    /// <summary>
    /// Asks the location offset service for the offset grid over a rectangle:
    /// GET UrlString?trlat=..&amp;trlon=..&amp;bllat=..&amp;bllon=..&amp;offset=..&amp;provider=..&amp;key=..
    /// (top-right and bottom-left corners, accepted error in meters), numbers in the invariant
    /// culture and text escaped. MultiLocationOffsetResult reads the reply.
    /// </summary>
    public class MultiLocationOffsetRequest : global::Map.Requests.BaseRequest
    {
        private readonly MultiLocationOffsetArguments args;

        public MultiLocationOffsetRequest(MultiLocationOffsetArguments args)
        {
            this.args = args;
            this.Parameters.Add("trlat", args.TopRightLatitude.ToInvarientString());
            this.Parameters.Add("trlon", args.TopRightLongitude.ToInvarientString());
            this.Parameters.Add("bllat", args.BottomLeftLatitude.ToInvarientString());
            this.Parameters.Add("bllon", args.BottomLeftLongitude.ToInvarientString());
            this.Parameters.Add("offset", args.DesiredLocationOffsetInMeters.ToInvarientString());
            this.Parameters.Add("provider", Uri.EscapeDataString(args.Provider ?? string.Empty));
            this.Parameters.Add("key", Uri.EscapeDataString(args.Key ?? string.Empty));
        }

        public override Uri BaseUri
        {
            get { return new Uri(this.args.UrlString); }
        }
    }

    /// <summary>
    /// The reply of the multi-point location offset service, a JSON object with the grid cells
    /// that cover the requested rectangle:
    /// <code>{ "gridCells": [ { "topRightLatitude": 39.91, "topRightLongitude": 116.41,
    ///   "bottomLeftLatitude": 39.90, "bottomLeftLongitude": 116.40, "offsetLatitude": 0.0013,
    ///   "offsetLongitude": 0.0061, "achievedLocationOffsetInMeters": 8 } ] }</code>
    /// A point inside a cell (edges included) lies at its latitude plus offsetLatitude and its
    /// longitude plus offsetLongitude (degrees) on the map data, with an error of
    /// achievedLocationOffsetInMeters. No cells, or no "gridCells", means no offset is known.
    /// </summary>
    [DataContract]
    public class MultiLocationOffsetResult
    {
        [DataMember(Name = "gridCells")]
        public List<GridCellInfo> GridCells { get; private set; }

        /// <summary>
        /// Reads the reply into this object. A missing or failed response, or a body that is not
        /// such an object, gives false and leaves GridCells null.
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
                    var serializer = new DataContractJsonSerializer(typeof(MultiLocationOffsetResult));
                    var reply = serializer.ReadObject(stream) as MultiLocationOffsetResult;
                    if (reply == null)
                    {
                        return false;
                    }

                    this.GridCells = reply.GridCells;
                    return true;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// One cell of the offset grid: its corners and the offset of the points inside it.
        /// </summary>
        [DataContract]
        public class GridCellInfo
        {
            [DataMember(Name = "topRightLatitude", IsRequired = true)]
            public double TopRightLatitude { get; set; }

            [DataMember(Name = "topRightLongitude", IsRequired = true)]
            public double TopRightLongitude { get; set; }

            [DataMember(Name = "bottomLeftLatitude", IsRequired = true)]
            public double BottomLeftLatitude { get; set; }

            [DataMember(Name = "bottomLeftLongitude", IsRequired = true)]
            public double BottomLeftLongitude { get; set; }

            [DataMember(Name = "offsetLatitude", IsRequired = true)]
            public double OffsetLatitude { get; set; }

            [DataMember(Name = "offsetLongitude", IsRequired = true)]
            public double OffsetLongitude { get; set; }

            [DataMember(Name = "achievedLocationOffsetInMeters")]
            public double AchievedLocationOffsetInMeters { get; set; }
        }
    }
}
