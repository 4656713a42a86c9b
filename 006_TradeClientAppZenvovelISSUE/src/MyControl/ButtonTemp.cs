/*
 * Toolbar button whose press and focus states are shown visually: a mouse press flips the
 * background image and the release flips it back, and gaining focus turns the text red while
 * losing it turns it black. The four handlers are wired to the button's own events in
 * InitializeComponent, so the constructor must call it before any of them can run.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TradeClientApp.Zenvovel.ISSUE.MyControl
{
    /// <summary>
    /// 工具栏按钮
    /// </summary>
    public partial class ButtonTemp : Button
    {
        /// <summary>
        /// 构造
        /// </summary>
        public ButtonTemp()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 按钮按下事件 bgicon转180度  颜色加1
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void ButtonTemp_MouseDown(object sender, MouseEventArgs e)
        {

            if (BackgroundImage != null)
            {
                // Rotate180FlipX is its own inverse, so the matching flip in ButtonTemp_MouseUp
                // restores the original picture. RotateFlip changes the image object in place.
                BackgroundImage.RotateFlip(RotateFlipType.Rotate180FlipX);
                // Moves the red channel by one so ForeColor really changes, which repaints the
                // button and shows the flipped image. The branch keeps R within 0..255: R of 255
                // goes down to 254 instead of up.
                if (ForeColor.R < 255)
                {
                    ForeColor = Color.FromArgb(ForeColor.R + 1, ForeColor.G, ForeColor.B);
                }
                else
                {
                    ForeColor = Color.FromArgb(ForeColor.R - 1, ForeColor.G, ForeColor.B);
                }
            }
        }

        /// <summary>
        /// 按钮抬起事件 bgicon转180度  颜色减1
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void ButtonTemp_MouseUp(object sender, MouseEventArgs e)
        {
            if (BackgroundImage != null)
            {
                BackgroundImage.RotateFlip(RotateFlipType.Rotate180FlipX);
                // Mirror of the press branch: R above 1 goes down by one, while R of 0 or 1 goes
                // up by one, so the value stays in range.
                if (ForeColor.R > 1)
                {
                    ForeColor = Color.FromArgb(ForeColor.R - 1, ForeColor.G, ForeColor.B);
                }
                else
                {
                    ForeColor = Color.FromArgb(ForeColor.R + 1, ForeColor.G, ForeColor.B);
                }
            }
        }

        /// <summary>
        /// 显示聚焦的线框
        /// </summary>
        protected override bool ShowFocusCues
        {
            // Returning false stops the dotted focus rectangle from being drawn, so focus is shown
            // only by the red text set in ButtonTemp_Enter.
            get{return false;}
        }

        /// <summary>
        /// 按钮获得焦点事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void ButtonTemp_Enter(object sender, EventArgs e)
        {
            this.ForeColor = Color.Red;
        }

        /// <summary>
        /// 按钮失去焦点事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void ButtonTemp_Leave(object sender, EventArgs e)
        {
            this.ForeColor = Color.Black;
        }
    }
}
