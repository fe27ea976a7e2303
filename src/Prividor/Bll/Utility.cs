using System;
using System.Text;
using System.Text.RegularExpressions;
using System.Security.Cryptography;

namespace Prividor.Bll
{
    public class Utility
    {
        /// <summary>
        /// The MD5 of the URL's UTF-8 bytes, so every character counts on every machine.
        /// </summary>
        public static string Hash(string url)
        {

            MD5 md5 = new MD5CryptoServiceProvider();
            byte[] md5Bytes = md5.ComputeHash(Encoding.UTF8.GetBytes(url));

            // MD5 gives 16 bytes, and each becomes two uppercase hex digits, so the result is
            // always 32 characters.
            StringBuilder sb = new StringBuilder(64);
            for (int i = 0; i < md5Bytes.Length; i++)
            {
                sb.Append(md5Bytes[i].ToString("X2"));
            }

            return sb.ToString();
        }

        /// <summary>
        /// Makes a link found on a page absolute: a link with a scheme is kept, one starting with
        /// '/' joins rootUrl, any other joins baseUri. The #fragment is dropped; a link that was
        /// only a fragment becomes "".
        /// </summary>
        public static void Normalize(string baseUri, string rootUrl, ref string strUri)
        {
            int fragment = strUri.IndexOf('#');
            if (fragment >= 0)
                strUri = strUri.Substring(0, fragment);

            if (strUri.Length == 0 || Regex.IsMatch(strUri, "^[a-z][a-z0-9+.-]*:", RegexOptions.IgnoreCase))
                return;

            strUri = new Uri(new Uri(strUri.StartsWith("/") ? rootUrl : baseUri), strUri).AbsoluteUri;
        }

        public static void Normalize(ref string strUri, string rootUrl)
        {
            Normalize(rootUrl, rootUrl, ref strUri);
        }

        /// <summary>
        /// The folder of the page that strUri names, ending in '/'.
        /// </summary>
        public static string GetBaseUri(string strUri)
        {
            return new Uri(new Uri(strUri), "./").AbsoluteUri;
        }

        /// <summary>
        /// Scheme and host, and the port when it is not the scheme's default, with no trailing '/'.
        /// </summary>
        public static string GetRootUrl(string url)
        {
            return new Uri(url).GetLeftPart(UriPartial.Authority);
        }

        public static string getRootUrl(string str)
        {
            return GetRootUrl(str);
        }
    }
}
