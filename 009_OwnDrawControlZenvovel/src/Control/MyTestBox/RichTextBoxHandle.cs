/*
 * Scrolls a RichTextBox line by line for the vertical scroll bar. Total counts the lines up to the
 * end of the text, and Page divides the client height by the font height. First reads the line
 * under a point just inside the top-left corner. Scrolling and text changes trigger a refresh.
 */
using System.Drawing;
using System.Windows.Forms;
using OwnDrawControl.Zenvovel.Control.MyScrollV;

namespace OwnDrawControl.Zenvovel.Control.MyTestBox
{
    /// <summary>
    /// 多行文本框按行滚动
    /// </summary>
    class RichTextBoxHandle : ScrollHandle
    {
        private RichTextBox box;

        public RichTextBoxHandle(System.Windows.Forms.Control control, MyScrollV.MyScrollV scroll) : base(control, scroll)
        {
            box = (RichTextBox)control;
            box.VScroll += delegate { RefreshScroll(); };
            box.TextChanged += delegate { RefreshScroll(); };
        }

        /// <summary>
        /// Line indexes are zero-based, so the last line's index plus one is the line count; empty
        /// text gives 1.
        /// </summary>
        protected override int Total { get { return box.GetLineFromCharIndex(box.TextLength) + 1; } }
        protected override int Page { get { return box.ClientSize.Height / System.Math.Max(box.Font.Height, 1); } }
        protected override int First
        {
            // Point (1, 1) lies just inside the top-left corner, so its character is on the first
            // visible line.
            get { return box.GetLineFromCharIndex(box.GetCharIndexFromPosition(new Point(1, 1))); }
            set
            {
                // 先滚到末尾再回到目标行，使目标行停在首行
                box.SelectionStart = box.TextLength;
                box.ScrollToCaret();
                box.SelectionStart = box.GetFirstCharIndexFromLine(value);
                box.ScrollToCaret();
            }
        }
    }
}
