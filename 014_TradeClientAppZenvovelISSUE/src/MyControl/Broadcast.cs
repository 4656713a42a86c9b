/*
 * Keeps a two-column list of broadcast titles and times above a read-only text box. Each row
 * carries its content in Tag, and choosing a row shows that content. broadCastBuffer merges each
 * incoming list, skipping IDs it has seen, and pops the window up only when something new arrived;
 * a close by the user becomes a hide.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace TradeClientApp.Zenvovel.ISSUE.MyControl
{
    /// <summary>
    /// The system broadcast window: lists the broadcasts the server has sent (newest first) and
    /// pops up when a new one arrives. Closing it only hides it, so the menu can show it again.
    /// </summary>
    public class Broadcast : Form
    {
        private ListView lvBroadcast = new ListView();
        private TextBox tbContent = new TextBox();
        /// <summary>
        /// IDs of every broadcast already listed, so a list the server sends again adds only the
        /// new entries.
        /// </summary>
        private List<long> shownIDs = new List<long>();

        public Broadcast()
        {
            Text = "系统广播";
            ClientSize = new System.Drawing.Size(480, 320);
            StartPosition = FormStartPosition.CenterScreen;
            lvBroadcast.View = View.Details;
            lvBroadcast.FullRowSelect = true;
            lvBroadcast.Dock = DockStyle.Top;
            lvBroadcast.Height = 180;
            lvBroadcast.Columns.Add("标题", 300);
            lvBroadcast.Columns.Add("时间", 160);
            lvBroadcast.SelectedIndexChanged += delegate
            {
                // SelectedIndexChanged also fires when the selection is cleared, so the text is
                // left as it was when nothing is selected.
                if (lvBroadcast.SelectedItems.Count > 0)
                {
                    tbContent.Text = (string)lvBroadcast.SelectedItems[0].Tag;
                }
            };
            tbContent.Multiline = true;
            tbContent.ReadOnly = true;
            tbContent.Dock = DockStyle.Fill;
            Controls.Add(tbContent);
            // Added last, the list docks first and takes the top 180 pixels; the text box then
            // fills what is left.
            Controls.Add(lvBroadcast);
        }

        /// <summary>Adds the broadcasts not listed yet and shows the newest one.</summary>
        public void broadCastBuffer(List<TradeInterface.Zenvovel.ISSUE.DataVO.Broadcast> list)
        {
            bool added = false;
            foreach (TradeInterface.Zenvovel.ISSUE.DataVO.Broadcast broadcast in list)
            {
                if (shownIDs.Contains(broadcast.ID))
                {
                    continue;
                }
                shownIDs.Add(broadcast.ID);
                ListViewItem item = new ListViewItem(new string[] { broadcast.Title, broadcast.CreateTime });
                item.Tag = broadcast.Content;
                // Each new item goes to the top in turn, so a list A, B shows B above A.
                lvBroadcast.Items.Insert(0, item);
                added = true;
            }
            if (added)
            {
                lvBroadcast.Items[0].Selected = true;
                tbContent.Text = (string)lvBroadcast.Items[0].Tag;
                Show();
            }
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                // Only a close by the user becomes a hide; other close reasons, such as the
                // application exiting, close the form.
                e.Cancel = true;
                Hide();
            }
            base.OnFormClosing(e);
        }
    }
}
