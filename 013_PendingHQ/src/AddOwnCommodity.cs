/*
 * A small user control that shows a message and a clickable image. A click runs whatever callback
 * the host has put in addOwnCommodity. Hovering over the image switches it between two images
 * loaded from Config.resourceManager.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PendingHQ
{
    public partial class AddOwnCommodity : UserControl
    {
        public delegate void AddOwnCommodities();
        /// <summary>
        /// The host assigns this callback. Until it does, the field is null and clicking the image
        /// does nothing. It is a multicast delegate, so combining with += runs every attached
        /// handler on one click.
        /// </summary>
        public AddOwnCommodities addOwnCommodity;
        public AddOwnCommodity()
        {
            InitializeComponent();
        }

        private void picRefresh_Click(object sender, EventArgs e)
        {
            if (addOwnCommodity != null)
            {
                addOwnCommodity();
            }
        }

        private void picRefresh_MouseEnter(object sender, EventArgs e)
        {
            // Each hover builds a new Bitmap from the "PendingAddOwnBtnMove" resource, and leaving
            // restores "PendingAddOwnBtn".
            picRefresh.BackgroundImage = new Bitmap((Image)Config.resourceManager.GetObject("PendingAddOwnBtnMove"));
        }

        private void picRefresh_MouseLeave(object sender, EventArgs e)
        {
            picRefresh.BackgroundImage = new Bitmap((Image)Config.resourceManager.GetObject("PendingAddOwnBtn"));
        }


    }
}
