namespace IxneZa.ControlLibrary
{
    public static class NativeMethods
    {
        #region WB_CONTEXTMENU_TYPES

        /// <summary>
        /// PRINT_DONTBOTHERUSER and PRINT_WAITFORCOMPLETION share the values 1 and 2 with IMAGE and
        /// CONTROL, so these members cannot be told apart by value.
        /// </summary>
        public enum WB_CONTEXTMENU_TYPES
        {
            /// <summary> 默认 </summary>
            CONTEXT_MENU_DEFAULT = 0,

            /// <summary> 图像 </summary>
            CONTEXT_MENU_IMAGE = 1,

            /// <summary> 控件 </summary>
            CONTEXT_MENU_CONTROL = 2,

            /// <summary> 表格 </summary>
            CONTEXT_MENU_TABLE = 3,

            /// <summary> 文本选择 </summary>
            CONTEXT_MENU_TEXTSELECT = 4,

            /// <summary> 热点 </summary>
            CONTEXT_MENU_ANCHOR = 5,

            CONTEXT_MENU_UNKNOWN = 6,

            CONTEXT_MENU_IMGDYNSRC = 7,

            CONTEXT_MENU_IMGART = 8,

            CONTEXT_MENU_DEBUG = 9,

            CONTEXT_MENU_VSCROLL = 10,

            CONTEXT_MENU_HSCROLL = 11,

            /// <summary> 免提示打印 </summary>
            PRINT_DONTBOTHERUSER = 1,

            /// <summary> 等待打印完成 </summary>
            PRINT_WAITFORCOMPLETION = 2,
        }

        #endregion //WB_CONTEXTMENU_TYPES

        #region OLECMDEXECOPT

        public enum OLECMDEXECOPT
        {
            /// <summary> 默认 </summary>
            OLECMDEXECOPT_DODEFAULT = 0,

            /// <summary> 提示用户 </summary>
            OLECMDEXECOPT_PROMPTUSER = 1,

            /// <summary> 不提示 </summary>
            OLECMDEXECOPT_DONTPROMPTUSER = 2,

            /// <summary> 帮助 </summary>
            OLECMDEXECOPT_SHOWHELP = 3
        }

        #endregion //OLECMDEXECOPT

        #region OLECMDF

        /// <summary>
        /// Bit flags; a single value can combine several of them, such as 3 for supported and
        /// enabled.
        /// </summary>
        public enum OLECMDF
        {
            OLECMDF_SUPPORTED = 1,

            OLECMDF_ENABLED = 2,

            /// <summary> 按钮被按下 </summary>
            OLECMDF_LATCHED = 4,

            OLECMDF_NINCHED = 8,

            OLECMDF_INVISIBLE = 16,

            OLECMDF_DEFHIDEONCTXTMENU = 32
        }

        #endregion //OLECMDF

        #region OLECMDID

        /// <summary>
        /// Only the command IDs this library uses are listed; the values are not contiguous.
        /// </summary>
        public enum OLECMDID
        {
            /// <summary> 另保存 </summary>
            OLECMDID_SAVEAS = 4,

            OLECMDID_PRINT = 6,

            OLECMDID_PRINTPREVIEW = 7,

            OLECMDID_PAGESETUP = 8,

            OLECMDID_PROPERTIES = 10,
        }

        #endregion //OLECMDID
    }
}
