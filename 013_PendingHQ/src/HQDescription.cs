using System.Drawing;
using System.Windows.Forms;

namespace PendingHQ
{
    /// <summary>
    /// HQDayLineView's hover tooltip: a borderless window showing the day (date), price (jiage) and
    /// quantity (shuliang) of the point under the mouse; shuaxin repaints it at opacity alpha.
    /// </summary>
    public class HQDescription : Form
    {
        public float alpha = 0.95f;
        public string date = string.Empty;
        public string jiage = string.Empty;
        public string shuliang = string.Empty;

        public HQDescription()
        {
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            TopMost = true;
            StartPosition = FormStartPosition.Manual;
            BackColor = Color.FromArgb(250, 250, 250);
            Font = new Font("微软雅黑", 9f);
        }

        protected override bool ShowWithoutActivation
        {
            get { return true; }
        }

        public void shuaxin()
        {
            Opacity = alpha;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.DrawRectangle(Pens.Gray, 0, 0, Width - 1, Height - 1);
            e.Graphics.DrawString("日期：" + date + "\r\n价格：" + jiage + "\r\n数量：" + shuliang, Font, Brushes.Black, 5, 5);
        }
    }
}
