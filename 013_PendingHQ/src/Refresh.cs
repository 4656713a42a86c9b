/*
 * A 296 by 103 panel laid out entirely in code. The tip image is docked at the left edge and is
 * 100 wide, and the failure text and the clickable picture sit at fixed points just to its right.
 * A click on the picture is handed to whatever method the owner assigned to refreshDelegate.
 */
using System;
using System.Windows.Forms;

namespace PendingHQ
{
    /// <summary>
    /// The all-commodities tab's refresh panel, laid out like AddOwnCommodity: a tip image, a text
    /// and a button that calls refreshDelegate.
    /// </summary>
    public class Refresh : UserControl
    {
        public delegate void RefreshDelegate();
        public RefreshDelegate refreshDelegate;

        public PictureBox picRefresh = new PictureBox();
        public Label lbInfo = new Label();
        public PictureBox pbTip = new PictureBox();

        public Refresh()
        {
            picRefresh.Location = new System.Drawing.Point(137, 53);
            picRefresh.Size = new System.Drawing.Size(100, 22);
            picRefresh.Click += new EventHandler(picRefresh_Click);
            lbInfo.AutoSize = true;
            lbInfo.Location = new System.Drawing.Point(135, 23);
            lbInfo.Text = "数据加载失败，请刷新";
            // Docking pbTip left at width 100 leaves lbInfo at x 135 and picRefresh at x 137 clear
            // of the image.
            pbTip.Dock = DockStyle.Left;
            pbTip.Size = new System.Drawing.Size(100, 103);
            Controls.Add(picRefresh);
            Controls.Add(lbInfo);
            Controls.Add(pbTip);
            Size = new System.Drawing.Size(296, 103);
        }

        private void picRefresh_Click(object sender, EventArgs e)
        {
            // Until the owner sets refreshDelegate, a click does nothing; the check keeps an
            // unassigned delegate from being called.
            if (refreshDelegate != null)
            {
                refreshDelegate();
            }
        }
    }
}
