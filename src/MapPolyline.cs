/*
 * Draws a route as one or more XAML polylines on a canvas over the Bing map, clipped to the
 * visible area plus a margin. The three-argument constructor precomputes two lists that share
 * indexes with locations: a (longitude, latitude) point for each location, and its zoom-0 Mercator
 * distance from the previous one. When the control loads it hooks the map's ViewChanged and
 * SizeChanged events. Both handlers call UpdatePolylineForViewChange, which clears the canvas and
 * rebuilds the segments, reusing Polyline objects that AddNewSegment caches. GetGridId,
 * DoesLineIntersect and IntersectLineWithRect supply the region tests and the edge clipping.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Windows.Data.Json;
using Windows.Devices.Geolocation;
using Windows.Foundation;
using Windows.UI;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Automation;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Navigation;
using Windows.UI.Xaml.Shapes;
using Utils;
using Bing.Maps;
using Map.Utils;
using Path = Windows.UI.Xaml.Shapes.Path;
using Point = Windows.Foundation.Point;
using DataTypes;
using DataTypes.Directions;
using DataTypes.Serialization;

namespace Map
{
    public partial class MapPolyline : UserControl, ISerialize<IMapPolyline>, IMapPolyline
    {
        /// <summary>
        /// Margin in pixels added on every side of the map when deciding which projected points are
        /// drawn; a 1024 by 768 map gives a drawing rectangle from -100,-100 to 1124,868.
        /// </summary>
        const int screenSlopArea = 100;
        public Color color;
        public List<Bing.Maps.Location> locations;
        public bool solidLine;
        public DoubleCollection dashArray;
        /// <summary>
        /// Zoom-0 Mercator distance from the previous location, at the same index as locations; the
        /// constructor sets entry 0 to 0.
        /// </summary>
        public List<double> mercatorsDeltas;
        /// <summary>
        /// X is longitude and Y is latitude, so GetGridId compares X with west/east and Y with
        /// south/north.
        /// </summary>
        public List<Point> locationPoints;
        LocationCollection locationCollection;  
        /// <summary>
        /// Holds the polylines currently shown; each redraw clears it and AddNewSegment refills it,
        /// so its child count is also the index of the next reusable cached polyline.
        /// </summary>
        Canvas rootCanvas;

        /// <summary>
        /// UpdatePolylineForViewChange reads the current zoom level and the geographic view bounds
        /// from this model on every redraw.
        /// </summary>
        DataTypes.AppPageModel Model
        {
            get
            {
                return App.Current.Model;
            }
        }

        /// <summary>
        /// Colour, line style, deltas and locations are written as separate keys directly into
        /// root, not into the returned object; the returned object is attached to root under name
        /// only when name is non-blank and root is non-null.
        /// </summary>
        public JsonObject Serialize(string name, JsonObject node, JsonObject root)
        {
            JsonObject returnStructure = new JsonObject();

            color.Serialize("color", root);
            solidLine.Serialize("solidLine", root);
            mercatorsDeltas.SerializeList("mercatorsDeltas", root);

            locations.Serialize("locations", root);

            if (!name.IsNullOrWhiteSpace() && root != null)
            {
                root.Add(name, returnStructure);
            }

            return returnStructure;
        }

        /// <summary>
        /// A null location list makes the whole result null, so a non-null return always carries
        /// locations.
        /// </summary>
        public static MapPolyline Deserialize(JsonObject root)
        {
            MapPolyline polyline = new MapPolyline();
            polyline.color = new Color();
            
            polyline.color.Deserialize("color", root);
            polyline.solidLine.Deserialize("solidLine", root);
            
            polyline.locations = new List<Bing.Maps.Location>();
            polyline.locations = polyline.locations.DeserializeLocationList("locations", root);

            return polyline.locations != null ? polyline : null;
        }

        /// <summary>
        /// The named entry only gates the read: with no object under name the result is null,
        /// otherwise values are read from root itself, the level Serialize writes them to. On
        /// success this instance takes the colour, locations and line style of the newly built
        /// polyline, which is also returned.
        /// </summary>
        public IMapPolyline Deserialize(string name, JsonObject root)
        {
            JsonObject subRoot = JsonHelper.GetObject(root, name);
            if (subRoot == null)
            {
                return null;
            } 

            MapPolyline polyline = Deserialize(root);
            if (polyline == null)
            {
                return polyline;
            }

            this.color = polyline.color;
            this.locations = polyline.locations;
            this.solidLine = polyline.solidLine;

            return polyline;
        }
        #region Properties
        /// <summary>
        /// Every Polyline AddNewSegment creates stays here; entries are only reused from the start
        /// on each redraw, so a redraw with fewer segments leaves the extras off the canvas but
        /// cached.
        /// </summary>
        List<Polyline> renderPolylines = new List<Polyline>();

        /// <summary>
        /// Write-only; fades all segments at once through the shared canvas rather than each
        /// polyline.
        /// </summary>
        public double Opacity
        {
            set
            {
                rootCanvas.Opacity = value;
            }
        }
        #endregion

        #region Events

        public MapPolyline()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// A route line through the locations in the given colour, solid or dashed (walking).
        /// For each location it keeps the point (longitude, latitude) that the view bounds are
        /// tested against, and the Mercator distance from the previous location in zoom 0
        /// pixels, which UpdatePolylineForViewChange adds up to thin out the points.
        /// </summary>
        public MapPolyline(Color color, List<Bing.Maps.Location> locations, bool solidLine)
            : this()
        {
            this.color = color;
            this.locations = locations;
            this.solidLine = solidLine;
            this.locationPoints = new List<Point>(locations.Count);
            this.mercatorsDeltas = new List<double>(locations.Count);

            double previousX = 0, previousY = 0;
            for (int index = 0; index < locations.Count; index++)
            {
                double x, y;
                // Projecting at zoom 0 keeps the stored distances independent of the current zoom;
                // the redraw scales its threshold instead.
                GeoMath.LatLonSpaceToMercatorSpace(locations[index].Latitude, locations[index].Longitude, 0, out x, out y);
                this.locationPoints.Add(new Point(locations[index].Longitude, locations[index].Latitude));
                // The first location gets 0 because it has no predecessor, so the starting
                // previousX and previousY of 0 never contribute.
                this.mercatorsDeltas.Add(index == 0 ? 0 : Math.Sqrt(((x - previousX) * (x - previousX)) + ((y - previousY) * (y - previousY))));
                previousX = x;
                previousY = y;
            }
        }

        /// <summary>
        /// Returns a new {1, 1} collection on each call. StrokeDashArray lengths are multiples of
        /// the stroke thickness, so with the thickness of 5 set in AddNewSegment this gives 5-pixel
        /// dashes and 5-pixel gaps.
        /// </summary>
        public DoubleCollection CreateDashedArray()
        {
            DoubleCollection dashArray;

            DoubleCollection dashLengthSquare = new DoubleCollection();
            dashLengthSquare.Add(1);
            dashLengthSquare.Add(1);

            dashArray = dashLengthSquare;

            return dashArray;
        }

        /// <summary>
        /// Rebuilds the line whenever the map projection or size changes; the Unloaded handler
        /// removes the same two handlers.
        /// </summary>
        private void MapPolyline_Loaded(object sender, RoutedEventArgs e)
        {
            var mainMap = MainPage.globalPage.Map;
            mainMap.ViewChanged += this.Map_ViewChanged;
            mainMap.SizeChanged += this.Map_SizeChanged;
        }

        private void MapPolyline_Unloaded(object sender, RoutedEventArgs e)
        {
            MainPage.globalPage.Map.ViewChanged -= this.Map_ViewChanged;
            MainPage.globalPage.Map.SizeChanged -= this.Map_SizeChanged;
        }

        /// <summary>
        /// Region code of a (longitude, latitude) point against the view: 0 when inside or on an
        /// edge, else 0x10 west, 0x01 east, 0x1000 for Y below Top and 0x100 for Y above Bottom.
        /// Top is the southern latitude here, so 0x1000 means south and 0x100 north. For example, a
        /// point north-west of the view gives 0x110.
        /// </summary>
        private int GetGridId(Rect bounds, Point location)
        {
            int code = 0;
            if (location.X < bounds.Left)
            {
                code |= 0x10;
            }
            if (location.X > bounds.Right)
            {
                code |= 0x01;
            }
            if (location.Y < bounds.Top)
            {
                code |= 0x1000;
            }
            if (location.Y > bounds.Bottom)
            {
                code |= 0x100;
            }

            return code;
        }

        private void Map_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            UpdatePolylineForViewChange();
        }

        private void Map_ViewChanged(object sender, ViewChangedEventArgs e)
        {
            UpdatePolylineForViewChange();
        }

        /// <summary>
        /// Returns a polyline already on the canvas. While the cache holds more polylines than the
        /// canvas has children, it reuses the cache entry at the child count and clears its points.
        /// Otherwise it creates one with thickness 5, miter limit 1 and a brush of the line colour,
        /// and caches it. Reused entries keep the stroke they were created with.
        /// </summary>
        private Polyline AddNewSegment()
        {
            Polyline currentRenderPolyline;
            if (this.renderPolylines.Count > rootCanvas.Children.Count)
            {
                currentRenderPolyline = this.renderPolylines[this.rootCanvas.Children.Count];
                currentRenderPolyline.Points.Clear();
                if(!solidLine)
                {
                    currentRenderPolyline.StrokeDashArray = CreateDashedArray();
                } 
            }
            else
            {
                currentRenderPolyline = new Polyline();

                this.renderPolylines.Add(currentRenderPolyline);

                currentRenderPolyline.StrokeMiterLimit = 1;
                currentRenderPolyline.StrokeThickness = 5;
                currentRenderPolyline.Stroke = new SolidColorBrush(this.color);
                if (!solidLine)
                {
                    currentRenderPolyline.StrokeDashArray = CreateDashedArray();
                }
            }

            ((Panel)rootCanvas).Children.Add(currentRenderPolyline);
            
            return currentRenderPolyline;
        }

        /// <summary>
        /// Points are thinned in geographic space, projected to pixels and clipped to the widened
        /// pixel rectangle; each re-entry into that rectangle starts a new Polyline, so one route
        /// can become several disjoint segments.
        /// </summary>
        public void UpdatePolylineForViewChange()
        {
            var mainMap = MainPage.globalPage.Map;
            int previousGridId = -1;
            Point previousLocation = new Point();
            bool isPreviousBefore = false;
            // Accumulated zoom-0 distance needed before another in-view point is drawn. Screen
            // distance grows by 2^zoom, so this is about 10 pixels at any zoom: at zoom 10, 10 /
            // 1024 ≈ 0.0098, which scales back to 10 pixels.
            double minDelta = (1.0 / Math.Pow(2, Model.HighFrequencyModel.MapZoomLevel)) * 10;
            double sumDelta = 0;
            // Region code of the last drawn point; starting at 0 means a first point outside the
            // view still differs and is drawn.
            double lastSelectedGrid = 0;
            LocationRect bounds = Model.HighFrequencyModel.MapBounds;
            // When the view spans the 180° meridian, West + Width passes 180, so the full
            // longitude range is used and only latitude filters points.
            Rect rectBounds = new Rect(bounds.West, bounds.South, bounds.Width, bounds.Height);
            if (bounds.West + bounds.Width > 180)
            {
                rectBounds.X = -180;
                rectBounds.Width = 360;
            }

            // Pixel area drawn points must fall in: the map plus screenSlopArea on each side, so
            // cuts land just outside the visible edge.
            Rect slopBoundsDrawing = new Rect(
                -screenSlopArea,
                -screenSlopArea,
                mainMap.Width + (screenSlopArea * 2),
                mainMap.Height + (screenSlopArea  * 2));

            // Clearing first lets AddNewSegment reuse cached polylines from index 0.
            this.rootCanvas.Children.Clear();
            Polyline currentRenderPolyline = AddNewSegment();

            for (int index = 0; index < locations.Count; index++)
            {
                int currentGridId = this.GetGridId(rectBounds, locationPoints[index]);
                
                sumDelta += mercatorsDeltas[index];

                // A point is drawn when it is inside the view and either is the first point or
                // lies more than minDelta from the last drawn point, or when its region code
                // differs from the last drawn point's. In-view points that are too close are
                // skipped while their distance keeps adding up.
                if (((index == 0 || sumDelta > minDelta) && currentGridId == 0) ||
                    currentGridId != lastSelectedGrid)//           IF the current point is in the viewport...
                {
                    Bing.Maps.Location current = this.locations[index];
                    Point currentPixelLocation;

                    // If projection fails the point is skipped and sumDelta keeps growing.
                    if (mainMap.TryLocationToPixel(current, this.locations[0], out currentPixelLocation))//           ...and you can reference it off of 0,0
                    {
                        // previousGridId holds the index of the last projected point; if that was
                        // not index - 1, the real predecessor was thinned out and is projected
                        // now, so clipping uses the true neighbouring segment.
                        if (index != 0 && previousGridId != index - 1)//    If the line hasn't already been drawn
                        {
                            mainMap.TryLocationToPixel(this.locations[index - 1], this.locations[0], out previousLocation);
                        }

                        sumDelta = 0;
                        lastSelectedGrid = currentGridId;

                        // The test is strict, so a point exactly on the rectangle's edge counts as
                        // outside.
                        if (currentPixelLocation.X > slopBoundsDrawing.Left && currentPixelLocation.X < slopBoundsDrawing.Right && currentPixelLocation.Y > slopBoundsDrawing.Top && currentPixelLocation.Y < slopBoundsDrawing.Bottom)//    Check to see if the current location is between the left and right sides of slop
                        {
                            //if we are coming from outside of the viewport, cut off the end that is outside of slop
                            if (isPreviousBefore)
                            {
                                Point intersectionPoint = this.IntersectLineWithRect(
                                    slopBoundsDrawing,
                                    currentPixelLocation,
                                    previousLocation);
                                
                                // A new polyline keeps the off-screen stretch from joining the
                                // earlier segment.
                                currentRenderPolyline = this.AddNewSegment();
                                currentRenderPolyline.Points.Add(intersectionPoint);
                            }
                            //draw a new line for span within the viewport
                            currentRenderPolyline.Points.Add(currentPixelLocation);

                            isPreviousBefore = false;
                        }
                        else
                        {
                            // The segment ends at its exit point, and the flag set below makes the
                            // next visible point start a fresh one. The index check keeps a first
                            // point outside the rectangle from being clipped against an unset
                            // previousLocation.
                            if (!isPreviousBefore && index != 0)//If the current location isn't visible in the viewport
                            {
                                Point intersectionPoint = this.IntersectLineWithRect(
                                    slopBoundsDrawing,
                                    previousLocation,
                                    currentPixelLocation);
                                currentRenderPolyline.Points.Add(intersectionPoint);

                            }
                            else if(index != 0)
                            {
                                // Both ends lie outside, but the segment may still pass through,
                                // so all four edges are tested.
                                bool doesIntersect = 
                                    this.DoesLineIntersect(
                                    previousLocation, 
                                    currentPixelLocation,
                                    new Point(slopBoundsDrawing.Left, slopBoundsDrawing.Top),
                                    new Point(slopBoundsDrawing.Right, slopBoundsDrawing.Top));
                                doesIntersect |= this.DoesLineIntersect(
                                    previousLocation, 
                                    currentPixelLocation,
                                    new Point(slopBoundsDrawing.Left, slopBoundsDrawing.Bottom),
                                    new Point(slopBoundsDrawing.Right, slopBoundsDrawing.Bottom));
                                doesIntersect |= this.DoesLineIntersect(
                                    previousLocation, 
                                    currentPixelLocation,
                                    new Point(slopBoundsDrawing.Left, slopBoundsDrawing.Top),
                                    new Point(slopBoundsDrawing.Left, slopBoundsDrawing.Bottom));
                                doesIntersect |= this.DoesLineIntersect(
                                    previousLocation, 
                                    currentPixelLocation,
                                    new Point(slopBoundsDrawing.Right, slopBoundsDrawing.Top),
                                    new Point(slopBoundsDrawing.Right, slopBoundsDrawing.Bottom));
                                if(doesIntersect)
                                {
                                    Point pixelACut =  this.IntersectLineWithRect(
                                    slopBoundsDrawing,
                                    previousLocation,
                                    currentPixelLocation);

                                    Point pixelBCut = this.IntersectLineWithRect(
                                        slopBoundsDrawing,
                                        currentPixelLocation,
                                        previousLocation);

                                    // A pass-through gets its own two-point polyline: pixelBCut is
                                    // the crossing nearest the previous point and pixelACut the
                                    // one nearest the current point, added in travel order.
                                    currentRenderPolyline = this.AddNewSegment();

                                    currentRenderPolyline.Points.Add(pixelBCut);
                                    currentRenderPolyline.Points.Add(pixelACut);
                                }


                            }

                            // Marks the line as outside, so the next point drawn inside begins a
                            // new segment with an entry cut.
                            isPreviousBefore = true;
                        }

                        previousLocation = currentPixelLocation;
                        previousGridId = index;
                    }
                }
                else if (currentGridId != 0)
                {
                    //End current line
                    isPreviousBefore = true;
                    
                }
            }
        }

        /// <summary>
        /// Uses orientation signs. denominator_A and denominator_B give the sides of line P1-P2 on
        /// which P3 and P4 lie, denominator_C gives P1's side of line P3-P4, and sum equals P2's
        /// side of it. The segments meet when both pairs straddle the lines; a zero product,
        /// meaning touching or collinear, also counts.
        /// </summary>
        private bool DoesLineIntersect(Point P1, Point P2, Point P3, Point P4)
        {
            double denominator_A = ((P2.X - P1.X) * (P3.Y - P1.Y) - (P3.X - P1.X) * (P2.Y - P1.Y));
            double denominator_B = ((P2.X - P1.X) * (P4.Y - P1.Y) - (P4.X - P1.X) * (P2.Y - P1.Y));
            double denominator_C = ((P3.X - P1.X) * (P4.Y - P1.Y) - (P4.X - P1.X) * (P3.Y - P1.Y));
            double sum = denominator_A - denominator_B + denominator_C;

            return (denominator_A * denominator_B <= 0 && denominator_C * sum <= 0);
        }

        /// <summary>
        /// Returns where line P1-P2 crosses the edge that P2 lies beyond, or P2 itself if inside.
        /// The left and right edges are tried first and accepted only strictly between top and
        /// bottom; the top and bottom edges return without that check. Example with rect -100..1124
        /// by -100..868, P1 (500, 400) and P2 (-300, 0): slope 400 / 800 = 0.5, Y = 0 + 0.5 × 200 =
        /// 100, giving (-100, 100).
        /// </summary>
        private Point IntersectLineWithRect(
            Rect rect, Point P1, Point P2)
        {
            if(P2.X <= rect.Left)
            {
                double alpha = (P1.Y - P2.Y) / (P1.X - P2.X);
                double intersectionY = P2.Y + alpha * (rect.Left - P2.X);
                if(intersectionY > rect.Top && intersectionY < rect.Bottom)
                {
                    return new Point(rect.Left, intersectionY);
                }
            }
            if (P2.X >= rect.Right)
            {
                double alpha = (P1.Y - P2.Y) / (P1.X - P2.X);
                double intersectionY = P2.Y + alpha * (rect.Right - P2.X);
                if(intersectionY > rect.Top && intersectionY < rect.Bottom)
                {
                    return new Point(rect.Right, intersectionY);
                }
            }
            if(P2.Y <= rect.Top)
            {
                double alpha = (P1.X - P2.X) / (P1.Y - P2.Y);
                double intersectionX = P2.X + alpha * (rect.Top - P2.Y);
               return new Point(intersectionX, rect.Top);
            }
            if (P2.Y >= rect.Bottom)
            {
                double alpha = (P1.X - P2.X) / (P1.Y - P2.Y);
                double intersectionX = P2.X + alpha * (rect.Bottom - P2.Y);
               return new Point(intersectionX, rect.Bottom);
            }
            return P2;
        }
        #endregion
    }
}
