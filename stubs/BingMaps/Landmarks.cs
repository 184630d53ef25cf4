// Stand-in for the map control library's landmark types (Bing.Maps); not that library. The
// stand-in has no landmark data, so no landmark is ever made; these are the shapes the app reads.
namespace Bing.Maps
{
    using System.Collections.Generic;

    /// <summary>
    /// A point of interest drawn by the base map.
    /// </summary>
    public class Landmark
    {
        public string Key { get; private set; }

        public string Name { get; private set; }

        public Location Location { get; private set; }

        public LandmarkType Type { get; private set; }

        public LandmarkSource Source { get; private set; }

        /// <summary>
        /// Routes serving a transit landmark; null for other landmarks.
        /// </summary>
        public LandmarkTransitData TransitData { get; private set; }
    }

    public enum LandmarkSource
    {
        Bing,
        Navteq
    }

    public class LandmarkTransitData
    {
        public TransitRouteCollection Routes { get; private set; }
    }

    /// <summary>
    /// A transit route at a landmark, with the agencies that run it.
    /// </summary>
    public class TransitRouteData
    {
        public IReadOnlyList<string> AgencyNames { get; private set; }
    }

    public class TransitRouteCollection : List<TransitRouteData>
    {
    }

    public class LandmarkTappedEventArgs
    {
        public IReadOnlyList<Landmark> Landmarks { get; private set; }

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
