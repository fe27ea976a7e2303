/*
 * Turns downloaded HTML into absolute links and e-mail addresses with regexes. extractLinks finds
 * each href and has Utility make it absolute against the page's folder or root. It keeps only http
 * links and drops repeats. GetLinks downloads a page first, and extractLinkss and UrlNormalizer
 * reach the same path.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace Prividor.Bll
{
    public class Parser
    {

        /// <summary>
        /// Group 1 is the http URL after q=, ending before &amp;amp;sa=. A target that contains '='
        /// does not match.
        /// </summary>
        public static Regex regexUrlFromGoogle = new Regex("<li.*?><a href=/url\\?(?:sa=t.*?)?q=(http://[^=]*?)&amp;sa=.*?>.*?</a>", RegexOptions.IgnoreCase);

        public static Regex regexUrlFromExite = new Regex("<li><a href=\"/(http://.*?)\" class", RegexOptions.IgnoreCase);

        public static Regex regexEmail = new Regex("[\\w.+-]+@[\\w-]+(?:\\.[\\w-]+)+");

        public static Regex regexCommonUrlFormat = new Regex("^http://.*?", RegexOptions.IgnoreCase);

        private static Regex regexWordSpoor = new Regex("<w:");

        private void webCtl_DocumentCompleted(object sender, EventArgs e)
        {

        }

        public static string[] extractLinkss(string url, string htmlStr)
        {
            return extractLinks(url, htmlStr);
        }

        /// <summary>
        /// The link made absolute when regexCommonUrlFormat accepts it, else "".
        /// </summary>
        public static string UrlFilter(string baseUri, string url, string rootUrl)
        {
            Utility.Normalize(baseUri, rootUrl, ref url);
            return regexCommonUrlFormat.IsMatch(url) ? url : "";
        }

        /// <summary>
        /// Downloads the page at uri, sending GetCookie.getAgentName() as the User-Agent.
        /// </summary>
        public static string[] GetLinks(string uri)
        {
            using (WebClient client = new WebClient())
            {
                client.Headers[HttpRequestHeader.UserAgent] = GetCookie.getAgentName();
                return extractLinks(uri, client.DownloadString(uri));
            }
        }

        /// <summary>
        /// Every href of the page at url that UrlFilter keeps, each link once, in page order.
        /// </summary>
        public static string[] extractLinks(string url, string htmlStr)
        {
            string baseUri = Utility.GetBaseUri(url), rootUrl = Utility.GetRootUrl(url);
            List<string> links = new List<string>();
            foreach (Match match in hrefUrl.Matches(htmlStr))
            {
                string link = UrlFilter(baseUri, match.Groups[1].Value, rootUrl);
                // Repeats are compared after normalization, so "a.html" and "a.html#x" count once.
                if (link != "" && !links.Contains(link))
                    links.Add(link);
            }
            return links.ToArray();
        }


        /// <summary>
        /// Only double-quoted values are captured, up to the next quote, and spaces may surround
        /// '='.
        /// </summary>
        public static Regex hrefUrl = new Regex("href *= *\"(.*?)\"", RegexOptions.IgnoreCase);

        public static string UrlNormalizer(string url, string fromPageUrl)
        {
            return UrlFilter(Utility.GetBaseUri(fromPageUrl), url, Utility.GetRootUrl(fromPageUrl));
        }
    }
}
