using System;
using System.Windows.Forms;

namespace PluginInterface
{
    /// <summary>
    /// A window that shows one web page.
    /// </summary>
    public class BrowseForm : Form
    {
        private WebBrowser webBrowser = new WebBrowser();

        public BrowseForm(Uri url)
        {
            webBrowser.Dock = DockStyle.Fill;
            Controls.Add(webBrowser);
            webBrowser.Url = url;
        }
    }
}
