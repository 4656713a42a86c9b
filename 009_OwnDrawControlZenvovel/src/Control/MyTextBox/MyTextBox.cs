/*
 * A text box that filters keystrokes by DataType and draws a one-pixel border in BorderColor after
 * each paint or non-client paint. String leaves input unfiltered. Decimal allows a single point in
 * the text once the current selection is discounted.
 */
using System.Drawing;
using System.Windows.Forms;

namespace OwnDrawControl.Zenvovel.Control.MyTextBox
{
    /// <summary>
    /// 输入内容的类型
    /// </summary>
    public enum DataType
    {
        String,
        Int,
        Integer,
        Decimal
    }

    /// <summary>
    /// 按 DataType 过滤输入、边框颜色可设的文本框
    /// </summary>
    public class MyTextBox : TextBox
    {
        private const int WM_PAINT = 0xF;
        private const int WM_NCPAINT = 0x85;
        private Color borderColor = Color.Gray;

        public DataType DataType { get; set; }

        public Color BorderColor
        {
            get { return borderColor; }
            set { borderColor = value; Invalidate(); }
        }

        /// <summary>
        /// Int、Integer 只收数字；Decimal 收数字和一个小数点；控制键（退格等）都放过
        /// </summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            char c = e.KeyChar;
            // Control characters and digits always pass; only other characters reach the type
            // checks.
            if (!char.IsControl(c) && !char.IsDigit(c))
            {
                // A point counts as a duplicate only if the text still has one after the selection
                // is removed. So typing '.' over a selected '.' in '1.5' is allowed.
                if (DataType == DataType.Int || DataType == DataType.Integer)
                {
                    e.Handled = true;
                }
                else if (DataType == DataType.Decimal && (c != '.' || Text.Remove(SelectionStart, SelectionLength).Contains(".")))
                {
                    e.Handled = true;
                }
            }
            // The base call comes after Handled is set, so other KeyPress handlers see the
            // decision.
            base.OnKeyPress(e);
        }

        protected override void WndProc(ref Message m)
        {
            // The native paint runs first, so the border drawn afterwards is not painted over.
            base.WndProc(ref m);
            if ((m.Msg == WM_PAINT || m.Msg == WM_NCPAINT) && BorderStyle != BorderStyle.None)
            {
                using (Graphics g = Graphics.FromHwnd(Handle))
                using (Pen pen = new Pen(borderColor))
                {
                    // Width - 1 and Height - 1 keep the far edges of the outline inside the
                    // control.
                    g.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
                }
            }
        }
    }
}
