/*
 * A toolbar button, flat and borderless, with the image above the text and a glass highlight drawn
 * over the normal paint.
 */
using System.Drawing;
using System.Windows.Forms;
using OwnDrawControl.Zenvovel.Control.MyComboBox;

namespace OwnDrawControl
{
    /// <summary>
    /// 工具栏的玻璃按钮：图片在上、文字在下，扁平无边框，上半部覆盖一层白色高光
    /// </summary>
    public class GlassButton : Button
    {
        public GlassButton()
        {
            TextImageRelation = TextImageRelation.ImageAboveText;
            FlatStyle = FlatStyle.Flat;
            FlatAppearance.BorderSize = 0;
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            base.OnPaint(pevent);
            // The rectangle starts half a height above the top, so only its lower half falls on
            // the button, covering the upper half.
            ControlPaintEx.DrawGlass(pevent.Graphics, new RectangleF(0, -Height / 2f, Width, Height), 120, 0);
        }
    }
}
