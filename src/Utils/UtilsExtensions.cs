using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using Windows.Data.Json;
using Windows.UI;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Data;

namespace Utils
{
    /// <summary>
    /// Extension helpers shared across the app: string tests, invariant number text, JSON reading
    /// and writing of simple values, and moving change handlers from one object to another.
    /// (Map.Utils.Extensions is a different class.)
    /// </summary>
    public static class Extensions
    {
        /// <summary>
        /// The pin labels of the start and the end of a route.
        /// </summary>
        private const string StartLabel = "A";
        private const string EndLabel = "B";

        /// <summary>
        /// Handlers added by the named form of MovePropertyChangedHandler, per object, so they can
        /// be found again and removed.
        /// </summary>
        private static readonly ConditionalWeakTable<INotifyPropertyChanged, List<NamedPropertyHandler>> namedHandlers =
            new ConditionalWeakTable<INotifyPropertyChanged, List<NamedPropertyHandler>>();

        #region Strings and numbers

        public static bool IsNullOrEmpty(this string value)
        {
            return string.IsNullOrEmpty(value);
        }

        public static bool IsNullOrWhiteSpace(this string value)
        {
            return string.IsNullOrWhiteSpace(value);
        }

        /// <summary>
        /// True for null and "", false for any other text, whitespace included.
        /// </summary>
        public static bool IsEmpty(this string value)
        {
            return string.IsNullOrEmpty(value);
        }

        /// <summary>
        /// Whether the text is the pin label of a route's start ("A").
        /// </summary>
        public static bool IsStartLabel(this string name)
        {
            return string.Equals(name, StartLabel, StringComparison.Ordinal);
        }

        /// <summary>
        /// Whether the text is the pin label of a route's end ("B").
        /// </summary>
        public static bool IsEndLabel(this string name)
        {
            return string.Equals(name, EndLabel, StringComparison.Ordinal);
        }

        public static string ToInvarientString(this int value)
        {
            return value.ToString(CultureInfo.InvariantCulture);
        }

        public static string ToInvarientString(this double value)
        {
            return value.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The text as UTF-8 bytes in a new stream positioned at its start; null gives an empty
        /// stream.
        /// </summary>
        public static MemoryStream ToMemoryStream(this string value)
        {
            return new MemoryStream(Encoding.UTF8.GetBytes(value ?? string.Empty));
        }

        /// <summary>
        /// A copy of what can be read from the stream's current position, in a new stream
        /// positioned at its start. A stream that cannot be read gives an empty copy.
        /// </summary>
        public static MemoryStream ToMemoryStream(this Stream stream)
        {
            MemoryStream ret = new MemoryStream();
            if (stream != null && stream.CanRead)
            {
                stream.CopyTo(ret);
                ret.Position = 0;
            }

            return ret;
        }

        #endregion

        #region JSON reading

        /// <summary>
        /// The string under key; key may also be a path such as "a[0].b.c" (see
        /// JsonHelper.GetPathValue). Missing entries and non-string values give defaultValue.
        /// </summary>
        public static string GetString(this JsonObject root, string key, string defaultValue = null)
        {
            if (root == null || key == null)
            {
                return defaultValue;
            }

            IJsonValue value = root.ContainsKey(key) ? root.GetNamedValue(key) : JsonHelper.GetPathValue(root, key);
            return value != null && value.ValueType == JsonValueType.String ? value.GetString() : defaultValue;
        }

        /// <summary>
        /// The object under key, or null when it is missing or not an object.
        /// </summary>
        public static JsonObject GetObject(this JsonObject root, string key)
        {
            return JsonHelper.GetObject(root, key);
        }

        /// <summary>
        /// The boolean under key, or defaultValue when it is missing or not a boolean.
        /// </summary>
        public static bool GetBool(this JsonObject root, string key, bool defaultValue = false)
        {
            return JsonHelper.GetBoolean(root, key, defaultValue);
        }

        #endregion

        #region JSON writing

        /// <summary>
        /// Writes the text under name; a null text is not written, so reading it back gives the
        /// reader's default. Nothing is written without a root or a name.
        /// </summary>
        public static void Serialize(this string value, string name, JsonObject root)
        {
            if (value != null)
            {
                Write(root, name, JsonValue.CreateStringValue(value));
            }
        }

        public static void Serialize(this bool value, string name, JsonObject root)
        {
            Write(root, name, JsonValue.CreateBooleanValue(value));
        }

        public static void Serialize(this int value, string name, JsonObject root)
        {
            Write(root, name, JsonValue.CreateNumberValue(value));
        }

        public static void Serialize(this double value, string name, JsonObject root)
        {
            Write(root, name, JsonValue.CreateNumberValue(value));
        }

        /// <summary>
        /// Writes the enum value by its name, which Enum.Parse reads back.
        /// </summary>
        public static void Serialize(this Enum value, string name, JsonObject root)
        {
            if (value != null)
            {
                Write(root, name, JsonValue.CreateStringValue(value.ToString()));
            }
        }

        /// <summary>
        /// Writes the colour as { "A", "R", "G", "B" } numbers.
        /// </summary>
        public static void Serialize(this Color value, string name, JsonObject root)
        {
            JsonObject color = new JsonObject();
            color.SetNamedValue("A", JsonValue.CreateNumberValue(value.A));
            color.SetNamedValue("R", JsonValue.CreateNumberValue(value.R));
            color.SetNamedValue("G", JsonValue.CreateNumberValue(value.G));
            color.SetNamedValue("B", JsonValue.CreateNumberValue(value.B));
            Write(root, name, color);
        }

        /// <summary>
        /// Reads a colour written by Serialize into the variable; a missing or malformed entry
        /// leaves it unchanged.
        /// </summary>
        public static void Deserialize(this ref Color value, string name, JsonObject root)
        {
            JsonObject color = JsonHelper.GetObject(root, name);
            if (color != null)
            {
                value = Color.FromArgb(
                    (byte)JsonHelper.GetNumber(color, "A", value.A),
                    (byte)JsonHelper.GetNumber(color, "R", value.R),
                    (byte)JsonHelper.GetNumber(color, "G", value.G),
                    (byte)JsonHelper.GetNumber(color, "B", value.B));
            }
        }

        /// <summary>
        /// Reads a boolean into the variable; a missing or non-boolean entry leaves it unchanged.
        /// </summary>
        public static void Deserialize(this ref bool value, string name, JsonObject root)
        {
            value = JsonHelper.GetBoolean(root, name, value);
        }

        /// <summary>
        /// Writes the numbers as an array under name.
        /// </summary>
        public static void SerializeList(this List<double> values, string name, JsonObject root)
        {
            JsonArray array = new JsonArray();
            if (values != null)
            {
                foreach (double value in values)
                {
                    array.Add(JsonValue.CreateNumberValue(value));
                }
            }

            Write(root, name, array);
        }

        /// <summary>
        /// Writes each place's Serialize() object, in order, as an array under name.
        /// </summary>
        public static void SerializeList(this ObservableCollection<Place> places, string name, JsonObject root)
        {
            JsonArray array = new JsonArray();
            if (places != null)
            {
                foreach (Place place in places)
                {
                    array.Add(place.Serialize());
                }
            }

            Write(root, name, array);
        }

        /// <summary>
        /// Adds the places of the array under name, in order. Each entry's stored Kind picks the
        /// class: business kinds become BusinessData (SuggestsBusinessData when the list holds
        /// suggestion results), location kinds LocationData, custom pins CustomLocation (read as
        /// CustomLocation.Deserialize does, with its commands enabled), and any other kind a
        /// plain Place. Entries that are not objects are skipped.
        /// </summary>
        public static void DeserializeObservableCollection(this ObservableCollection<Place> places, string name, JsonObject root, bool isSuggestsResults)
        {
            JsonArray array = JsonHelper.GetArray(root, name);
            if (array == null)
            {
                return;
            }

            foreach (IJsonValue entry in array)
            {
                if (entry.ValueType != JsonValueType.Object)
                {
                    continue;
                }

                JsonObject json = entry.GetObject();
                Place place;
                switch (json.GetString("Kind"))
                {
                    case "Business":
                    case "BusinessData":
                    case "BusinessLocation":
                        place = isSuggestsResults ? (Place)new DataTypes.Suggests.SuggestsBusinessData() : new DataTypes.MapSearch.BusinessData();
                        break;
                    case "Location":
                    case "LocationData":
                        place = new DataTypes.MapSearch.LocationData();
                        break;
                    case "Custom":
                    case "CustomLocation":
                        Map.MapControl.CustomLocation customLocation = Map.MapControl.CustomLocation.Deserialize(json);
                        customLocation.EnableCommands();
                        places.Add(customLocation);
                        continue;
                    default:
                        place = new Place();
                        break;
                }

                places.Add(place.Deserialize(null, json));
            }
        }

        private static void Write(JsonObject root, string name, IJsonValue value)
        {
            if (root != null && !string.IsNullOrWhiteSpace(name))
            {
                root.SetNamedValue(name, value);
            }
        }

        #endregion

        #region Lists

        /// <summary>
        /// Whether the list has an entry at index to take a value from; false for a null list.
        /// </summary>
        public static bool SetItemValue<T>(this IList<T> list, int index)
        {
            return list != null && index >= 0 && index < list.Count;
        }

        #endregion

        #region Moving handlers

        /// <summary>
        /// Moves the handler from the old object (when not null) to the new one (when not null).
        /// </summary>
        public static void MovePropertyChangedHandler(this INotifyPropertyChanged oldObject, INotifyPropertyChanged newObject, PropertyChangedEventHandler handler)
        {
            if (oldObject != null)
            {
                oldObject.PropertyChanged -= handler;
            }

            if (newObject != null)
            {
                newObject.PropertyChanged += handler;
            }
        }

        /// <summary>
        /// Moves an action that runs when the named property changes from the old object (when not
        /// null) to the new one (when not null). Only an action added by this method is removed
        /// from the old object.
        /// </summary>
        public static void MovePropertyChangedHandler(this INotifyPropertyChanged oldObject, INotifyPropertyChanged newObject, string propertyName, Action action)
        {
            if (oldObject != null)
            {
                List<NamedPropertyHandler> handlers;
                if (namedHandlers.TryGetValue(oldObject, out handlers))
                {
                    NamedPropertyHandler found;
                    lock (handlers)
                    {
                        found = handlers.FirstOrDefault(item => item.PropertyName == propertyName && item.Action.Equals(action));
                        if (found != null)
                        {
                            handlers.Remove(found);
                        }
                    }

                    if (found != null)
                    {
                        oldObject.PropertyChanged -= found.Handler;
                    }
                }
            }

            if (newObject != null)
            {
                NamedPropertyHandler added = new NamedPropertyHandler(propertyName, action);
                List<NamedPropertyHandler> handlers = namedHandlers.GetOrCreateValue(newObject);
                lock (handlers)
                {
                    handlers.Add(added);
                }

                newObject.PropertyChanged += added.Handler;
            }
        }

        /// <summary>
        /// Moves the handler from the old collection (when not null) to the new one (when not
        /// null).
        /// </summary>
        public static void MoveCollectionChangedHandler(this INotifyCollectionChanged oldObject, INotifyCollectionChanged newObject, NotifyCollectionChangedEventHandler handler)
        {
            if (oldObject != null)
            {
                oldObject.CollectionChanged -= handler;
            }

            if (newObject != null)
            {
                newObject.CollectionChanged += handler;
            }
        }

        /// <summary>
        /// An action bound to one property name, with the PropertyChanged handler that runs it.
        /// </summary>
        private sealed class NamedPropertyHandler
        {
            public NamedPropertyHandler(string propertyName, Action action)
            {
                this.PropertyName = propertyName;
                this.Action = action;
                this.Handler = (sender, e) =>
                {
                    if (e.PropertyName == propertyName)
                    {
                        action();
                    }
                };
            }

            public string PropertyName { get; private set; }

            public Action Action { get; private set; }

            public PropertyChangedEventHandler Handler { get; private set; }
        }

        #endregion

        #region Binding

        /// <summary>
        /// Binds the element's property to path on its data context, in the given mode.
        /// </summary>
        public static void BindingHelper(FrameworkElement element, DependencyProperty property, string path, BindingMode mode)
        {
            Binding binding = new Binding
            {
                Path = new PropertyPath(path),
                Mode = mode
            };
            element.SetBinding(property, binding);
        }

        #endregion
    }
}
