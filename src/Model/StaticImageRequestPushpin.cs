/*
 * Holds the data for one pushpin of a static map image request: latitude, longitude, a style code
 * kept as text, and a label.
 */
using DataTypes;

namespace Map.Model
{
    public class StaticImageRequestPushpin
    {
        /// <summary>
        /// Pushpin styles of the printed venue map; the number of a member is written as Style.
        /// </summary>
        public enum PushpinType
        {
            CurrentLocation,
            SearchResult
        }

        public StaticImageRequestPushpin()
        {
        }

        /// <summary>
        /// Turns an entity state into style code text: the Start state gives "0" and every other
        /// state gives "55".
        /// </summary>
        private static string GetStyleFromState(EntityState state)
        {
            switch (state)
            {
                case EntityState.Start:
                    return 0.ToString();
                default:
                    return 55.ToString();
            }
        }
        public double Latitude
        {
            get;
            set;
        }
        public double Longitude
        {
            get;
            set;
        }
        public string Style
        {
            get;
            set;
        }
        public string Label
        {
            get;
            set;
        }
    }
}
