namespace DataTypes.Directions
{
    /// <summary>
    /// A route line drawn on the map (Map.MapPolyline).
    /// </summary>
    public interface IMapPolyline
    {
        double Opacity { set; }

        /// <summary>
        /// Draws the line again for the map's current view.
        /// </summary>
        void UpdatePolylineForViewChange();
    }
}
