/*
 * A WinForms button that paints itself with Button_GDI.DrawRoundButton, choosing one of four
 * styles from whether the pointer is over it and whether it has focus. Mouse enter and leave keep
 * the hover flag current for OnPaint.
 */
using System.Drawing;
using System.Windows.Forms;

namespace OwnDrawControl.Zenvovel.Control.MyButton
{
    public class ButtonEx : Button
    {
        /// <summary>
        /// Read by OnPaint to choose a hover style.
        /// </summary>
        private bool mouseover = false;

        public ButtonEx()
        {
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            // Erases what the previous state drew before the new shape goes on.
            g.Clear(this.BackColor);
            Rectangle r = this.ClientRectangle;
            // Trims the right and bottom edges so the shape stays inside the client area, e.g.
            // 75x23 becomes 74x21.
            r = new Rectangle(r.X, r.Y, r.Width - 1, r.Height - 2);
            if (mouseover)
            {
                if (this.Focused)
                {
                    Button_GDI.DrawRoundButton(this.Text, g, r, buttonStyle.ButtonFocuseAndMouseOver, this.BackColor, this.BackgroundImage);
                }
                else
                {
                    Button_GDI.DrawRoundButton(this.Text, g, r, buttonStyle.ButtonMouseOver, this.BackColor, this.BackgroundImage);
                }
            }
            else
            {
                if (this.Focused)
                {
                    Button_GDI.DrawRoundButton(this.Text, g, r, buttonStyle.ButtonFocuse, this.BackColor, this.BackgroundImage);
                }
                else
                {
                    Button_GDI.DrawRoundButton(this.Text, g, r, buttonStyle.ButtonNormal, this.BackColor, this.BackgroundImage);
                }
            }
        }
        protected override void OnMouseEnter(System.EventArgs e)
        {
            // Set before the base call so a repaint it starts already sees the hover.
            mouseover = true;
            base.OnMouseEnter(e);
        }
        protected override void OnMouseLeave(System.EventArgs e)
        {
            mouseover = false;
            base.OnMouseLeave(e);
        }
    }
}
