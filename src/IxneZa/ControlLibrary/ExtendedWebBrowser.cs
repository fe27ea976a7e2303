/*
 * Extends the WinForms WebBrowser by installing itself as MSHTML's UI handler and drop target, and
 * by attaching its own DWebBrowserEvents2 sink, so host code can observe and override context
 * menus, drag-and-drop, navigation, new windows and window closing. The constructor registers the
 * UI handler. MSHTML then calls GetDropTarget, where the control stores MSHTML's default drop
 * target and offers itself in its place. Each drag callback therefore forwards to that stored
 * target and raises the matching Ex* event. CreateSink and DetachSink connect and disconnect the
 * nested event sink, which calls the protected On* methods that raise the Extended* events. Most
 * IDocHostUIHandler methods throw E_NOTIMPL so that MSHTML falls back to its default behaviour.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using MsHtmHstInterop;
using IEInterface;
using System.Runtime.InteropServices;

namespace IxneZa.ControlLibrary
{
    public partial class ExtendedWebBrowser : System.Windows.Forms.WebBrowser, IDocHostUIHandler, MsHtmHstInterop.IDropTarget, IEInterface.IWebBrowser2
    {
        /// <summary>
        /// This HRESULT is thrown back through COM by the handler methods that leave the behaviour
        /// to MSHTML.
        /// </summary>
        const int E_NOTIMPL = unchecked((int)0x80004001);

        IContainer components;

        /// <summary>
        /// The four event-args objects here are created once in the constructor, and a single
        /// instance serves every callback of its kind, so a handler should copy any values it needs
        /// to keep.
        /// </summary>
        Events.DragEnterEventArgs dragEnterEventArgs;

        Events.DragOverEventArgs dragOverEventArgs;

        Events.DragDropEventArgs dragDropEventArgs;

        Events.ContextMenuEventArgs contextMenuEventArgs;

        /// <summary>
        /// MSHTML's default drop target. GetDropTarget must store it before any drag callback
        /// arrives, because each drag method calls through it.
        /// </summary>
        MsHtmHstInterop.IDropTarget pDropTarget;
        /// <summary>
        /// silent backs the Silent property; these three flags are only stored and are read nowhere
        /// in this class.
        /// </summary>
        bool registerAsDropTarget = true, registerAsBrowser = true, silent = true, isDragToInputBox;

        //eventsglue
        System.Windows.Forms.AxHost.ConnectionPointCookie cookie;
        /// <summary>
        /// This is the nested DWebBrowserEvents2 sink. The cookie holds its connection so that
        /// DetachSink can undo it.
        /// </summary>
        WebBrowserExtendedEvents events;

        //event
        public event System.EventHandler<WebBrowserExtendedNavigatingEventArgs> ExtendedNavigating;
        public event System.EventHandler<WebBrowserExtendedNewWindowEventArgs> ExtendedNewWindow;
        public event System.EventHandler<Events.WebBrowserExtendedWindowClosingEventArgs> ExtendedWindowClosing;

        //contructor
        public ExtendedWebBrowser()
        {
            InitializeComponent();

            this.AllowWebBrowserDrop = true;
            // The constructor loads about:blank so that a document exists. It then registers this
            // control through ICustomDoc.SetUIHandler, which routes the IDocHostUIHandler calls
            // below to it.
            this.Navigate("about:blank");
            ICustomDoc doc = this.Document.DomDocument as ICustomDoc;
            doc.SetUIHandler(this);

            // Event-args objects are created once and reused for every drag and context-menu callback;
            // SetParameters resets their fields each time.
            dragEnterEventArgs = new Events.DragEnterEventArgs();
            dragOverEventArgs = new Events.DragOverEventArgs();
            dragDropEventArgs = new Events.DragDropEventArgs();
            contextMenuEventArgs = new Events.ContextMenuEventArgs();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion

        /// <summary>
        /// The drag events are raised after the call has been forwarded to MSHTML's drop target.
        /// ExDragDrop is the exception: it is raised before Drop is forwarded, so a handler's
        /// effect reaches MSHTML.
        /// </summary>
        public event Events.DragEnterEventHander ExDragEnter;
        public event Events.DragOverEventHander ExDragOver;
        public event Events.DragLeaveEventHander ExDragLeave;
        public event Events.DragDropEventHander ExDragDrop;
        public event Events.ContextMenuEventHander ExContextMenu;

        #region properties

        public bool RegisterAsDropTarget
        {
            get { return registerAsDropTarget; }
            set { registerAsDropTarget = value; }
        }

        public bool Silent
        {
            get { return silent; }
            set { silent = value; }
        }

        public bool RegisterAsBrowser
        {
            get { return registerAsBrowser; }
            set { registerAsBrowser = value; }
        }

        #endregion properties


        /// <summary>
        /// Runs the base sink setup first. It then connects a WebBrowserExtendedEvents instance to
        /// the ActiveX control's DWebBrowserEvents2 connection point, so that instance receives
        /// browser events alongside the base sink.
        /// </summary>
        protected override void CreateSink()
        {
            base.CreateSink();
            events = new WebBrowserExtendedEvents(this);
            cookie = new System.Windows.Forms.AxHost.ConnectionPointCookie(this.ActiveXInstance,
                events, typeof(DWebBrowserEvents2));
        }

        /// <summary>
        /// Disconnects the extra sink before the base teardown runs. Resetting cookie to null means
        /// a second call skips Disconnect.
        /// </summary>
        protected override void DetachSink()
        {
            if (cookie != null)
            {
                cookie.Disconnect();
                cookie = null;
            }
            base.DetachSink();
        }

        //help define event in other class
        protected void OnExtendedNavigating(string url, string frame, out bool cancel)
        {
            EventHandler<WebBrowserExtendedNavigatingEventArgs> dlgList;
            WebBrowserExtendedNavigatingEventArgs e;
            //copy it so we can test for null each time.
            dlgList = ExtendedNavigating;
            // A new args object is built for each navigation. CancelEventArgs starts with Cancel
            // set to false, so with no subscriber the navigation proceeds.
            e = new WebBrowserExtendedNavigatingEventArgs(url, frame);
            if (dlgList != null)
            {
                //invoke event
                dlgList(this, e);//send sender information
            }
            cancel = e.Cancel;//handle by outer.
        }

        protected void OnExtendedNewWindow(string url, out bool cancel)
        {
            EventHandler<WebBrowserExtendedNewWindowEventArgs> dlgList;
            WebBrowserExtendedNewWindowEventArgs e;
            //copy it so we can test for null each time.
            dlgList = ExtendedNewWindow;
            e = new WebBrowserExtendedNewWindowEventArgs(url);
            if (dlgList != null)
            {
                //invoke event
                dlgList(this, e);//send sender information
            }
            // The handlers' final Cancel value becomes NewWindow3's cancel flag, and with no
            // handler it stays false.
            cancel = e.Cancel;
        }

        protected void OnExtendWindowClosing(out bool cancel)
        {
            EventHandler<Events.WebBrowserExtendedWindowClosingEventArgs> dlgList;
            Events.WebBrowserExtendedWindowClosingEventArgs e;
            //copy it so we can test for null each time.
            dlgList = ExtendedWindowClosing;
            e = new Events.WebBrowserExtendedWindowClosingEventArgs();
            if (dlgList != null)
            {
                //invoke event
                dlgList(this, e);//send sender information
            }
            cancel = e.Cancel;
        }

        #region IDocHostUIHandler

        void IDocHostUIHandler.EnableModeless(int fEnable)
        {
            throw new COMException("E_NOTIMPL", E_NOTIMPL);
        }

        void IDocHostUIHandler.FilterDataObject(MsHtmHstInterop.IDataObject pDO, out MsHtmHstInterop.IDataObject ppDORet)
        {
            // Returns MSHTML's data object unchanged.
            ppDORet = pDO;
        }

        void IDocHostUIHandler.GetDropTarget(MsHtmHstInterop.IDropTarget pDropTarget, out MsHtmHstInterop.IDropTarget ppDropTarget)
        {
            // Stores MSHTML's default target for the drag methods to forward to, and hands MSHTML
            // this control instead, so drags reach the IDropTarget methods below.
            this.pDropTarget = pDropTarget;
            ppDropTarget = this;
        }

        void IDocHostUIHandler.GetExternal(out object ppDispatch)
        {
            // Exposes ObjectForScripting to page script as window.external when it is set, and
            // otherwise returns null.
            if (this.ObjectForScripting != null)
            {
                ppDispatch = this.ObjectForScripting;
                return;
            }
            ppDispatch = null;
        }

        void IDocHostUIHandler.GetHostInfo(ref _DOCHOSTUIINFO pInfo)
        {
            // Replaces dwFlags outright with the single theme flag, so any flags already in pInfo
            // are not kept.
            pInfo.dwFlags = (uint)DOCHOSTUIFLAG.DOCHOSTUIFLAG_THEME;
        }

        void IDocHostUIHandler.GetOptionKeyPath(out string pchKey, uint dw)
        {
            throw new COMException("E_NOTIMPL", E_NOTIMPL);
        }

        void IDocHostUIHandler.HideUI()
        {
            throw new COMException("E_NOTIMPL", E_NOTIMPL);
        }

        void IDocHostUIHandler.OnDocWindowActivate(int fActivate)
        {
            throw new COMException("E_NOTIMPL", E_NOTIMPL);
        }

        void IDocHostUIHandler.OnFrameWindowActivate(int fActivate)
        {
            throw new COMException("E_NOTIMPL", E_NOTIMPL);
        }

        void IDocHostUIHandler.ResizeBorder(ref tagRECT prcBorder, IOleInPlaceUIWindow pUIWindow, int fRameWindow)
        {
            throw new COMException("E_NOTIMPL", E_NOTIMPL);
        }

        void IDocHostUIHandler.ShowContextMenu(uint dwID, ref tagPOINT ppt, object pcmdtReserved, object pdispReserved)
        {
            // With no ExContextMenu subscriber, execution falls through to E_NOTIMPL and MSHTML
            // shows its menu.
            if (ExContextMenu != null)
            {
                // dwID is cast directly to WB_CONTEXTMENU_TYPES. The point is converted to a
                // Point, and pdispReserved is passed through as dispctxmenuobj in the reused args
                // object.
                contextMenuEventArgs.SetParameters((NativeMethods.WB_CONTEXTMENU_TYPES)dwID, new Point(ppt.x, ppt.y), pdispReserved);
                ExContextMenu(this, contextMenuEventArgs);

                // Returning normally tells MSHTML the host has handled the menu, so it shows none.
                if (!contextMenuEventArgs.displaydefault)
                    return;
            }
            // MSHTML shows its own menu.
            throw new COMException("E_NOTIMPL", E_NOTIMPL);
        }

        /// <summary>
        /// Unlike the neighbouring methods, this one does not throw E_NOTIMPL. It only calls
        /// GetWindow on pActiveObject when one is supplied.
        /// </summary>
        void IDocHostUIHandler.ShowUI(uint dwID, IOleInPlaceActiveObject pActiveObject, IOleCommandTarget pCommandTarget, IOleInPlaceFrame pFrame, IOleInPlaceUIWindow pDoc)
        {
            if (pActiveObject != null)
            {
                pActiveObject.GetWindow(IntPtr.Zero);
            }
        }

        void IDocHostUIHandler.TranslateAccelerator(ref tagMSG lpmsg, ref Guid pguidCmdGroup, uint nCmdID)
        {
            throw new COMException("E_NOTIMPL", E_NOTIMPL);
        }

        void IDocHostUIHandler.TranslateUrl(uint dwTranslate, ref ushort pchURLIn, IntPtr ppchURLOut)
        {
            throw new COMException("E_NOTIMPL", E_NOTIMPL);
        }

        void IDocHostUIHandler.UpdateUI()
        {
            throw new COMException("E_NOTIMPL", E_NOTIMPL);
        }

        #endregion IDocHostUIHandler

        #region IDropTarget

        /// <summary> 拖动进入 </summary>
        public void DragEnter(MsHtmHstInterop.IDataObject pDataObj, uint grfKeyState, _POINTL pt, ref uint pdwEffect)
        {
            // Forwards to MSHTML first, so pdwEffect already holds MSHTML's chosen effect when the
            // handler sees it.
            pDropTarget.DragEnter(pDataObj, grfKeyState, pt, ref pdwEffect);

            if (ExDragEnter != null)
            {
                DataObject dataObj = null;
                // A null data object skips ExDragEnter entirely and leaves MSHTML's effect in
                // place.
                if (pDataObj != null)
                {
                    // Wraps the COM data object in a WinForms DataObject before handing it to
                    // handlers.
                    dataObj = new DataObject(pDataObj);

                    Point p = new Point(pt.x, pt.y);
                    dragEnterEventArgs.SetParameters(dataObj, grfKeyState, p, pdwEffect);
                    ExDragEnter(this, dragEnterEventArgs);

                    // Only a handler that sets handled overrides the effect; otherwise MSHTML's
                    // effect stays.
                    if (dragEnterEventArgs.handled)
                        pdwEffect = dragEnterEventArgs.pdwEffect;
                }
            }
        }

        /// <summary> 拖动离开 </summary>
        public void DragLeave()
        {
            pDropTarget.DragLeave();

            if (ExDragLeave != null)
            {
                ExDragLeave(this);
            }
        }

        /// <summary> 拖动经过 </summary>
        public void DragOver(uint grfKeyState, _POINTL pt, ref uint pdwEffect)
        {
            // Saves the effect offered by the drag source before MSHTML's target can rewrite it.
            uint effect = pdwEffect;
            pDropTarget.DragOver(grfKeyState, pt, ref pdwEffect);

            // For example, if the source offers 7 and MSHTML answers 1, the drag is left to
            // MSHTML: the flag is set and handlers see 0. If MSHTML answers 0, the flag clears,
            // pdwEffect is restored to 7 and handlers see 7.
            if (pdwEffect > 0)
            {
                isDragToInputBox = true;
                effect = 0;
            }
            else
            {
                isDragToInputBox = false;
                pdwEffect = effect;
            }

            if (ExDragOver != null)
            {
                Point p = new Point(pt.x, pt.y);
                dragOverEventArgs.SetParameters(grfKeyState, p, effect);
                ExDragOver(this, dragOverEventArgs);
                // Setting handled lets the handler's effect override the result of either branch
                // above.
                if (dragOverEventArgs.handled)
                    pdwEffect = dragOverEventArgs.pdwEffect;
            }
        }

        /// <summary> 放下的时候。 </summary>
        public void Drop(MsHtmHstInterop.IDataObject pDataObj, uint grfKeyState, _POINTL pt, ref uint pdwEffect)
        {
            // ExDragDrop is skipped when the last DragOver found MSHTML accepting the drag, so a
            // drop that MSHTML takes is not also reported to the host.
            if (ExDragDrop != null && pDataObj != null && !isDragToInputBox)
            {
                DataObject dataObj = new DataObject(pDataObj);

                Point p = new Point(pt.x, pt.y);
                dragDropEventArgs.SetParameters(dataObj, grfKeyState, p, pdwEffect);
                ExDragDrop(this, dragDropEventArgs);

                if (dragDropEventArgs.handled)
                    pdwEffect = dragDropEventArgs.pdwEffect;
            }

            // The drop is always forwarded afterwards, carrying the handler's effect if it set
            // handled.
            pDropTarget.Drop(pDataObj, grfKeyState, pt, ref pdwEffect);
        }

        #endregion IDropTarget
    }
}
