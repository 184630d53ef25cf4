using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Platform;

namespace Map.Utils
{
    public class InstrumentResult
    {
        public string Name { get; set; }

        public string Path { get; set; }
    }

    /// <summary>
    /// Turns an XML document into one InstrumentResult for each &lt;a&gt; element, taking the text
    /// as Name and the href as Path.
    /// </summary>
    public sealed class InstrumentTransformer : IDataTransform
    {
        #region IDataTransform Members

        public ResponseData TransformData(string dataString)
        {
            IList<InstrumentResult> instrumentValue = new List<InstrumentResult>();
            var aElements = XDocument.Parse(dataString);
            ResponseData data = new ResponseData();

            // An <a> without an href attribute gets a null Path when this query is
            // enumerated in the loop below. Malformed XML already throws in Parse above.
            var anchorElements = from anchor in aElements.Descendants("a")
                                 select new InstrumentResult
                                 {
                                     Name = anchor.Value,
                                     Path = (string)anchor.Attribute("href")
                                 };
            foreach (var item in anchorElements)
            {
                instrumentValue.Add(item);
            }

            data.DataObjectList = instrumentValue.ToList<object>();
            return data;
        }

        #endregion
    }
}
