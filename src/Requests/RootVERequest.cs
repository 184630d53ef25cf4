/*
 * Base for routing requests. The constructor fills Parameters with the shared VE parameters, and
 * UseSecure chooses between the secure and plain routing addresses.
 */
using System;
using System.Collections.Generic;

namespace Map.Requests
{
    public class RootVERequest : BaseRequest
    {
        public RootVERequest()
        {
            Parameters = new Dictionary<string, string>();
           Map.Utils.Helper.AddVERequestParameters(Parameters);
        }

        public bool UseSecure { get; set; }

        public override System.Uri BaseUri
        {
            get
            {
                if (this.UseSecure)
                {
                    return App.BaseRoutingSecureUri;
                }
                return App.BaseRoutingUri;
            }
        }
    }
}
