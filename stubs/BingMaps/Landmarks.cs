// Stand-in for the map control library's landmark types (Bing.Maps); not that library. The
// landmarks are made from those of MapData, with the members the app reads.
namespace Bing.Maps
{
    using System.Collections.Generic;

    /// <summary>
    /// A point of interest drawn by the base map.
    /// </summary>
    public class Landmark
    {
        public string Key { get; internal set; }

        public string Name { get; internal set; }

        public Location Location { get; internal set; }

        public LandmarkType Type { get; internal set; }

        public LandmarkSource Source { get; internal set; }

        /// <summary>
        /// Routes serving a transit landmark; null for other landmarks.
        /// </summary>
        public LandmarkTransitData TransitData { get; internal set; }
    }

    public enum LandmarkSource
    {
        Bing,
        Navteq
    }

    public class LandmarkTransitData
    {
        public TransitRouteCollection Routes { get; internal set; }
    }

    /// <summary>
    /// A transit route at a landmark, with the agencies that run it.
    /// </summary>
    public class TransitRouteData
    {
        public IReadOnlyList<string> AgencyNames { get; internal set; }
    }

    public class TransitRouteCollection : List<TransitRouteData>
    {
    }

    public class LandmarkTappedEventArgs
    {
        public IReadOnlyList<Landmark> Landmarks { get; internal set; }

        public bool Handled { get; set; }
    }

    public enum LandmarkType
    {
        Restaurants,
        BarsAndPubs,
        Hotels,
        Cafes,
        Banks,
        ArtGalleries,
        GasStations,
        CarRental,
        PostalServices,
        Bowling,
        Pharmacies,
        ShoppingMalls,
        Museums,
        Casinos,
        TheaterAndConcertHalls,
        ZoosAndAquariums,
        Supermarkets2557,
        Libraries,
        GolfCourses,
        Colleges,
        Schools,
        VineyardsAndWineries,
        DepartmentStores,
        TouristAttractions,
        MovieTheaters,
        ATM,
        ParkingFacilities,
        AmusementPlaces,
        Supermarkets11151,
        Airport,
        Stadium,
        TramStreetCarLightRail,
        SubwayMetro,
        Rail,
        Bus,
        Ferry,
        CableCar,
        Gondola,
        Funicular,
        MultiModalOther,
        BusLightRail,
        BusSubway,
        BusLightRailSubway,
        BusRail,
        BusCableCar,
        SubwayRail,
        BusFerry,
        UnknownType,
        TransitStationAirport,
        TransitStationLightRailStation,
        TransitStationBusStop,
        TransitStationMonorailStation,
        TransitStationFerryTerminal,
        TransitStationMetroStation,
        TransitStationTrain,
        TransitStationTramStop,
        TransitStationSubway,
        PublicTransportATM,
        PublicTransitAccessRoad,
        PublicTransitCommercialBusTerminal,
        PublicTransitGeneralBusTerminal,
        PublicTransitRailwayStation,
        PublicTransitTaxiStand,
        PublicTransitTramStation
    }
}
