using System.Text;
using System.Security.Cryptography;

namespace Prividor.Bll
{
    public class Utility
    {
        /// <summary>
        /// UTF8Encoding.Default is Encoding.Default, the system ANSI code page. Non-ASCII URLs can
        /// therefore hash differently on other machines.
        /// </summary>
        public static string Hash(string url)
        {

            MD5 md5 = new MD5CryptoServiceProvider();
            byte[] md5Bytes = md5.ComputeHash(UTF8Encoding.Default.GetBytes(url));

            // MD5 gives 16 bytes, and each becomes two uppercase hex digits, so the result is
            // always 32 characters.
            StringBuilder sb = new StringBuilder(64);
            for (int i = 0; i < md5Bytes.Length; i++)
            {
                sb.Append(md5Bytes[i].ToString("X2"));
            }

            return sb.ToString();
        }

        public static void Normalize(string baseUri, string rootUrl, ref string strUri)
        {

            return;
        }

        public static void Normalize(ref string strUri, string rootUrl)
        {

            return;
        }

        public static string GetBaseUri(string strUri)
        {
               return "";
        }

        public static string GetRootUrl(string url)
        {
               return "";
        }

        public static string getRootUrl(string str)
        {
            return "";
        }
    }
}
