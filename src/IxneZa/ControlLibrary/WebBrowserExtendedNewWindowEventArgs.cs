/*
 * Carries the URL of a requested new window to ExtendedNewWindow handlers. Setting the inherited
 * Cancel blocks that window.
 */
using System.Windows.Forms;
using System.ComponentModel;

namespace IxneZa.ControlLibrary
{
    public class WebBrowserExtendedNewWindowEventArgs : CancelEventArgs
    {
        string _Url;//url of New Document
        //url property
        public string Url { get { return this._Url; } }

        public WebBrowserExtendedNewWindowEventArgs(string url)
        {
            this._Url = url;
        }
    }
}
