using System.Collections.Generic;
using System.Globalization;
using Windows.Data.Json;

namespace Utils
{
    /// <summary>
    /// Null-safe readers for JSON objects: a missing key, a null object or a value of another
    /// type gives null or the default instead of an exception.
    /// </summary>
    public static class JsonHelper
    {
        public static JsonObject GetObject(JsonObject root, string name)
        {
            IJsonValue value = GetValue(root, name);
            return value != null && value.ValueType == JsonValueType.Object ? value.GetObject() : null;
        }

        public static JsonArray GetArray(JsonObject root, string name)
        {
            IJsonValue value = GetValue(root, name);
            return value != null && value.ValueType == JsonValueType.Array ? value.GetArray() : null;
        }

        public static double GetNumber(JsonObject root, string name, double defaultValue)
        {
            IJsonValue value = GetValue(root, name);
            return value != null && value.ValueType == JsonValueType.Number ? value.GetNumber() : defaultValue;
        }

        public static bool GetBoolean(JsonObject root, string name, bool defaultValue)
        {
            IJsonValue value = GetValue(root, name);
            return value != null && value.ValueType == JsonValueType.Boolean ? value.GetBoolean() : defaultValue;
        }

        /// <summary>
        /// Follows a path such as "resourceSets[0].resources[0].address.locality" from root: the
        /// names between dots are keys, each [n] an index into an array. Null when any step is
        /// missing or of the wrong type.
        /// </summary>
        public static IJsonValue GetPathValue(JsonObject root, string path)
        {
            List<object> steps = ParsePath(path);
            if (root == null || steps == null)
            {
                return null;
            }

            IJsonValue current = root;
            foreach (object step in steps)
            {
                string key = step as string;
                if (key != null)
                {
                    if (current.ValueType != JsonValueType.Object)
                    {
                        return null;
                    }

                    JsonObject obj = current.GetObject();
                    if (!obj.ContainsKey(key))
                    {
                        return null;
                    }

                    current = obj.GetNamedValue(key);
                }
                else
                {
                    int index = (int)step;
                    if (current.ValueType != JsonValueType.Array)
                    {
                        return null;
                    }

                    JsonArray array = current.GetArray();
                    if (index >= array.Count)
                    {
                        return null;
                    }

                    current = array[index];
                }
            }

            return current;
        }

        /// <summary>
        /// Splits a path into its steps: a string for each key and an int for each [n], e.g.
        /// "a[0].b" gives "a", 0, "b". Null for a malformed path (empty key, unclosed bracket,
        /// non-numeric or negative index).
        /// </summary>
        public static List<object> ParsePath(string path)
        {
            if (string.IsNullOrEmpty(path))
            {
                return null;
            }

            List<object> steps = new List<object>();
            foreach (string part in path.Split('.'))
            {
                int bracket = part.IndexOf('[');
                string key = bracket < 0 ? part : part.Substring(0, bracket);
                if (key.Length == 0)
                {
                    return null;
                }

                steps.Add(key);
                string rest = bracket < 0 ? string.Empty : part.Substring(bracket);
                while (rest.Length > 0)
                {
                    int close = rest.IndexOf(']');
                    int index;
                    if (rest[0] != '[' || close < 0
                        || !int.TryParse(rest.Substring(1, close - 1), NumberStyles.None, CultureInfo.InvariantCulture, out index))
                    {
                        return null;
                    }

                    steps.Add(index);
                    rest = rest.Substring(close + 1);
                }
            }

            return steps;
        }

        private static IJsonValue GetValue(JsonObject root, string name)
        {
            if (root == null || name == null || !root.ContainsKey(name))
            {
                return null;
            }

            return root.GetNamedValue(name);
        }
    }
}
