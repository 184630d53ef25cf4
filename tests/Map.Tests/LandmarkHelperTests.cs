/*
 * Checks that LandmarkHelper.ParseTransitLandmarkXMLBlob collects the routes attribute of stop
 * elements at any depth and skips stops with a missing or empty routes attribute. It also checks
 * that an empty blob returns null and that malformed XML lets XmlException escape.
 */
using System.Xml;
using Map.Landmarks;
using Xunit;

namespace Map.Tests
{
    public class LandmarkHelperTests
    {
        [Fact]
        public void StopsAtAnyDepthGiveTheirRoutesAndStopsWithoutRoutesAreSkipped()
        {
            var blob = "<landmark><stops><stop routes=\"12, 14\"/><group><stop routes=\"7\"/></group><stop/><stop routes=\"\"/></stops></landmark>";
            Assert.Equal(new[] { "12, 14", "7" }, LandmarkHelper.ParseTransitLandmarkXMLBlob(blob));
        }

        [Fact]
        public void EmptyBlobGivesNullAndMalformedBlobThrows()
        {
            Assert.Null(LandmarkHelper.ParseTransitLandmarkXMLBlob(""));
            Assert.Throws<XmlException>(() => LandmarkHelper.ParseTransitLandmarkXMLBlob("<landmark><stop routes=\"1\"></landmark>"));
        }
    }
}
