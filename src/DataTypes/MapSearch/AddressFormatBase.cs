using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace DataTypes.MapSearch
{
    /// <summary>
    /// Formats an address from its parts by the format of its country. The tables come from the
    /// configuration (Map.Utils.Extensions.ResetWithPlatformValues loads them):
    /// FormatDictionary maps a format key (e.g. "US", and "Default" for every other country) to
    /// the kinds of format ("OneLine") and their format strings, whose placeholders name the
    /// parts, e.g. "{Address}, {City}, {Subdivision} {Postal}"; KeysDictionary maps the entity
    /// type of a location result (e.g. "PopulatedPlace") to the part it fills (e.g. "City");
    /// MaskValues gives each part a bit; RegionDictionary maps a country (its name or code) to
    /// its format key.
    /// </summary>
    public abstract class AddressFormatBase
    {
        /// <summary>
        /// Format key of the countries that have no format of their own.
        /// </summary>
        public const string DefaultFormatKey = "Default";

        /// <summary>
        /// Kind of format that holds the one-line formats, the fullest first.
        /// </summary>
        public const string OneLineFormat = "OneLine";

        private static readonly Regex PlaceholderPattern = new Regex(@"\{(\w+)\}");

        /// <summary>
        /// How an address is formatted.
        /// </summary>
        public enum AddressType
        {
            /// <summary>
            /// On one line, with the first one-line format of the country whose parts are all
            /// known; when none fits, the one that uses the most known parts, without the
            /// missing parts and the separators they leave.
            /// </summary>
            Smart
        }

        public static Dictionary<string, Dictionary<string, List<string>>> FormatDictionary { get; set; }

        public static IReadOnlyDictionary<string, string> KeysDictionary { get; set; }

        public static IReadOnlyDictionary<string, int> MaskValues { get; set; }

        public static IReadOnlyDictionary<string, string> RegionDictionary { get; set; }

        /// <summary>
        /// The address made of the parts (part name to value; empty values count as missing) by
        /// the format of the first of the countries that has a format key, else by the Default
        /// format. Without any format the known parts are joined with ", ". Null when no part is
        /// known.
        /// </summary>
        public string FormatAddress(IDictionary<string, string> parts, AddressType type, params string[] countries)
        {
            Dictionary<string, string> known = new Dictionary<string, string>();
            if (parts != null)
            {
                foreach (KeyValuePair<string, string> part in parts)
                {
                    if (!string.IsNullOrWhiteSpace(part.Value))
                    {
                        known[part.Key] = part.Value.Trim();
                    }
                }
            }

            if (known.Count == 0)
            {
                return null;
            }

            List<string> formats = GetFormats(FindFormatKey(countries), type);
            if (formats == null || formats.Count == 0)
            {
                return string.Join(", ", known.Values);
            }

            string format = ChooseFormat(formats, known);
            string text = PlaceholderPattern.Replace(format, match =>
            {
                string value;
                return known.TryGetValue(match.Groups[1].Value, out value) ? value : string.Empty;
            });

            return Tidy(text);
        }

        /// <summary>
        /// The format key of the first country that RegionDictionary maps to a key of
        /// FormatDictionary, or that is such a key itself; Default when there is none.
        /// </summary>
        protected static string FindFormatKey(IEnumerable<string> countries)
        {
            if (FormatDictionary == null || countries == null)
            {
                return DefaultFormatKey;
            }

            foreach (string country in countries.Where(item => !string.IsNullOrEmpty(item)))
            {
                string key;
                if (RegionDictionary == null || !RegionDictionary.TryGetValue(country, out key))
                {
                    key = country;
                }

                if (FormatDictionary.ContainsKey(key))
                {
                    return key;
                }
            }

            return DefaultFormatKey;
        }

        /// <summary>
        /// The bits of the parts; a part MaskValues lacks has none.
        /// </summary>
        protected static int GetMask(IEnumerable<string> partNames)
        {
            int mask = 0;
            if (MaskValues != null)
            {
                foreach (string partName in partNames)
                {
                    int bit;
                    if (MaskValues.TryGetValue(partName, out bit))
                    {
                        mask |= bit;
                    }
                }
            }

            return mask;
        }

        private static List<string> GetFormats(string formatKey, AddressType type)
        {
            Dictionary<string, List<string>> formats;
            if (FormatDictionary == null ||
                (!FormatDictionary.TryGetValue(formatKey, out formats) && !FormatDictionary.TryGetValue(DefaultFormatKey, out formats)))
            {
                return null;
            }

            List<string> lines;
            return formats != null && formats.TryGetValue(OneLineFormat, out lines) ? lines : null;
        }

        private static string ChooseFormat(List<string> formats, Dictionary<string, string> known)
        {
            int available = GetMask(known.Keys);
            string best = null;
            int bestCount = -1;
            foreach (string format in formats.Where(item => item != null))
            {
                int required = GetMask(PlaceholderPattern.Matches(format).Cast<Match>().Select(match => match.Groups[1].Value));
                if ((required & ~available) == 0)
                {
                    return format;
                }

                int count = CountBits(required & available);
                if (count > bestCount)
                {
                    best = format;
                    bestCount = count;
                }
            }

            return best ?? string.Empty;
        }

        private static int CountBits(int value)
        {
            int count = 0;
            for (; value != 0; value &= value - 1)
            {
                count++;
            }

            return count;
        }

        /// <summary>
        /// Removes what missing parts leave behind: doubled, leading and trailing separators and
        /// runs of blanks. Null when nothing is left.
        /// </summary>
        private static string Tidy(string text)
        {
            text = Regex.Replace(text, @"\s+", " ");
            text = Regex.Replace(text, @"\s*,(\s*,)+", ",");
            text = Regex.Replace(text, @"\s+,", ",");
            text = text.Trim(' ', ',');
            return text.Length == 0 ? null : text;
        }
    }
}
