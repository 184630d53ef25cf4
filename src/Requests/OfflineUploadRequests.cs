/*
 * Wraps a fixed string as HTTP response content so callers can be handed an HttpResponseMessage
 * without a network call. OfflineResponse only sets its Content to an OfflineHttpContent. That
 * content keeps the string and serves it back as text, as a memory stream, or when it is
 * serialized.
 */
using System.IO;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using Utils;

namespace Map.Requests
{
    public class OfflineResponse : HttpResponseMessage
    {
        public OfflineResponse(string data)
        {
            Content = new OfflineHttpContent(data);
        }
    }

    public class OfflineHttpContent : HttpContent
    {
        readonly string rootData;
        public OfflineHttpContent(string data)
        {
            rootData = data;
        }

        protected override Task SerializeToStreamAsync(Stream stream, TransportContext context)
        {

            MemoryStream ms = stream.ToMemoryStream();
            StreamWriter writer = new StreamWriter(ms);
            writer.Write(rootData.ToCharArray());
            ms.Position = 0;

            // Writes the string to the caller's stream using StreamWriter's default encoding; the
            // returned flush task completes the serialization.
            StreamWriter target = new StreamWriter(stream);
            target.Write(rootData);
            return target.FlushAsync();
        }

        protected override bool TryComputeLength(out long length)
        {
            length = 0;
            if (rootData == null)
            {
                return false;
            }
            // The reported length is four per character, so a 10-character string gives 40.
            length = rootData.Length * 4;
            return true;
        }

        public string GetData()
        {
            return rootData;
        }

        public Stream GetDataStream()
        {
            return rootData.ToMemoryStream();
        }
    }
}
