/*
 * Shows the user's alert messages in a read-only grid that fills a small top-most window kept off
 * the taskbar. The constructor builds the grid and loads it once through BindData, which can be
 * called again to reload.
 */
using System.Data;
using System.IO;
using System.Windows.Forms;
using TradeClientApp.Zenvovel.OTC.Library;

namespace TradeClientApp.Zenvovel.OTC
{
    /// <summary>
    /// The alert pop-up: the alert messages written to yjmessage{UserID}.xml.
    /// </summary>
    public class YuJingMessage : Form
    {
        private DataGridView grid = new DataGridView();

        public YuJingMessage()
        {
            Text = "预警信息";
            TopMost = true;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            ClientSize = new System.Drawing.Size(360, 160);
            grid.Dock = DockStyle.Fill;
            grid.ReadOnly = true;
            grid.AllowUserToAddRows = false;
            grid.RowHeadersVisible = false;
            Controls.Add(grid);
            BindData();
        }

        public void BindData()
        {
            // The parts are joined with no separator, so ConfigPath must end in a folder
            // separator. When the file is missing, the grid keeps what it showed before.
            string file = Global.ConfigPath + "yjmessage" + Global.UserID + ".xml";
            if (File.Exists(file))
            {
                grid.DataSource = new XmlDataSet(file).GetDataSetByXml().Tables[0];
            }
        }
    }
}
