/*
 * Supplies the DWebBrowserEvents2 sink that ExtendedWebBrowser connects in CreateSink. It keeps a
 * reference to the browser and turns selected browser events into calls to the browser's protected
 * On* methods, writing the handlers' Cancel values back into each event's cancel flag.
 * BeforeNavigate2, NewWindow3 and WindowClosing are forwarded this way. DownloadBegin,
 * DownloadComplete and NewWindow2 share a private flag that decides whether NewWindow2 is
 * cancelled. Every other event method has an empty body and does nothing.
 */
using System;
using System.Windows.Forms;
using IEInterface;

namespace IxneZa.ControlLibrary
{
    public partial class ExtendedWebBrowser
    {
        #region WebBrowserExtendedEvents
        /// <summary>
        /// Deriving from StandardOleMarshalObject makes COM calls into this sink use standard OLE
        /// marshaling rather than the free-threaded marshaler.
        /// </summary>
        private class WebBrowserExtendedEvents : System.Runtime.InteropServices.StandardOleMarshalObject, DWebBrowserEvents2
        {
            ExtendedWebBrowser _Browser;
            /// <summary>
            /// The flag is false until the first DownloadComplete. DownloadBegin clears it and
            /// DownloadComplete sets it, so NewWindow2 cancels only between a finished download and
            /// the start of the next one.
            /// </summary>
            bool m_bPop;//是否阻止弹出新窗口
            //constructor
            public WebBrowserExtendedEvents(ExtendedWebBrowser browser)
            {
                _Browser = browser;
            }

            #region Event BeforeNavigate2 Members

            public void BeforeNavigate2(object pDisp, ref object URL, ref object flags,
                ref object targetFrameName, ref object postData,
                ref object headers, ref bool cancel)
            {
                // URL and targetFrameName arrive as object and are cast to string. cancel takes
                // whatever the ExtendedNavigating handlers left in Cancel.
                _Browser.OnExtendedNavigating((string)URL, (string)targetFrameName, out cancel);
            }

            #endregion

            #region Event NewWindow2 Methods

            public void NewWindow2(ref object ppDisp, ref bool Cancel)
            {
                // For example, after a page finishes downloading m_bPop is true, so a later
                // NewWindow2 is cancelled. While a download is in progress it is false and the
                // window is allowed.
                Cancel = m_bPop;
            }

            #endregion

            #region Event NewWindow3 Methods

            public void NewWindow3(ref object ppDisp, ref bool Cancel, uint dwFlags, string bstrUrlContext, string bstrUrl)
            {
                // Only bstrUrl reaches the handlers. Cancel is written from their final Cancel
                // value and stays false when none is attached.
                _Browser.OnExtendedNewWindow(bstrUrl, out Cancel);
            }

            #endregion Event NewWindow3 Methods

            #region DWebBrowserEvents2 成员

            public void StatusTextChange(string Text)
            {
            }

            public void ProgressChange(int Progress, int ProgressMax)
            {
            }

            public void CommandStateChange(int Command, bool Enable)
            {
            }

            public void DownloadBegin()
            {
                m_bPop = false;
            }

            public void DownloadComplete()
            {
                m_bPop = true;
            }

            public void TitleChange(string Text)
            {
            }

            public void PropertyChange(string szProperty)
            {
            }

            public void NavigateComplete2(object pDisp, ref object URL)
            {
            }

            public void DocumentComplete(object pDisp, ref object URL)
            {
            }

            public void OnQuit()
            {
            }

            public void OnVisible(bool Visible)
            {
            }

            public void OnToolBar(bool ToolBar)
            {
            }

            public void OnMenuBar(bool MenuBar)
            {
            }

            public void OnStatusBar(bool StatusBar)
            {
            }

            public void OnFullScreen(bool FullScreen)
            {
            }

            public void OnTheaterMode(bool TheaterMode)
            {
            }

            public void WindowSetResizable(bool Resizable)
            {
            }

            public void WindowSetLeft(int Left)
            {
            }

            public void WindowSetTop(int Top)
            {
            }

            public void WindowSetWidth(int Width)
            {
            }

            public void WindowSetHeight(int Height)
            {
            }

            public void WindowClosing(bool IsChildWindow, ref bool Cancel)
            {
                // Cancel comes from the ExtendedWindowClosing handlers and stays false when none
                // is attached.
                _Browser.OnExtendWindowClosing(out Cancel);
            }

            public void ClientToHostWindow(ref int CX, ref int CY)
            {
            }

            public void SetSecureLockIcon(int SecureLockIcon)
            {
            }

            public void FileDownload(ref bool Cancel)
            {
            }

            public void NavigateError(object pDisp, ref object URL, ref object Frame, ref object StatusCode, ref bool Cancel)
            {
            }

            public void PrintTemplateInstantiation(object pDisp)
            {
            }

            public void PrintTemplateTeardown(object pDisp)
            {
            }

            public void UpdatePageStatus(object pDisp, ref object nPage, ref object fDone)
            {
            }

            public void PrivacyImpactedStateChange(bool bImpacted)
            {
            }

            #endregion
        }

        #endregion

    }
}
