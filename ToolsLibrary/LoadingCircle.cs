/*
 * Draws a spinning busy indicator: spokes placed around the control's centre, fading from faint to
 * full so that one end looks like a moving head. A Windows Forms timer advances the progress
 * counter and repaints, and OnPaint rotates the spoke pattern by that counter. Setting a style
 * preset changes the spoke count, thickness and radii together. Disposing the control also
 * disposes the timer.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ToolsLibrary
{
    /// <summary>
    /// A busy indicator: NumberSpoke spokes between the inner and outer radius around the centre,
    /// the brightest one moving on every RotationSpeed milliseconds while Active.
    /// </summary>
    public class LoadingCircle : Control
    {
        public enum StylePresets { MacOSX, Firefox, IE7, Custom }

        private Timer timer = new Timer();
        /// <summary>
        /// The step by which the pattern is rotated. The timer keeps it in 0..NumberSpoke-1.
        /// </summary>
        private int progress;
        private StylePresets stylePreset = StylePresets.Custom;

        public Color Color = Color.DarkGray;
        public int InnerCircleRadius = 8;
        public int OuterCircleRadius = 10;
        public int NumberSpoke = 10;
        public int SpokeThickness = 4;

        public LoadingCircle()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.SupportsTransparentBackColor, true);
            timer.Interval = 100;
            // The modulo wraps progress to 0 after NumberSpoke ticks. NumberSpoke must stay above
            // zero, since both this modulo and OnPaint divide by it.
            timer.Tick += delegate { progress = (progress + 1) % NumberSpoke; Invalidate(); };
        }

        public bool Active
        {
            get { return timer.Enabled; }
            // Invalidate redraws at once, so stopping switches to the dimmed look without waiting
            // for a tick.
            set { timer.Enabled = value; Invalidate(); }
        }

        public int RotationSpeed
        {
            get { return timer.Interval; }
            // These are milliseconds per step; Timer rejects values below 1.
            set { timer.Interval = value; }
        }

        /// <summary>Setting a preset sets the spoke count, thickness and radii of that look.</summary>
        public StylePresets StylePreset
        {
            get { return stylePreset; }
            set
            {
                stylePreset = value;
                // Custom changes nothing and keeps the current values.
                switch (value)
                {
                    case StylePresets.MacOSX: NumberSpoke = 12; SpokeThickness = 2; InnerCircleRadius = 5; OuterCircleRadius = 11; break;
                    case StylePresets.Firefox: NumberSpoke = 9; SpokeThickness = 4; InnerCircleRadius = 6; OuterCircleRadius = 7; break;
                    case StylePresets.IE7: NumberSpoke = 24; SpokeThickness = 4; InnerCircleRadius = 7; OuterCircleRadius = 8; break;
                }
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
            PointF centre = new PointF(Width / 2f, Height / 2f);
            for (int i = 0; i < NumberSpoke; i++)
            {
                // Spoke i sits at position (progress + i) mod NumberSpoke. With 10 spokes and
                // progress 3, spoke 0 is drawn at 3/10 of a turn (108°). Angles run clockwise from
                // the right because screen Y points down.
                double angle = 2 * Math.PI * ((progress + i) % NumberSpoke) / NumberSpoke;
                // Alpha rises with i by integer division. With 10 spokes it runs 25, 51, … 255, so
                // the last spoke is brightest. When inactive, every spoke uses a flat 60.
                int alpha = Active ? 255 * (i + 1) / NumberSpoke : 60;
                using (Pen pen = new Pen(Color.FromArgb(alpha, Color), SpokeThickness))
                {
                    pen.StartCap = pen.EndCap = LineCap.Round;
                    e.Graphics.DrawLine(pen,
                        centre.X + (float)(InnerCircleRadius * Math.Cos(angle)), centre.Y + (float)(InnerCircleRadius * Math.Sin(angle)),
                        centre.X + (float)(OuterCircleRadius * Math.Cos(angle)), centre.Y + (float)(OuterCircleRadius * Math.Sin(angle)));
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                timer.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
