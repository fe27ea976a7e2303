/*
 * Carries the target URL and frame name of a pending navigation to ExtendedNavigating handlers.
 * Both are read-only, and setting the inherited Cancel stops the navigation.
 */
using System.Windows.Forms;
using System.ComponentModel;


namespace IxneZa.ControlLibrary
{
    public class WebBrowserExtendedNavigatingEventArgs : CancelEventArgs
    {
        string _Url;//url of New Document
        string _Frame;//Frame being navigated
        //url property
        public string Url { get { return this._Url; } }
        public string Frame { get { return this._Frame; } }

        public WebBrowserExtendedNavigatingEventArgs(string url, string frame)
        {
            this._Url = url;
            this._Frame = frame;
        }
    }
}
