// Data of the stand-in for the map control library (Bing.Maps); not that library's data. It reads
// the traffic incidents, venue maps and landmarks from Configuration/mapdata.json, beside the
// settings file of the platform stand-in, with System.Text.Json, and makes new objects of them on
// each call.
namespace Bing.Maps
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Text.Json;
    using Bing.Maps.Traffic;
    using Bing.Maps.VenueMaps;
    using Platform.Configuration;

    internal static class MapData
    {
        private static readonly Lazy<JsonElement> Root = new Lazy<JsonElement>(Read);

        /// <summary>
        /// The incidents, with their times counted in hours from now.
        /// </summary>
        public static IEnumerable<TrafficIncident> Incidents()
        {
            DateTimeOffset now = DateTimeOffset.Now;
            return Root.Value.GetProperty("incidents").EnumerateArray().Select(incident => new TrafficIncident
            {
                Location = ToLocation(incident),
                Description = Text(incident, "description"),
                Type = Enum.Parse<IncidentType>(Text(incident, "type")),
                Severity = Enum.Parse<IncidentSeverity>(Text(incident, "severity")),
                StartTime = now.AddHours(incident.GetProperty("startHours").GetDouble()),
                EndTime = now.AddHours(incident.GetProperty("endHours").GetDouble())
            });
        }

        /// <summary>
        /// The venue maps, each on its default floor, with their floors numbered from 0 at the
        /// bottom and the entities of each floor.
        /// </summary>
        public static IEnumerable<VenueMap> Venues()
        {
            return Root.Value.GetProperty("venues").EnumerateArray().Select(venue =>
            {
                JsonElement address = venue.GetProperty("address");
                double[] bounds = venue.GetProperty("bounds").EnumerateArray().Select(value => value.GetDouble()).ToArray();
                var map = new VenueMap
                {
                    Id = Text(venue, "id"),
                    Name = Text(venue, "name"),
                    Type = Text(venue, "type"),
                    BusinessId = Text(venue, "businessId"),
                    PhoneNumber = Text(venue, "phone"),
                    Address = new VenueAddress(Text(address, "addressLine"), Text(address, "locality"), Text(address, "adminDistrict"), Text(address, "postalCode"), Text(address, "countryRegionCode")),
                    Location = ToLocation(venue),
                    Bounds = new LocationRect(bounds[0], bounds[1], bounds[2], bounds[3]),
                    Floors = new FloorCollection(),
                    DefaultFloor = venue.GetProperty("defaultFloor").GetInt32()
                };
                map.ActiveFloor = map.DefaultFloor;
                foreach (JsonElement floorData in venue.GetProperty("floors").EnumerateArray())
                {
                    var floor = new Floor { Index = map.Floors.Count, DisplayName = Text(floorData, "name") };
                    floor.VenueEntities = floorData.GetProperty("entities").EnumerateArray().Select(entity => new VenueEntity
                    {
                        Id = entity.GetProperty("id").GetInt32(),
                        Name = Text(entity, "name"),
                        Type = Enum.Parse<VenueEntityType>(Text(entity, "type")),
                        BusinessId = Text(entity, "businessId"),
                        CategoryId = Text(entity, "categoryId"),
                        PhoneNumber = Text(entity, "phone"),
                        Location = ToLocation(entity),
                        Floor = floor
                    }).ToList();
                    map.Floors.Add(floor);
                }

                return map;
            });
        }

        /// <summary>
        /// The landmarks; a transit landmark has the routes it lists, each with its agencies.
        /// </summary>
        public static IEnumerable<Landmark> Landmarks()
        {
            return Root.Value.GetProperty("landmarks").EnumerateArray().Select(landmark =>
            {
                JsonElement routes;
                LandmarkTransitData transitData = null;
                if (landmark.TryGetProperty("routes", out routes))
                {
                    transitData = new LandmarkTransitData { Routes = new TransitRouteCollection() };
                    transitData.Routes.AddRange(routes.EnumerateArray().Select(route => new TransitRouteData
                    {
                        AgencyNames = route.EnumerateArray().Select(agency => agency.GetString()).ToList()
                    }));
                }

                return new Landmark
                {
                    Key = Text(landmark, "key"),
                    Name = Text(landmark, "name"),
                    Location = ToLocation(landmark),
                    Type = Enum.Parse<LandmarkType>(Text(landmark, "type")),
                    Source = Enum.Parse<LandmarkSource>(Text(landmark, "source")),
                    TransitData = transitData
                };
            });
        }

        private static JsonElement Read()
        {
            string path = Path.Combine(Path.GetDirectoryName(SettingsFile.FilePath), "mapdata.json");
            var options = new JsonDocumentOptions { CommentHandling = JsonCommentHandling.Skip, AllowTrailingCommas = true };
            using (var document = JsonDocument.Parse(File.ReadAllText(path), options))
            {
                return document.RootElement.Clone();
            }
        }

        private static Location ToLocation(JsonElement element)
        {
            return new Location(element.GetProperty("latitude").GetDouble(), element.GetProperty("longitude").GetDouble());
        }

        /// <summary>
        /// The string of the property, or null when the element has none.
        /// </summary>
        private static string Text(JsonElement element, string name)
        {
            JsonElement value;
            return element.TryGetProperty(name, out value) ? value.GetString() : null;
        }
    }
}
