/*
 * Filter subclasses that attach extra data to the base Filter. IndexFilter adds an integer Index,
 * which VenueFilter, DirectionsFilter and TransitFilter inherit. VenueFilter also turns on
 * HideOnSelection. DirectionRouteModeFilter carries a route mode instead.
 */
using DataTypes;
using System;

namespace Map.Model
{
    public class IndexFilter : Filter
    {
        public int Index { get; set; }
    }

    public class VenueFilter : IndexFilter
    {
        public VenueFilter()
            : base()
        {
            HideOnSelection = true;
        }
    }

    public class DirectionsFilter : IndexFilter
    {
        public DirectionsFilter()
            : base()
        {
        }
    }

    public class TransitFilter : DirectionsFilter
    {
        public TransitFilter()
            : base()
        {
        }
    }

    public class DirectionRouteModeFilter : Filter
    {
        public DataTypes.Directions.DirectionRouteMode DirectionsMode { get; set; }
    }
}
