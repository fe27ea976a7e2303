using System.Windows.Forms;

namespace Prividor.Bll
{
    public class ClearTaskList
    {
        /// <summary>
        /// Returns at once, and no argument is read or changed.
        /// </summary>
        public void tsmiClearTaskClick(ListBox lstbox, ListView lstView, ToolStripStatusLabel tsslblStatus, ToolStripStatusLabel tsslblListBoxItemCount, int totalOriginalTaskList, bool isDomain)
        {
            return;
        }
    }
}
