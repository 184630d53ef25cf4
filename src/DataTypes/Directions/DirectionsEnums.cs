using System;

namespace DataTypes.Directions
{
    // The sources mix several versions of the app, which spelled some of these values
    // differently. Such spellings are kept as aliases of the value they stand for (an alias
    // follows the name it repeats), so every caller compares against the same values.

    /// <summary>
    /// Where a route location comes from. Only typed text still has to be searched for; a look-up
    /// that settles it makes it a Coordinate, which the route start reads as Address.
    /// </summary>
    public enum LocationType
    {
        InputText,
        Current,
        Business,
        Coordinate,
        Favorite,
        HomeOrWork,
        Address = Coordinate,
        CURRENT_LOCATION = Current,
        LOCATION_CURRENT = Current,
        MyLocation = Current
    }

    /// <summary>
    /// The place of a step in the itinerary: the first (Start) and last (End) step, the steps
    /// between them (Maneuver), and the walks between transit rides.
    /// </summary>
    public enum StepType
    {
        Maneuver,
        Start,
        End,
        Walk,
        Beginning = Start,
        Ending = End,
        origin = Start,
        destination = End,
        waypoint = Maneuver
    }

    /// <summary>
    /// How a route is travelled.
    /// </summary>
    public enum DirectionRouteMode
    {
        Driving,
        Walking,
        Transit,
        None,
        Auto = Driving,
        Drive = Driving,
        driving = Driving,
        drive = Driving,
        Defualt = Driving,
        Walk = Walking,
        walk = Walking,
        transit = Transit,
        UnknownOrConfusingMode = None
    }

    /// <summary>
    /// Names a DirectionRouteMode value in the logs (Enum.GetName(typeof(DirectionMode), mode)),
    /// so its values match those of DirectionRouteMode.
    /// </summary>
    public enum DirectionMode
    {
        Driving,
        Walking,
        Transit
    }

    /// <summary>
    /// The unit distances are shown in. Stored and read back by name.
    /// </summary>
    public enum DistanceUnit
    {
        Mi,
        Km
    }

    /// <summary>
    /// When a transit trip is to take place: now, departing or arriving at a chosen time, by the
    /// last or the first train.
    /// </summary>
    public enum TransitMode
    {
        LeaveNow,
        DepartAt,
        ArriveBy,
        LastTrain,
        FirstDeparture,
        Mixed,
        Leave = LeaveNow,
        Depart = DepartAt,
        Departure = DepartAt,
        Arrive = ArriveBy,
        Arrival = ArriveBy,
        LastDepartureTime = LastTrain
    }

    /// <summary>
    /// What a transit route is optimized for: the shortest time (the default), the fewest
    /// transfers, the lowest fare or the least walking.
    /// </summary>
    public enum TransitPreferenceOption
    {
        Default,
        FewerTransfers,
        LowerFare,
        LessWalking,
        BestTime = Default,
        Least = Default,
        Transfers_Minimize = FewerTransfers,
        Fewest = FewerTransfers,
        SpendsLess = LowerFare,
        Lowest = LowerFare
    }

    /// <summary>
    /// Which trains a transit route avoids when trains are avoided: bullet trains (the default)
    /// or express trains.
    /// </summary>
    public enum AvoidTrainOption
    {
        BulletTrain,
        ExpressTrain,
        None = BulletTrain,
        AvoidAll = BulletTrain,
        Express = ExpressTrain,
        AvoidLightRailAndRegional = ExpressTrain
    }

    /// <summary>
    /// What a route avoids. The values are those of the map control's AvoidOption flags, which
    /// the route request carries, so one converts to the other by a cast.
    /// </summary>
    [Flags]
    public enum DirectionAvoidOptions
    {
        None = 0,
        Highways = 1,
        Tolls = 2,
        Airplane = 4,
        Trains = 8,
        ExpressTrains = 16
    }

    /// <summary>
    /// The disambiguation list of a route end, or the list shown for the whole route.
    /// </summary>
    public enum DisambiguationListType
    {
        None,
        Origin,
        Destination,
        Direction
    }
}
