/*
 * Records three counted map gestures that follow a search (pan, zoom in, zoom out) as click
 * events, each kept under a named counter in InstrumentationHelperForCountedEvents. A successful
 * search calls the matching _Initialize method to create the counter, each gesture calls
 * _Occurrence, and _End logs a summary and deletes the counter. _Occurrence and _End only act
 * while a counter for their key exists. Both kinds of event carry the current bounding box and K
 * value when those are available. The class also maps the current view's orientation and
 * full-screen state to the logging contract's enums.
 */
using Windows.UI.ViewManagement;

namespace Map.Utils
{
    class InstrumentationHelperFunctions
    {
        /// <summary>
        /// Adds one to the key's count and logs an event only when IsFirstEvent is true for the key
        /// after that increment, so further gestures only raise the count.
        /// </summary>
        private static void Instrument_Occurrence(string key)
        {
            if (InstrumentationHelperForCountedEvents.CounterExists(key))
            {
                // Increment Count
                InstrumentationHelperForCountedEvents.IncrementCount(key);

                if (InstrumentationHelperForCountedEvents.IsFirstEvent(key))
                {
                    MapInstrumentationPropertyBag propertyBag = new MapInstrumentationPropertyBag();
                    var currentBBox = Helper.GetCurrentBoundBox();

                    if (currentBBox != null)
                    {
                        propertyBag.AddDouble("BoundingBoxNorth", currentBBox.North);
                        propertyBag.AddDouble("BoundingBoxSouth", currentBBox.South);
                        propertyBag.AddDouble("BoundingBoxEast", currentBBox.East);
                        propertyBag.AddDouble("BoundingBoxWest", currentBBox.West);
                    }

                    // A K value of -1 counts as unavailable, and the KValue property is then left
                    // out of the bag.
                    int kVal = Helper.GetKValue();
                    if (kVal != -1)
                    {
                        propertyBag.AddInt("KValue", kVal);
                    }

                    // Item2 of the last count is sent as the timestamp; the count itself (Item1)
                    // is only sent by Instrument_End.
                    var lastEvent = InstrumentationHelperForCountedEvents.GetLastCount(key);
                    propertyBag.AddLong("Timestamp", lastEvent.Item2);

                    Instrumentation.LogClientClickEvent(key, "Map", propertyBag);
                }
            }                
        }

        /// <summary>
        /// Logs a summary only when more than one gesture was counted, so counts of 0 or 1 produce
        /// no event here. For example, after three pans Item1 is 3 and the event carries Count 3.
        /// </summary>
        private static void Instrument_End(string key)
        {
            if (InstrumentationHelperForCountedEvents.CounterExists(key))
            {
                var lastEvent = InstrumentationHelperForCountedEvents.GetLastCount(key);
                if (lastEvent.Item1 > 1)
                {
                    MapInstrumentationPropertyBag propertyBag = new MapInstrumentationPropertyBag();
                    var currentBBox = Helper.GetCurrentBoundBox();

                    if (currentBBox != null)
                    {
                        propertyBag.AddDouble("BoundingBoxNorth", currentBBox.North);
                        propertyBag.AddDouble("BoundingBoxSouth", currentBBox.South);
                        propertyBag.AddDouble("BoundingBoxEast", currentBBox.East);
                        propertyBag.AddDouble("BoundingBoxWest", currentBBox.West);
                    }

                    int kVal = Helper.GetKValue();
                    if (kVal != -1)
                    {
                        propertyBag.AddInt("KValue", kVal);
                    }

                    propertyBag.AddInt("Count", lastEvent.Item1);
                    propertyBag.AddLong("Timestamp", lastEvent.Item2);

                    Instrumentation.LogClientClickEvent(key, "Map", propertyBag);
                }

                // The counter is deleted whether or not a summary was logged, so the next search
                // starts again from Initialize.
                InstrumentationHelperForCountedEvents.DeleteCounter(key);
            }                 
        }

        // PAN AFTER SEARCH
        private const string PanAfterSearch_Counter = "PanAfterSearch";

        /// <summary>
        /// Called from MapSearchHelper.ResultReady when a search returns businesses or locations.
        /// </summary>
        public static void Instrument_PanAfterSearch_Initialize()
        {
            InstrumentationHelperForCountedEvents.CreateNewCounter(PanAfterSearch_Counter);
        }

        public static void Instrument_PanAfterSearch_Occurrence()
        {
            Instrument_Occurrence(PanAfterSearch_Counter);
        }

        public static void Instrument_PanAfterSearch_End()
        {
            Instrument_End(PanAfterSearch_Counter);
        }

        // ZOOM IN AFTER SEARCH
        private const string ZoomInAfterSearch_Counter = "ZoomInAfterSearch";

        public static void Instrument_ZoomInAfterSearch_Initialize()
        {
            InstrumentationHelperForCountedEvents.CreateNewCounter(ZoomInAfterSearch_Counter);
        }

        public static void Instrument_ZoomInAfterSearch_Occurrence()
        {
            Instrument_Occurrence(ZoomInAfterSearch_Counter);
        }

        public static void Instrument_ZoomInAfterSearch_End()
        {
            Instrument_End(ZoomInAfterSearch_Counter);
        }

        // ZOOM OUT AFTER SEARCH
        private const string ZoomOutAfterSearch_Counter = "ZoomOutAfterSearch";

        public static void Instrument_ZoomOutAfterSearch_Initialize()
        {
            InstrumentationHelperForCountedEvents.CreateNewCounter(ZoomOutAfterSearch_Counter);
        }

        public static void Instrument_ZoomOutAfterSearch_Occurrence()
        {
            Instrument_Occurrence(ZoomOutAfterSearch_Counter);
        }

        public static void Instrument_ZoomOutAfterSearch_End()
        {
            Instrument_End(ZoomOutAfterSearch_Counter);
        }

        /// <summary>
        /// Any orientation other than Landscape is reported as Portrait.
        /// </summary>
        public static Microsoft.Bing.Platform.Logging.ClientDataContract.ScreenOrientation GetScreenOrientation()
        {
            var appView = ApplicationView.GetForCurrentView();
            if (appView.Orientation == ApplicationViewOrientation.Landscape)
            {
                return Microsoft.Bing.Platform.Logging.ClientDataContract.ScreenOrientation.Landscape;
            }
            else
            {
                return Microsoft.Bing.Platform.Logging.ClientDataContract.ScreenOrientation.Portrait;
            }
        }

        /// <summary>
        /// IsFullScreen false maps to Partial and true maps to Full.
        /// </summary>
        public static Microsoft.Bing.Platform.Logging.ClientDataContract.ScreenMode GetScreenMode()
        {
            var appView = ApplicationView.GetForCurrentView();
            if (!appView.IsFullScreen)
            {
                return Microsoft.Bing.Platform.Logging.ClientDataContract.ScreenMode.Partial;
            }
            else
            {
                return Microsoft.Bing.Platform.Logging.ClientDataContract.ScreenMode.Full;
            }
        }
    }
}
