/*
 * Defines the delegate and arguments for painting the tab strip's up-down button. The arguments
 * are paint arguments extended with three mouse-state flags. The flags are set once at
 * construction and are read-only afterwards.
 */
using System.Drawing;
using System.Windows.Forms;

namespace OwnDrawControl.Zenvovel.Control.MyTabControl
{
    public delegate void UpDownButtonPaintEventHandler(object sender, UpDownButtonPaintEventArgs e);

    /// <summary>
    /// 绘制标签栏上下按钮的参数
    /// </summary>
    public class UpDownButtonPaintEventArgs : PaintEventArgs
    {
        /// <summary>
        /// The graphics and clip rectangle go to PaintEventArgs; the three flags can be set only
        /// here.
        /// </summary>
        public UpDownButtonPaintEventArgs(Graphics graphics, Rectangle clipRect, bool mouseOver, bool mousePress, bool mouseInUpButton)
            : base(graphics, clipRect)
        {
            MouseOver = mouseOver;
            MousePress = mousePress;
            MouseInUpButton = mouseInUpButton;
        }

        public bool MouseOver { get; private set; }
        public bool MousePress { get; private set; }
        public bool MouseInUpButton { get; private set; }
    }
}
