// Stand-in for the data transform plug-in types of the maker's shared platform library
// (Platform). It is not that library: the interface a transformer implements and the data it
// gives back.
namespace Platform
{
    using System.Collections.Generic;

    /// <summary>
    /// Turns the text of a service reply into data objects.
    /// </summary>
    public interface IDataTransform
    {
        ResponseData TransformData(string dataString);
    }

    /// <summary>
    /// The objects a transform made from one reply.
    /// </summary>
    public class ResponseData
    {
        public List<object> DataObjectList { get; set; }
    }
}
