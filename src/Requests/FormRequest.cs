/*
 * Sends FormParameters as a form-encoded request body. augmentRequest runs the base augmentation
 * first, then replaces the message content with the joined pairs.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;

namespace Map.Requests
{
    public abstract class FormRequest : BaseRequest
    {
        protected Dictionary<string, string> FormParameters = new Dictionary<string, string>();

        protected override void augmentRequest(HttpRequestMessage message)
        {
            base.augmentRequest(message);
            // Pairs join as key=value with & between them, in dictionary enumeration order; for
            // example {a:1, b:2} gives "a=1&b=2".
            string content = string.Join("&", FormParameters.Select(kvp => string.Format(CultureInfo.InvariantCulture, "{0}={1}", kvp.Key, kvp.Value)).ToArray());
            message.Content = new StringContent(content);
            message.Content.Headers.ContentLength = content.Length;
            message.Content.Headers.ContentType = new MediaTypeHeaderValue("application/x-www-form-urlencoded");

        }
    }
}
