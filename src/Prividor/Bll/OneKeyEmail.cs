using System.Collections.Generic;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Prividor.Bll
{
    public class OneKeyEmail
    {
        /// <summary>
        /// A worker like OneKeyUrl.oneKeyUrl: shows each e-mail address of the page (OneKeyPara)
        /// that the result view does not show yet as a row of it, with the page's Url.
        /// </summary>
        public void oneKeyEmail(object obj)
        {
            OneKeyPara para = (OneKeyPara)obj;
            List<string> addresses = new List<string>();
            foreach (Match match in Parser.regexEmail.Matches(para.HtmlSource))
                addresses.Add(match.Value);

            // The controls belong to the UI thread.
            para.LstV.Invoke((MethodInvoker)delegate
            {
                int added = 0;
                foreach (string address in addresses)
                {
                    if (para.LstV.Items.ContainsKey(address))
                        continue;
                    para.LstV.Items.Add(address, address, -1).SubItems.Add(para.Url);
                    added++;
                }
                para.Tssl.Text = string.Format("{0} new e-mail addresses from {1}", added, para.Url);
                para.Tssl2.Text = para.LstBox.Items.Count.ToString();
            });
        }
    }
}
