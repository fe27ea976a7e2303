/*
 * Defines the delegate types and argument objects that ExtendedWebBrowser uses to raise its drag,
 * drop, context-menu and window-closing events. The drag argument classes carry the raw OLE drag
 * values (key state, client point, drop effect, and for enter and drop the data object) plus a
 * handled flag. SetParameters overwrites every field and clears handled, so the browser can reuse
 * one instance per event kind. When a handler sets handled to true, the browser copies that
 * object's pdwEffect back to MSHTML. ContextMenuEventArgs instead carries displaydefault, which
 * decides whether MSHTML's own menu appears.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace IxneZa.ControlLibrary
{
    public class Events
    {
        public delegate void DragEnterEventHander(object sender, DragEnterEventArgs e);
        public delegate void DragOverEventHander(object sender, DragOverEventArgs e);
        /// <summary>
        /// Drag-leave carries no data, so this delegate takes only the sender.
        /// </summary>
        public delegate void DragLeaveEventHander(object sender);
        public delegate void DragDropEventHander(object sender, DragDropEventArgs e);
        public delegate void ContextMenuEventHander(object sender, ContextMenuEventArgs e);

        public class DragEnterEventArgs : EventArgs
        {
            public IDataObject pDataObj;
            public uint grfKeyState;
            public System.Drawing.Point pt;
            public uint pdwEffect;
            /// <summary>
            /// The browser reads this after the handler returns, and only when it is true does
            /// pdwEffect replace the effect MSHTML reported.
            /// </summary>
            public bool handled;

            public void SetParameters(IDataObject pDataObj, uint grfKeyState, System.Drawing.Point pt, uint pdwEffect)
            {
                this.pDataObj = pDataObj;
                this.grfKeyState = grfKeyState;
                this.pt = pt;
                this.pdwEffect = pdwEffect;
                handled = false;
            }
        }

        public class DragOverEventArgs : EventArgs
        {
            public uint grfKeyState;
            public System.Drawing.Point pt;
            /// <summary>
            /// Holds the effect computed by the browser's DragOver, which is 0 when MSHTML's own
            /// drop target has already accepted the drag.
            /// </summary>
            public uint pdwEffect;
            public bool handled;

            public void SetParameters(uint grfKeyState, System.Drawing.Point p, uint pdwEffect)
            {
                this.grfKeyState = grfKeyState;
                this.pt = p;
                this.pdwEffect = pdwEffect;
                handled = false;
            }
        }

        public class DragDropEventArgs : EventArgs
        {
            public IDataObject pDataObj;
            public uint grfKeyState;
            public System.Drawing.Point pt;
            public uint pdwEffect;
            public bool handled;

            public void SetParameters(IDataObject pDataObj, uint grfKeyState, System.Drawing.Point pt, uint pdwEffect)
            {
                this.pDataObj = pDataObj;
                this.grfKeyState = grfKeyState;
                this.pt = pt;
                this.pdwEffect = pdwEffect;
                handled = false;
            }
        }

        public class ContextMenuEventArgs : EventArgs
        {
            public NativeMethods.WB_CONTEXTMENU_TYPES contextmenutype;
            public System.Drawing.Point pt;
            public object dispctxmenuobj;
            /// <summary>
            /// Starts true in the constructor and again on every SetParameters, so a handler must
            /// set it to false on each call to suppress MSHTML's menu.
            /// </summary>
            public bool displaydefault;
            public ContextMenuEventArgs()
            {
                displaydefault = true;
            }

            public void SetParameters(NativeMethods.WB_CONTEXTMENU_TYPES ContextMenuType, System.Drawing.Point pt, object DispCtxMenuObj)
            {
                displaydefault = true;//默认为true
                this.contextmenutype = ContextMenuType;
                this.pt = pt;
                this.dispctxmenuobj = DispCtxMenuObj;
            }
        }

        /// <summary>
        /// Cancel defaults to false, and the browser passes whatever value the handlers leave in it
        /// back as WindowClosing's cancel flag.
        /// </summary>
        public class WebBrowserExtendedWindowClosingEventArgs : CancelEventArgs
        {
        }
    }
}
