using System.Windows.Forms;

namespace Prividor.Bll
{
    public class ClearTaskList
    {
        /// <summary>
        /// Body of the "clear task list" menu item's Click, on the UI thread: empties the task
        /// list and the result view and says how many tasks, domains or page URLs, were cleared.
        /// </summary>
        public void tsmiClearTaskClick(ListBox lstbox, ListView lstView, ToolStripStatusLabel tsslblStatus, ToolStripStatusLabel tsslblListBoxItemCount, int totalOriginalTaskList, bool isDomain)
        {
            lstbox.Items.Clear();
            lstView.Items.Clear();
            tsslblListBoxItemCount.Text = lstbox.Items.Count.ToString();
            tsslblStatus.Text = string.Format("Cleared {0} {1} from the task list", totalOriginalTaskList, isDomain ? "domains" : "page URLs");
        }
    }
}
