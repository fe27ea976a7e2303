using System;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace Prividor.Bll
{
    public class Parser
    {

        public static Regex regexUrlFromGoogle = new Regex("<li.*?><a href=/url\\?(?:sa=t.*?)?q=(http://[^=]*?)&amp;sa=.*?>.*?</a>", RegexOptions.IgnoreCase);

        public static Regex regexUrlFromExite = new Regex("<li><a href=\"/(http://.*?)\" class", RegexOptions.IgnoreCase);

        public static Regex regexCommonUrlFormat = new Regex("^http://.*?", RegexOptions.IgnoreCase);

        private static Regex regexWordSpoor = new Regex("<w:");

        private void webCtl_DocumentCompleted(object sender, EventArgs e)
        {

        }

        public static string[] extractLinkss(string url, string htmlStr)
        {

                return new string [1];
        }




        public static string UrlFilter(string baseUri, string url, string rootUrl)
        {
            return "";
           
        }

        public static string[] GetLinks(string uri)
        {
            return new string [1];
        }

        public static string[] extractLinks(string url, string htmlStr)
        {
            
            
                return new string [1];
            
        }


        /// <summary>
        /// Captures double-quoted href values only, allowing spaces around '='. Single-quoted or
        /// unquoted hrefs are missed.
        /// </summary>
        public static Regex hrefUrl = new Regex("href *= *\"(.*?)\"", RegexOptions.IgnoreCase);

        public static string UrlNormalizer(string url, string fromPageUrl)
        {

            return "";
        }
    }
}
