// Stand-in for the map web services (the MapServices console server): the plain web pages the
// app opens in the browser, the terms of use, privacy and help pages of the Settings charm and
// the map page of a shared map's web link. It is not those services or that site.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Text;

namespace MapServices
{
    public static class Pages
    {
        /// <summary>
        /// terms, privacy or help: a plain page naming what it is.
        /// </summary>
        public static Reply Info(string path)
        {
            string title = path == "terms" ? "Terms of use" : path == "privacy" ? "Privacy statement" : "Help";
            return Html(title, new List<string> { "This is the " + title.ToLowerInvariant() + " page of the local stand-in for the map services; it holds no terms, data or help of any real service." });
        }

        /// <summary>
        /// maps?cp=lat~lon&amp;lvl=..&amp;sty=r|h|a|b&amp;trfc=0|1[&amp;q=..][&amp;where1=..]
        /// [&amp;ss=ypid.ID~sst.1|yp.NAME~sst.1][&amp;sp=Point.lat_lon_name~..]
        /// [&amp;rtp=pos.lat_lon_name~v.lat_lon~pos.lat_lon_name&amp;mode=D|T|W][&amp;mkt=..]: a page
        /// describing the view the shared link asks for; a business of the data is named.
        /// </summary>
        public static Reply Map(NameValueCollection query, PlaceStore store)
        {
            Point center = Point.Parse((query["cp"] ?? string.Empty).Replace('~', ','));
            if (center == null)
            {
                return MapServer.Error(400, "cp=latitude~longitude is missing.");
            }

            var lines = new List<string>
            {
                "Center: " + Format(center),
                "Zoom level: " + (query["lvl"] ?? "unknown"),
                "Style: " + StyleName(query["sty"]),
                "Traffic: " + (query["trfc"] == "1" ? "shown" : "hidden")
            };

            if (!string.IsNullOrEmpty(query["q"]))
            {
                lines.Add("Search: " + query["q"]);
            }

            if (!string.IsNullOrEmpty(query["where1"]))
            {
                lines.Add("Place: " + query["where1"]);
            }

            if (!string.IsNullOrEmpty(query["ss"]))
            {
                string[] parts = query["ss"].Split('~')[0].Split(new[] { '.' }, 2);
                Place place = parts[0] == "ypid" && parts.Length == 2 ? store.Find(parts[1]) : null;
                lines.Add("Business: " + (place != null ? place.Name + ", " + place.Address.Format() : parts[parts.Length - 1]));
            }

            if (!string.IsNullOrEmpty(query["sp"]))
            {
                lines.AddRange(query["sp"].Split('~').Select(pin => "Pin: " + Waypoint(pin)));
            }

            if (!string.IsNullOrEmpty(query["rtp"]))
            {
                lines.AddRange(query["rtp"].Split('~').Select(point => (point.StartsWith("v.", StringComparison.Ordinal) ? "Via: " : "Waypoint: ") + Waypoint(point)));
                lines.Add("Travel mode: " + (query["mode"] == "T" ? "transit" : query["mode"] == "W" ? "walking" : "driving"));
            }

            if (!string.IsNullOrEmpty(query["mkt"]))
            {
                lines.Add("Market: " + query["mkt"]);
            }

            return Html("Map", lines);
        }

        private static string StyleName(string style)
        {
            switch (style)
            {
                case "h":
                case "a":
                    return "aerial";
                case "b":
                    return "bird's eye";
                default:
                    return "road";
            }
        }

        /// <summary>
        /// "Point.lat_lon_name", "pos.lat_lon_name" or "v.lat_lon" as "name (lat, lon)".
        /// </summary>
        private static string Waypoint(string text)
        {
            string[] parts = text.Substring(text.IndexOf('.') + 1).Split(new[] { '_' }, 3);
            Point point = parts.Length >= 2 ? Point.Parse(parts[0] + "," + parts[1]) : null;
            if (point == null)
            {
                return text;
            }

            return parts.Length == 3 && parts[2].Length > 0 ? parts[2] + " (" + Format(point) + ")" : Format(point);
        }

        private static string Format(Point point)
        {
            return string.Format(CultureInfo.InvariantCulture, "{0:0.######}, {1:0.######}", point.Latitude, point.Longitude);
        }

        private static Reply Html(string title, List<string> lines)
        {
            var html = new StringBuilder();
            html.AppendFormat("<!DOCTYPE html>\n<html><head><meta charset=\"utf-8\"><title>{0}</title></head><body>\n<h1>{0}</h1>\n", WebUtility.HtmlEncode(title));
            foreach (string line in lines)
            {
                html.AppendFormat("<p>{0}</p>\n", WebUtility.HtmlEncode(line));
            }

            html.Append("</body></html>\n");
            return new Reply(200, "text/html; charset=utf-8", Encoding.UTF8.GetBytes(html.ToString()));
        }
    }
}
