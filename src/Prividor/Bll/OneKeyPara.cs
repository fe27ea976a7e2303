/*
 * Bundles everything a OneKeyUrl or OneKeyEmail worker needs into one object, so it can travel
 * through a thread's single object parameter. The worker reads HtmlSource, Url, KeyWords and
 * SearchEngine off the calling thread. It writes LstV, LstBox and both labels only inside Invoke.
 */
using System.Windows.Forms;

namespace Prividor.Bll
{
    public class OneKeyPara
    {
        /// <summary>
        /// Tssl gets the per-page summary. Tssl2 gets the task-list item count.
        /// </summary>
        public System.Windows.Forms.ToolStripStatusLabel Tssl { get; set; }
        public System.Windows.Forms.ToolStripStatusLabel Tssl2 { get; set; }
        public System.Windows.Forms.ListView LstV { get; set; }
        public System.Windows.Forms.ListBox LstBox { get; set; }
        public string HtmlSource { get; set; }
        public string Url { get; set; }
        public string KeyWords { get; set; }
        public string SearchEngine { get; set; }

        public OneKeyPara(System.Windows.Forms.ToolStripStatusLabel tssl,System.Windows.Forms.ToolStripStatusLabel tssl2, System.Windows.Forms.ListView lstV,System.Windows.Forms.ListBox lstBox,string htmlSource,string url,string keywords,string searchEngine)
        {
            Tssl = tssl;
            Tssl2 = tssl2;
            LstV = lstV;
            LstBox = lstBox;
            HtmlSource = htmlSource;
            Url = url;
            KeyWords = keywords;
            SearchEngine = searchEngine;
        }


    }   
}
