/*
 * Declares the WinINet cookie lookup and supplies the User-Agent string that Parser.GetLinks sends
 * with each download.
 */
using System.Text;
using System.Runtime.InteropServices;

namespace Prividor.Bll
{
    public class GetCookie
    {
        /// <summary>
        /// With SetLastError set, a false return can be explained through
        /// Marshal.GetLastWin32Error.
        /// </summary>
        [DllImport("wininet.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern bool InternetGetCookie(string url, string name, StringBuilder data, ref int dataSize);

        public static string getAgentName()
        {
            return "Mozilla/4.0 (compatible; MSIE 8.0; Windows NT 6.1)";
        }
    }
}
