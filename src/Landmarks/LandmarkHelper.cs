/*
 * Returns the routes attribute of each stop element in an XML string: null for a null or empty
 * input, otherwise a list, possibly empty, of the non-empty values in document order.
 */
using System.Collections.Generic;
using System.Xml;
using System.IO;

namespace Map.Landmarks
{
	class LandmarkHelper
	{
		public static List<string> ParseTransitLandmarkXMLBlob(string xmlBlob)
		{
            List<string> lines = null;

            if (!string.IsNullOrEmpty(xmlBlob))
            {
                using (XmlReader reader = XmlReader.Create(new StringReader(xmlBlob), new XmlReaderSettings()
                {
                    //Limits entity expansion to guard against Denial of Service (DoS) attacks using XML entities.
                    MaxCharactersFromEntities = (long)1024,
                    DtdProcessing = DtdProcessing.Prohibit
                }))
                {
                    lines = new List<string>();
                    // ReadToFollowing finds stop elements at any depth; a DOCTYPE makes the reader
                    // throw XmlException, which is not caught here.
                    while (reader.ReadToFollowing("stop"))
                    {
                        var busStop = reader.GetAttribute("routes");
                        if (!string.IsNullOrEmpty(busStop))
                        {
                            lines.Add(busStop);
                        }
                    }
                }
            }

            return lines;
		}
	}
}
