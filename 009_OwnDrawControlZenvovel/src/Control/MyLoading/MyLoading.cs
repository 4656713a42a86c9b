/*
 * Draws a busy spinner of twelve dots on a circle, each a little more opaque than the last. A 100
 * ms timer advances a shared step, and each repaint rotates the pattern by one twelfth of a turn.
 * The constructor registers both the control and its timer with the given container. Nothing moves
 * until Start is called.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace OwnDrawControl.Zenvovel.Control.MyLoading
{
    /// <summary>
    /// 加载中的转圈：12 个点按 LoadColor 由浓到淡，定时器每次转一格
    /// </summary>
    public class MyLoading : PictureBox
    {
        private Timer timer;
        private int step;

        public MyLoading(IContainer container)
        {
            container.Add(this);
            timer = new Timer(container);
            timer.Interval = 100;
            // The step wraps at 12, so the angle offset stays within one turn. Invalidate makes
            // OnPaint redraw with the new offset.
            timer.Tick += delegate { step = (step + 1) % 12; Invalidate(); };
        }

        /// <summary>开始转动</summary>
        public void Start()
        {
            timer.Start();
        }

        public Color LoadColor { get; set; }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
            Graphics g = pe.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            // r is the radius of the largest centred circle, and dot is each dot's diameter, a
            // quarter of r.
            float r = Math.Min(Width, Height) / 2f, dot = r / 4f;
            for (int i = 0; i < 12; i++)
            {
                double a = (i + step) * Math.PI / 6;
                // Opacity rises with i: i = 0 gives 255 * 1 / 12 = 21, and i = 11 gives 255.
                int alpha = 255 * (i + 1) / 12;
                using (SolidBrush brush = new SolidBrush(Color.FromArgb(alpha, LoadColor)))
                {
                    // Dot centres lie on a circle of radius r - dot, so every dot stays inside the
                    // control. Subtracting dot / 2 turns each centre into the top-left corner that
                    // FillEllipse needs.
                    g.FillEllipse(brush, (float)(r + Math.Cos(a) * (r - dot) - dot / 2), (float)(r + Math.Sin(a) * (r - dot) - dot / 2), dot, dot);
                }
            }
        }
    }
}
