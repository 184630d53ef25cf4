/*
 * Asks the user for credentials for the proxy that the default web proxy picks for a target URI,
 * and returns them in a CredentialCache keyed by that proxy and the protocol's name. If the picker
 * gives back null, the cache is returned empty.
 */
using System;
using System.Net;
using System.Threading.Tasks;
using Map.Common;
using Windows.Security.Credentials.UI;

namespace Map.Utils
{
    internal class CredentialManager
    {
        public async static Task<CredentialCache> PromptForCredentials(Uri targetUri, AuthenticationProtocol protocol)
        {
            var credentialCache = new CredentialCache();
            var credentialPickerOptions = new CredentialPickerOptions();

            string proxyHost = WebRequest.DefaultWebProxy.GetProxy(targetUri).Host;

            // The format string gets the proxy host as its first argument and the caption as its
            // second.
            credentialPickerOptions.Message = String.Format(ResourceManager.Instance.CredentialsPromptMessage, proxyHost,ResourceManager.Instance.CredentialsPromptCaption);
            credentialPickerOptions.Caption = ResourceManager.Instance.CredentialsPromptCaption;
            credentialPickerOptions.TargetName = proxyHost;
            credentialPickerOptions.AuthenticationProtocol = protocol;
            credentialPickerOptions.CredentialSaveOption = CredentialSaveOption.Selected;


            var credentialPickerResults = await CredentialPicker.PickAsync(credentialPickerOptions);
            if (credentialPickerResults != null)
            {
                // The key is the proxy Uri, not the target, and the auth type is the enum's name,
                // so requests through that proxy can find the credential.
                credentialCache.Add(
                    WebRequest.DefaultWebProxy.GetProxy(targetUri),
                    credentialPickerOptions.AuthenticationProtocol.ToString(),
                    new NetworkCredential(credentialPickerResults.CredentialUserName, credentialPickerResults.CredentialPassword)
                    );
            }
            return credentialCache;
        }
    }
}
