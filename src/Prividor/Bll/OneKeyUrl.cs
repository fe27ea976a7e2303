using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Prividor.Bll
{
    public class OneKeyUrl
    {
        /// <summary>
        /// The object parameter matches the ParameterizedThreadStart and WaitCallback delegate
        /// shapes. Takes the result links of a search page (OneKeyPara) into the task list and the
        /// result view; an engine Parser has no regex for gives all the page's links.
        /// </summary>
        public void oneKeyUrl(object obj)
        {
            OneKeyPara para = (OneKeyPara)obj;
            Regex regexEngine = null;
            if (string.Equals(para.SearchEngine, "Google", StringComparison.OrdinalIgnoreCase))
                regexEngine = Parser.regexUrlFromGoogle;
            else if (string.Equals(para.SearchEngine, "Exite", StringComparison.OrdinalIgnoreCase))
                regexEngine = Parser.regexUrlFromExite;

            List<string> links = new List<string>();
            if (regexEngine == null)
                links.AddRange(Parser.extractLinks(para.Url, para.HtmlSource));
            else
                foreach (Match match in regexEngine.Matches(para.HtmlSource))
                    links.Add(match.Groups[1].Value);

            // The controls belong to the UI thread.
            para.LstBox.Invoke((MethodInvoker)delegate
            {
                int added = 0;
                foreach (string link in links)
                {
                    if (para.LstBox.Items.Contains(link))
                        continue;
                    para.LstBox.Items.Add(link);
                    para.LstV.Items.Add(new ListViewItem(new string[] { link, para.KeyWords }));
                    added++;
                }
                para.Tssl.Text = string.Format("{0} new links for \"{1}\"", added, para.KeyWords);
                para.Tssl2.Text = para.LstBox.Items.Count.ToString();
            });
        }
    }

}
