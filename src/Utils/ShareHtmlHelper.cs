/*
 * Builds the HTML fragments for shared content by plain string formatting: a head with an embedded
 * stylesheet and a title, paragraphs holding links, an image tag, a body wrapper, and an outer
 * html element. The outputs are plain strings that a caller nests, for example GetHtmlContent
 * around GetTitle plus GetHtmlBody. The link helpers set the paragraph classes 'medlarge', 'large'
 * and 'medium', which only take effect when the head from GetTitle is in the same document.
 */
using System;
using System.Linq;
using Windows.ApplicationModel.DataTransfer;
using Map.Common;
using DataTypes;
using Utils;
using Windows.System.UserProfile;

namespace Map.Utils
{
    class ShareHtmlHelper
    {
        public static string GetTitle(string title)
        {
            // The stylesheet goes inside the head so the paragraph classes used by the link
            // helpers are defined.
            return String.Format("<head>{0}<title>{1}</title></head>", GetHtmlStyle(), title);
        }

        public static string GetHyperlink(string hyperlink, string description)
        {
            return String.Format("<p class='medlarge'><a href='{0}'>{1}</a></p>", hyperlink, description);
        }

        public static string GetLargeHyperlink(string hyperlink, string description)
        {
            return String.Format("<p class='large'><a href='{0}'>{1}</a></p>", hyperlink, description);
        }

        public static string GetHtmlStyle()
        {
            return "<style type='text/css'> table, p {font-family: 'Segoe UI', 'Segoe WP', Arial; line-height: normal;} " +
                "td {font-size: 100%; padding: 0px; vertical-align: top;} td.txtright {text-align: right;} " +
                "a {text-decoration: none;} a:link {color: #8c0095;} a:visited {color: #8c0095;} a:hover {color: #a940b0;} a:active {color: #a940b0;} " +
                "p.medium {font-size: 100%;} " + "p.medlarge {font-size: 120%;} " + "p.large {font-size: 200%; font-weight: 200;} .semibold {font-weight: 600;} </style>";
        }

        public static string GetWin8ShareHyperlink(string appLink)
        {
            // The Win8Share resource gets the brand as {0} and the whole anchor as {1}; the anchor
            // text comes from Win8ShareLink filled with the app name.
            return String.Format("<p class='medium'>{0}</p>",
                String.Format(ResourceManager.Instance.Win8Share, ResourceManager.Instance.Win8Brand, 
                    string.Format(@"<a href='{0}'>{1}</a>", appLink, string.Format(ResourceManager.Instance.Win8ShareLink, ResourceManager.Instance.ShareAppName))));
        }

        public static string GetHtmlBody(string content)
        {
            return String.Format("<body> {0} </body>", content);
        }

        public static string GetHtmlContent(string content)
        {
            string langAttr = string.Empty;
            // Only the first preferred language is used; if it is null or empty, the lang
            // attribute is dropped and the tag starts "<html  dir=".
            var lang = GlobalizationPreferences.Languages.First();
            if (!lang.IsNullOrEmpty())
            {
                langAttr = String.Format("lang='{0}'", lang);
            }

            // Any flow direction other than LeftToRight gives RTL.
            var directionAttr = (App.Current.Model.UiFlowDirection == Windows.UI.Xaml.FlowDirection.LeftToRight) ? "LTR" : "RTL";
            return String.Format("<html {0} dir='{1}'> {2} </html>", langAttr, directionAttr, content);
        }

        public static string GetMapImage(string uri, string altName)
        {
            return String.Format("<img style='border: 1px solid gray;' src='{0}' alt='{1}'>", uri, altName);
        }
    }
}
