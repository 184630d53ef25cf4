// Stand-in for the map web services (the MapServices console server): an HttpListener on
// 127.0.0.1 that answers the app's search, geocoding, details, nearby, suggestion, weather,
// geo-block, location offset, static image and feedback requests from places.json, and serves
// the pages the app opens in the browser (Pages.cs). Every answer is computed from the request.
// It is not those services.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Web;

namespace MapServices
{
    public class MapServer
    {
        private const int DefaultCount = 10;
        private const int MaxCount = 50;
        private const double DefaultRadiusKm = 5;

        private static readonly JsonSerializerOptions JsonOptions = new JsonSerializerOptions
        {
            PropertyNamingPolicy = JsonNamingPolicy.CamelCase,
            DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingNull
        };

        private readonly PlaceStore store;

        /// <summary>
        /// Suggestions the user asked to leave out (suggests/tune), by id.
        /// </summary>
        private readonly HashSet<string> removedSuggestions = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// Feedback reports received in the life of the process: the query (cm, cl, cr, cv, ct,
        /// ft, src, id) and the parsed body of each.
        /// </summary>
        private readonly List<FeedbackReport> feedback = new List<FeedbackReport>();

        private HttpListener listener;

        private volatile bool stopped;

        public MapServer(PlaceStore store)
        {
            this.store = store;
        }

        /// <summary>
        /// Listens on http://127.0.0.1:port/ until Stop; writes one line to standard output once
        /// it listens.
        /// </summary>
        public async Task Run(int port)
        {
            this.listener = new HttpListener();
            this.listener.Prefixes.Add(string.Format(CultureInfo.InvariantCulture, "http://127.0.0.1:{0}/", port));
            this.listener.Start();
            Console.WriteLine("MapServices listening on http://127.0.0.1:{0}/", port);

            while (this.listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = await this.listener.GetContextAsync();
                }
                catch (Exception) when (this.stopped)
                {
                    break;
                }
                catch (HttpListenerException)
                {
                    break;
                }

                var ignored = Task.Run(() => this.Handle(context));
            }
        }

        public void Stop()
        {
            this.stopped = true;
            if (this.listener != null && this.listener.IsListening)
            {
                this.listener.Stop();
            }
        }

        private void Handle(HttpListenerContext context)
        {
            Reply reply;
            try
            {
                string path = context.Request.Url.AbsolutePath.Trim('/').ToLowerInvariant();
                NameValueCollection query = HttpUtility.ParseQueryString(context.Request.Url.Query);
                string body = null;
                if (context.Request.HasEntityBody)
                {
                    using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                    {
                        body = reader.ReadToEnd();
                    }
                }

                reply = this.Route(context.Request.HttpMethod, path, query, body, context.Request.Url.GetLeftPart(UriPartial.Authority));
            }
            catch (Exception e)
            {
                reply = Json(500, new SearchReply { Error = e.Message });
            }

            try
            {
                context.Response.StatusCode = reply.Status;
                context.Response.ContentType = reply.ContentType;
                context.Response.ContentLength64 = reply.Body.Length;
                context.Response.OutputStream.Write(reply.Body, 0, reply.Body.Length);
                context.Response.Close();
            }
            catch (Exception)
            {
                // The client went away.
            }
        }

        private Reply Route(string method, string path, NameValueCollection query, string body, string host)
        {
            if (path == "feedback")
            {
                return method == "POST" ? this.Feedback(query, body) : Error(405, "Feedback is posted.");
            }

            if (path == "weather/icon")
            {
                return WeatherIcon(query);
            }

            if (path.StartsWith("marker/", StringComparison.Ordinal))
            {
                // The app's attribution pings carry no key and want no content.
                return new Reply(204, "text/plain", new byte[0]);
            }

            if (path.StartsWith("attribution/", StringComparison.Ordinal))
            {
                // The data-source logo the app shows beside results.
                return new Reply(200, "image/png", BlankPng.Create(64, 16, 0xFF, 0xFF, 0xFF));
            }

            if (path == "terms" || path == "privacy" || path == "help")
            {
                // The pages the Settings charm opens in the browser carry no key.
                return Pages.Info(path);
            }

            if (path == "maps")
            {
                // The web link of a shared map, opened in the browser.
                return Pages.Map(query, this.store);
            }

            if (string.IsNullOrWhiteSpace(query["key"]))
            {
                return Json(401, new SearchReply { Error = "The request carries no key.", BadId = true });
            }

            if (path == "staticmap" || path.StartsWith("staticmap/", StringComparison.Ordinal))
            {
                return StaticMap(query);
            }

            switch (path)
            {
                case "search":
                    return this.Search(query);
                case "geocode":
                    return this.Geocode(query);
                case "reversegeocode":
                    return this.ReverseGeocode(query);
                case "details":
                    return this.Details(query);
                case "nearby":
                    return this.Nearby(query);
                case "suggests":
                case "suggests/categories":
                case "suggests/opennow":
                case "suggests/eventcategories":
                    return this.Suggests(query);
                case "suggests/events":
                    // The event suggestions also give one event's details.
                    return string.IsNullOrEmpty(query["eventId"]) ? this.Suggests(query) : this.EventDetails(query);
                case "suggests/tune":
                    return this.Tune(query);
                case "weather":
                    return Weather(query, host);
                case "mapcheck":
                    return this.MapCheck(query);
                case "locationoffset/single":
                    return LocationOffset.Single(query);
                case "locationoffset/multi":
                    return LocationOffset.Multi(query);
                default:
                    return Error(404, "No service at /" + path + ".");
            }
        }

        #region Search services

        /// <summary>
        /// search?q=..[&amp;where=..][&amp;bbox=s,w,n,e][&amp;sortBy=..][&amp;count=..]: businesses whose name
        /// or category is asked for and locations named by the query; with where, businesses of
        /// the query around the place where names.
        /// </summary>
        private Reply Search(NameValueCollection query)
        {
            string text = query["q"];
            if (string.IsNullOrWhiteSpace(text))
            {
                return Error(400, "The query is empty.");
            }

            if (!string.IsNullOrWhiteSpace(query["where"]))
            {
                return this.MixedSearch(query, text, query["where"]);
            }

            List<string> tokens = PlaceStore.Words(text);
            Box box = Box.Parse(query["bbox"]);
            Point center = box != null ? box.Center : null;

            List<Scored> locations = this.MatchLocations(tokens, center, false);
            List<Scored> businesses = this.MatchBusinesses(tokens, center);

            if (box != null)
            {
                // Businesses in (or near) the area looked at win over the same kind far away.
                Box near = box.Grow(0.5);
                List<Scored> inside = businesses.Where(item => near.Contains(item.Place)).ToList();
                if (inside.Count > 0)
                {
                    businesses = inside;
                }
            }

            // A query that names a place better than any business gives the place only.
            if (locations.Count > 0 && businesses.Count > 0 && locations.Max(item => item.Score) > businesses.Max(item => item.Score))
            {
                businesses.Clear();
            }

            int count = Count(query);
            return Json(200, new SearchReply
            {
                Query = text,
                ImpressionGuid = ImpressionGuid(query),
                AppNS = query["appid"],
                Locations = Sort(locations, query["sortBy"]).Take(count).Select(item => this.LocationReply(item)).ToList(),
                Businesses = Sort(businesses, query["sortBy"]).Take(count).Select(item => this.BusinessReply(item.Place, item.DistanceKm, null)).ToList()
            });
        }

        private Reply MixedSearch(NameValueCollection query, string what, string where)
        {
            Scored place = this.MatchLocations(PlaceStore.Words(where), null, true).FirstOrDefault();
            var businesses = new List<Scored>();
            if (place != null)
            {
                var center = new Point(place.Place.Latitude, place.Place.Longitude);
                double radius = Math.Max(place.Place.ExtentKm, 2) * 1.5;
                businesses = this.MatchBusinesses(PlaceStore.Words(what), center).Where(item => item.DistanceKm <= radius).ToList();
            }

            return Json(200, new SearchReply
            {
                Query = what,
                ImpressionGuid = ImpressionGuid(query),
                AppNS = query["appid"],
                Locations = new List<PlaceReply>(),
                Businesses = Sort(businesses, query["sortBy"] ?? "distance").Take(Count(query)).Select(item => this.BusinessReply(item.Place, item.DistanceKm, null)).ToList()
            });
        }

        /// <summary>
        /// geocode?q=..[&amp;bbox=..]: the locations the text names; when none matches all of it,
        /// the ones matching part of it, marked approximate.
        /// </summary>
        private Reply Geocode(NameValueCollection query)
        {
            string text = query["q"];
            if (string.IsNullOrWhiteSpace(text))
            {
                return Error(400, "The query is empty.");
            }

            Box box = Box.Parse(query["bbox"]);
            List<Scored> locations = this.MatchLocations(PlaceStore.Words(text), box != null ? box.Center : null, true);
            return Json(200, new SearchReply
            {
                Query = text,
                ImpressionGuid = ImpressionGuid(query),
                AppNS = query["appid"],
                Locations = Sort(locations, query["sortBy"]).Take(Count(query)).Select(item => this.LocationReply(item)).ToList(),
                Businesses = new List<PlaceReply>()
            });
        }

        /// <summary>
        /// reversegeocode?point=lat,lon[&amp;maxResults=n]: the distinct addresses of the nearest
        /// places, in the form Map.Utils.Helper.ProcessReversGeoCodeRequest reads. Within 200 m
        /// the place's address is given with High confidence, within 2 km with Medium, farther
        /// only its area (city, region, country) with Low.
        /// </summary>
        private Reply ReverseGeocode(NameValueCollection query)
        {
            Point point = Point.Parse(query["point"]);
            if (point == null)
            {
                return Error(400, "point=latitude,longitude is missing.");
            }

            int maxResults = Math.Max(1, Math.Min(MaxCount, ParseInt(query["maxResults"], 1)));
            var resources = this.store.Places
                .Select(place => new { Place = place, Distance = PlaceStore.DistanceKm(point.Latitude, point.Longitude, place.Latitude, place.Longitude) })
                .OrderBy(item => item.Distance)
                .Select(item =>
                {
                    Address address = item.Distance <= 2 ? item.Place.Address : item.Place.Address.Area();
                    string confidence = item.Distance <= 0.2 ? "High" : item.Distance <= 2 ? "Medium" : "Low";
                    return new
                    {
                        address = new AddressReply(address),
                        confidence = confidence
                    };
                })
                .GroupBy(item => item.address.FormattedAddress)
                .Select(group => group.First())
                .Take(maxResults)
                .ToList();

            return Json(200, new { resourceSets = new[] { new { resources = resources } } });
        }

        /// <summary>
        /// details?id=..: the business or event with the id; 404 for an unknown id.
        /// </summary>
        private Reply Details(NameValueCollection query)
        {
            string id = query["id"];
            if (string.IsNullOrWhiteSpace(id))
            {
                return Error(400, "The id is missing.");
            }

            Place place = this.store.Find(id);
            if (place == null || place.IsLocation)
            {
                return Error(404, "No business has the id '" + id + "'.");
            }

            return Json(200, new SearchReply
            {
                Query = id,
                ImpressionGuid = ImpressionGuid(query),
                AppNS = query["appid"],
                Locations = new List<PlaceReply>(),
                Businesses = new List<PlaceReply> { this.BusinessReply(place, null, null) }
            });
        }

        /// <summary>
        /// nearby?cp=lat,lon&amp;radius=km&amp;catIds=1001,1002[&amp;sortBy=..][&amp;count=..]: the
        /// businesses and events of the categories within the radius.
        /// </summary>
        private Reply Nearby(NameValueCollection query)
        {
            Point center = Point.Parse(query["cp"]);
            if (center == null)
            {
                return Error(400, "cp=latitude,longitude is missing.");
            }

            HashSet<string> categories = this.CategorySet(query["catIds"]);
            double radius = ParseDouble(query["radius"], DefaultRadiusKm);
            List<Scored> found = this.Around(center, radius)
                .Where(item => categories.Count == 0 || item.Place.Categories.Any(categories.Contains))
                .ToList();

            return Json(200, new SearchReply
            {
                Query = query["catIds"],
                ImpressionGuid = ImpressionGuid(query),
                AppNS = query["appid"],
                Locations = new List<PlaceReply>(),
                Businesses = Sort(found, query["sortBy"] ?? "distance").Take(Count(query)).Select(item => this.BusinessReply(item.Place, item.DistanceKm, null)).ToList()
            });
        }

        /// <summary>
        /// suggests[/categories|/opennow|/eventcategories|/events]?cp=..&amp;radius=km&amp;suggest=keyword
        /// [&amp;catIds=..][&amp;eventIds=..][&amp;openNow=true][&amp;sortBy=..][&amp;count=..]: the businesses
        /// and events of the keyword's categories (all for "foryou"), narrowed to the filter
        /// categories, to places open now, and without the suggestions tuned away.
        /// </summary>
        private Reply Suggests(NameValueCollection query)
        {
            Point center = Point.Parse(query["cp"]);
            if (center == null)
            {
                return Error(400, "cp=latitude,longitude is missing.");
            }

            string keyword = (query["suggest"] ?? string.Empty).ToLowerInvariant();
            List<string> keywordCategories;
            if (!this.store.SuggestKeywords.TryGetValue(keyword, out keywordCategories))
            {
                return Error(400, "Unknown suggestion keyword '" + keyword + "'.");
            }

            HashSet<string> filters = this.CategorySet(query["catIds"]);
            filters.UnionWith(this.CategorySet(query["eventIds"]));
            bool openNow = string.Equals(query["openNow"], "true", StringComparison.OrdinalIgnoreCase);
            DateTime utcNow = DateTime.UtcNow;

            List<Scored> found = this.Around(center, ParseDouble(query["radius"], DefaultRadiusKm))
                .Where(item => keywordCategories.Count == 0 || item.Place.Categories.Any(keywordCategories.Contains))
                .Where(item => filters.Count == 0 || item.Place.Categories.Any(filters.Contains))
                .Where(item => !openNow || (!item.Place.IsEvent && item.Place.IsOpenAt(item.Place.LocalTime(utcNow))))
                .Where(item => !this.IsRemoved(item.Place.Id))
                .ToList();

            return Json(200, new SearchReply
            {
                Query = keyword,
                ImpressionGuid = ImpressionGuid(query),
                AppNS = query["appid"],
                Locations = new List<PlaceReply>(),
                Businesses = Sort(found, query["sortBy"] ?? "quality").Take(Count(query))
                    .Select(item => this.BusinessReply(item.Place, item.DistanceKm, item.Place.IsEvent ? "EventId" : "YPID")).ToList()
            });
        }

        /// <summary>
        /// suggests/events?eventId=..: the details of an event, its date the next time it takes
        /// place; 404 for an unknown id.
        /// </summary>
        private Reply EventDetails(NameValueCollection query)
        {
            Place place = this.store.Find(query["eventId"]);
            if (place == null || !place.IsEvent)
            {
                return Error(404, "No event has the id '" + query["eventId"] + "'.");
            }

            return Json(200, new SearchReply
            {
                Query = place.Id,
                ImpressionGuid = ImpressionGuid(query),
                AppNS = query["appid"],
                Event = new EventReply
                {
                    Id = place.Id,
                    Name = place.Name,
                    DisplayDate = DisplayDate(place),
                    Description = place.Description,
                    PriceRange = place.PriceRange,
                    Website = place.Website,
                    Address = new AddressReply(place.Address),
                    Performers = place.Performers,
                    Categories = place.Categories.Select(this.store.CategoryName).ToList()
                }
            });
        }

        /// <summary>
        /// suggests/tune?entityType=..&amp;entityId=..: leaves the suggestion out of later answers;
        /// 404 for an unknown id. Answers the id as text.
        /// </summary>
        private Reply Tune(NameValueCollection query)
        {
            string id = query["entityId"];
            if (string.IsNullOrWhiteSpace(id))
            {
                return Error(400, "The entityId is missing.");
            }

            Place place = this.store.Find(id);
            if (place == null || place.IsLocation)
            {
                return Error(404, "No suggestion has the id '" + id + "'.");
            }

            lock (this.removedSuggestions)
            {
                this.removedSuggestions.Add(place.Id);
            }

            return Text(200, place.Id);
        }

        /// <summary>
        /// weather?cp=lat,lon: a temperature in degrees Fahrenheit from the latitude, the season
        /// and the local hour, with a caption of its band and an icon address.
        /// </summary>
        private static Reply Weather(NameValueCollection query, string host)
        {
            Point point = Point.Parse(query["cp"]);
            if (point == null)
            {
                return Error(400, "cp=latitude,longitude is missing.");
            }

            DateTime utcNow = DateTime.UtcNow;
            double absLatitude = Math.Abs(point.Latitude);
            double season = Math.Cos(2 * Math.PI * (utcNow.DayOfYear - 200) / 365.25) * (point.Latitude >= 0 ? 1 : -1);
            double localHour = (utcNow.TimeOfDay.TotalHours + (point.Longitude / 15.0) + 24) % 24;
            double celsius = 28 - (0.4 * absLatitude) + (0.12 * absLatitude * season) + (4 * Math.Cos(2 * Math.PI * (localHour - 15) / 24));
            string caption = celsius < 0 ? "Freezing" : celsius < 8 ? "Cold" : celsius < 16 ? "Cool" : celsius < 24 ? "Mild" : celsius < 30 ? "Warm" : "Hot";

            return Json(200, new SearchReply
            {
                Query = query["cp"],
                ImpressionGuid = ImpressionGuid(query),
                AppNS = query["appid"],
                Weather = new WeatherReply
                {
                    Temperature = Math.Round((celsius * 1.8) + 32, 1),
                    TempUnits = "F",
                    Caption = caption,
                    Icon = host + "/weather/icon?caption=" + caption
                }
            });
        }

        /// <summary>
        /// mapcheck?region=XX: the country code when the services are offered there, empty when
        /// not. Without region the caller's country is checked: a caller on this machine can't be
        /// placed by its address, so places.json's callerCountry says where it is.
        /// </summary>
        private Reply MapCheck(NameValueCollection query)
        {
            string region = query["region"];
            if (string.IsNullOrWhiteSpace(region))
            {
                region = this.store.CallerCountry;
            }

            if (string.IsNullOrWhiteSpace(region))
            {
                return Error(400, "No region to check.");
            }

            region = region.Trim().ToUpperInvariant();
            return Text(200, this.store.ServedCountries.Contains(region) ? region : string.Empty);
        }

        #endregion

        #region Images and feedback

        /// <summary>
        /// staticmap/...?mapSize=w,h: a blank map image of the asked size (350 by 350 when not
        /// asked), the colour of an empty map.
        /// </summary>
        private static Reply StaticMap(NameValueCollection query)
        {
            int width = 350;
            int height = 350;
            string size = query["mapSize"];
            if (!string.IsNullOrEmpty(size))
            {
                string[] parts = size.Split(',');
                if (parts.Length == 2)
                {
                    width = (int)Math.Round(ParseDouble(parts[0], width));
                    height = (int)Math.Round(ParseDouble(parts[1], height));
                }
            }

            if (width < 1 || height < 1 || width > 4000 || height > 4000)
            {
                return Error(400, "mapSize must be between 1 and 4000 pixels each way.");
            }

            return new Reply(200, "image/png", BlankPng.Create(width, height, 0xE5, 0xE3, 0xDF));
        }

        /// <summary>
        /// weather/icon?caption=..: a 32 by 32 square in the colour of the caption's band.
        /// </summary>
        private static Reply WeatherIcon(NameValueCollection query)
        {
            string caption = query["caption"] ?? string.Empty;
            string[] bands = { "Freezing", "Cold", "Cool", "Mild", "Warm", "Hot" };
            int band = Math.Max(0, Array.IndexOf(bands, caption));
            byte red = (byte)(60 + (band * 38));
            byte blue = (byte)(250 - (band * 38));
            return new Reply(200, "image/png", BlankPng.Create(32, 32, red, 160, blue));
        }

        /// <summary>
        /// feedback?cm=..&amp;ct=..&amp;ft=..&amp;src=..&amp;id=.. (POST, a JSON object as body): keeps
        /// and prints the report and answers the number received; a body that is not a JSON
        /// object is refused.
        /// </summary>
        private Reply Feedback(NameValueCollection query, string body)
        {
            JsonElement report;
            try
            {
                report = JsonDocument.Parse(body ?? string.Empty).RootElement.Clone();
            }
            catch (JsonException)
            {
                return Error(400, "The feedback is not JSON.");
            }

            if (report.ValueKind != JsonValueKind.Object)
            {
                return Error(400, "The feedback is not a JSON object.");
            }

            var kept = new FeedbackReport { Query = query.AllKeys.Where(name => name != null).ToDictionary(name => name, name => query[name]), Body = report };
            int count;
            lock (this.feedback)
            {
                this.feedback.Add(kept);
                count = this.feedback.Count;
            }

            Console.WriteLine("feedback #{0}: {1}", count, JsonSerializer.Serialize(kept, JsonOptions));
            return Json(200, new { received = count });
        }

        #endregion

        #region Matching

        /// <summary>
        /// Locations whose own name the query names and whose name and address hold every query
        /// word; with partialAllowed and no such location, the ones naming part of it, marked
        /// approximate.
        /// </summary>
        private List<Scored> MatchLocations(List<string> tokens, Point center, bool partialAllowed)
        {
            List<Scored> scored = this.store.Places.Where(place => place.IsLocation).Select(place => Scored.Of(place, tokens, center, null)).ToList();
            List<Scored> full = scored.Where(item => item.Full && item.NameMatched > 0).ToList();
            if (full.Count > 0 || !partialAllowed)
            {
                return full;
            }

            List<Scored> partial = scored.Where(item => item.NameMatched > 0).ToList();
            foreach (Scored item in partial)
            {
                item.Approximate = true;
            }

            return partial;
        }

        /// <summary>
        /// Businesses whose name or category the query names and whose name, categories and
        /// address hold every query word.
        /// </summary>
        private List<Scored> MatchBusinesses(List<string> tokens, Point center)
        {
            return this.store.Places.Where(place => place.Kind == "business")
                .Select(place => Scored.Of(place, tokens, center, place.Categories.SelectMany(id => PlaceStore.Words(this.store.CategoryName(id))).ToList()))
                .Where(item => item.Full && (item.NameMatched > 0 || item.CategoryMatched > 0))
                .ToList();
        }

        /// <summary>
        /// Businesses and events within the radius (km) of the center.
        /// </summary>
        private IEnumerable<Scored> Around(Point center, double radiusKm)
        {
            return this.store.Places.Where(place => !place.IsLocation)
                .Select(place => Scored.Of(place, new List<string>(), center, null))
                .Where(item => item.DistanceKm <= radiusKm);
        }

        private HashSet<string> CategorySet(string ids)
        {
            return new HashSet<string>((ids ?? string.Empty).Split(',').Select(id => id.Trim()).Where(id => id.Length > 0).Select(this.store.CanonicalCategory));
        }

        private bool IsRemoved(string id)
        {
            lock (this.removedSuggestions)
            {
                return this.removedSuggestions.Contains(id);
            }
        }

        /// <summary>
        /// Orders by distance (distance, searchnearby, distancepersonal), rating (quality,
        /// qualitypersonal), number of reviews (popularity), or else by how well the query
        /// matched, nearer first among equals.
        /// </summary>
        private static IEnumerable<Scored> Sort(IEnumerable<Scored> items, string sortBy)
        {
            switch ((sortBy ?? string.Empty).ToLowerInvariant())
            {
                case "distance":
                case "searchnearby":
                case "distancepersonal":
                    return items.OrderBy(item => item.DistanceKm ?? 0).ThenByDescending(item => item.Score);
                case "quality":
                case "qualitypersonal":
                    return items.OrderByDescending(item => item.Place.Rating).ThenByDescending(item => item.Place.ReviewCount);
                case "popularity":
                    return items.OrderByDescending(item => item.Place.ReviewCount).ThenByDescending(item => item.Score);
                default:
                    return items.OrderByDescending(item => item.Score).ThenBy(item => item.DistanceKm ?? 0).ThenBy(item => item.Place.Name, StringComparer.Ordinal);
            }
        }

        #endregion

        #region Reply building

        private PlaceReply LocationReply(Scored item)
        {
            Place place = item.Place;
            double dLat = place.ExtentKm / 111.32;
            double dLon = place.ExtentKm / (111.32 * Math.Max(0.01, Math.Cos(place.Latitude * Math.PI / 180)));
            var address = new AddressReply(place.Address);
            return new PlaceReply
            {
                Id = place.Id,
                Name = address.FormattedAddress,
                Latitude = place.Latitude,
                Longitude = place.Longitude,
                Type = place.Type,
                Approximate = item.Approximate,
                Boundary = new BoundaryReply
                {
                    SouthLatitude = Math.Max(-90, place.Latitude - dLat),
                    WestLongitude = place.Longitude - dLon,
                    NorthLatitude = Math.Min(90, place.Latitude + dLat),
                    EastLongitude = place.Longitude + dLon
                },
                Address = address,
                Distance = item.DistanceKm
            };
        }

        /// <summary>
        /// A business or event; entityType is given on suggestions, with the event's next date or
        /// the business's categories as description.
        /// </summary>
        private PlaceReply BusinessReply(Place place, double? distanceKm, string entityType)
        {
            string description = null;
            if (entityType != null)
            {
                description = place.IsEvent ? DisplayDate(place) : string.Join(", ", place.Categories.Select(this.store.CategoryName));
            }

            return new PlaceReply
            {
                Id = place.Id,
                Name = place.Name,
                Latitude = place.Latitude,
                Longitude = place.Longitude,
                Address = new AddressReply(place.Address),
                Phone = place.Phone,
                Website = place.Website,
                Categories = place.Categories.Select(id => new CategoryReply { Id = id, Name = this.store.CategoryName(id) }).ToList(),
                Rating = place.Rating,
                ReviewCount = place.ReviewCount,
                Distance = distanceKm.HasValue ? Math.Round(distanceKm.Value, 2) : (double?)null,
                Hours = place.Hours,
                EntityType = entityType,
                Description = description
            };
        }

        private static string DisplayDate(Place place)
        {
            DateTime localNow = place.LocalTime(DateTime.UtcNow);
            return place.NextOccurrence(localNow).ToString("ddd d MMM, HH:mm", CultureInfo.InvariantCulture);
        }

        private static string ImpressionGuid(NameValueCollection query)
        {
            return string.IsNullOrEmpty(query["ig"]) ? Guid.NewGuid().ToString("N") : query["ig"];
        }

        private static int Count(NameValueCollection query)
        {
            return Math.Max(1, Math.Min(MaxCount, ParseInt(query["count"], DefaultCount)));
        }

        private static int ParseInt(string text, int defaultValue)
        {
            int value;
            return int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : defaultValue;
        }

        internal static double ParseDouble(string text, double defaultValue)
        {
            double value;
            return double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? value : defaultValue;
        }

        internal static Reply Json(int status, object value)
        {
            return new Reply(status, "application/json; charset=utf-8", JsonSerializer.SerializeToUtf8Bytes(value, value.GetType(), JsonOptions));
        }

        internal static Reply Error(int status, string message)
        {
            return Json(status, new SearchReply { Error = message });
        }

        private static Reply Text(int status, string text)
        {
            return new Reply(status, "text/plain; charset=utf-8", Encoding.UTF8.GetBytes(text));
        }

        #endregion
    }

    /// <summary>
    /// An answer: status, content type and body.
    /// </summary>
    public class Reply
    {
        public Reply(int status, string contentType, byte[] body)
        {
            this.Status = status;
            this.ContentType = contentType;
            this.Body = body;
        }

        public int Status { get; private set; }

        public string ContentType { get; private set; }

        public byte[] Body { get; private set; }
    }

    /// <summary>
    /// A feedback report as the app posted it.
    /// </summary>
    public class FeedbackReport
    {
        public Dictionary<string, string> Query { get; set; }

        public JsonElement Body { get; set; }
    }

    /// <summary>
    /// A place with how well it matched a query and its distance from the searched point.
    /// </summary>
    public class Scored
    {
        public Place Place { get; private set; }

        /// <summary>
        /// Every query word is in the place's name, address or categories.
        /// </summary>
        public bool Full { get; private set; }

        public int NameMatched { get; private set; }

        public int CategoryMatched { get; private set; }

        /// <summary>
        /// Ten per query word in the name, five per word in a category, less one per name word
        /// the query does not hold: "seattle" scores the city Seattle 10 and "Seattle Art Museum"
        /// 8.
        /// </summary>
        public int Score { get; private set; }

        public double? DistanceKm { get; private set; }

        public bool Approximate { get; set; }

        public static Scored Of(Place place, List<string> tokens, Point center, List<string> categoryWords)
        {
            categoryWords = categoryWords ?? new List<string>();
            int matched = tokens.Count(token => place.Words.Any(word => Matches(word, token)));
            int nameMatched = tokens.Count(token => place.NameWords.Any(word => Matches(word, token)));
            int categoryMatched = tokens.Count(token => categoryWords.Any(word => Matches(word, token)));
            int nameUnmatched = place.NameWords.Count(word => !tokens.Any(token => Matches(word, token)));
            return new Scored
            {
                Place = place,
                Full = tokens.Count > 0 && matched == tokens.Count,
                NameMatched = nameMatched,
                CategoryMatched = categoryMatched,
                Score = (10 * nameMatched) + (5 * categoryMatched) - nameUnmatched,
                DistanceKm = center != null ? PlaceStore.DistanceKm(center.Latitude, center.Longitude, place.Latitude, place.Longitude) : (double?)null
            };
        }

        /// <summary>
        /// A query word matches a word that equals it, or that starts with it when it has three
        /// letters or more ("cafe" matches "cafes").
        /// </summary>
        private static bool Matches(string word, string token)
        {
            return word == token || (token.Length >= 3 && word.StartsWith(token, StringComparison.Ordinal));
        }
    }

    public class Point
    {
        public Point(double latitude, double longitude)
        {
            this.Latitude = latitude;
            this.Longitude = longitude;
        }

        public double Latitude { get; private set; }

        public double Longitude { get; private set; }

        /// <summary>
        /// "lat,lon"; null when missing or out of range.
        /// </summary>
        public static Point Parse(string text)
        {
            string[] parts = (text ?? string.Empty).Split(',');
            double latitude;
            double longitude;
            if (parts.Length == 2 &&
                double.TryParse(parts[0], NumberStyles.Float, CultureInfo.InvariantCulture, out latitude) &&
                double.TryParse(parts[1], NumberStyles.Float, CultureInfo.InvariantCulture, out longitude) &&
                Math.Abs(latitude) <= 90 && Math.Abs(longitude) <= 180)
            {
                return new Point(latitude, longitude);
            }

            return null;
        }
    }

    public class Box
    {
        public double South { get; private set; }

        public double West { get; private set; }

        public double North { get; private set; }

        public double East { get; private set; }

        public Point Center
        {
            get { return new Point((this.South + this.North) / 2, (this.West + this.East) / 2); }
        }

        /// <summary>
        /// "south,west,north,east"; null when missing or malformed.
        /// </summary>
        public static Box Parse(string text)
        {
            double[] values = (text ?? string.Empty).Split(',').Select(part => MapServer.ParseDouble(part, double.NaN)).ToArray();
            if (values.Length != 4 || values.Any(double.IsNaN))
            {
                return null;
            }

            return new Box { South = values[0], West = values[1], North = values[2], East = values[3] };
        }

        /// <summary>
        /// The box made larger by the fraction on every side.
        /// </summary>
        public Box Grow(double fraction)
        {
            double dLat = (this.North - this.South) * fraction;
            double dLon = (this.East - this.West) * fraction;
            return new Box { South = this.South - dLat, West = this.West - dLon, North = this.North + dLat, East = this.East + dLon };
        }

        public bool Contains(Place place)
        {
            return place.Latitude >= this.South && place.Latitude <= this.North && place.Longitude >= this.West && place.Longitude <= this.East;
        }
    }
}
