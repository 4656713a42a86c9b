/*
 * Shows a borderless, top-most pop-up at the bottom-right of the primary screen's working area. It
 * paints a title and a text over an optional background image and close image. Show stores the
 * texts, places the window and starts a one-shot timer; when the timer fires, the window hides if
 * AutoHide is set. A mouse release on the close image hides the window, and one on the content
 * area calls the handler given to SetContentClickEvent.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ToolsLibrary.Notifier
{
    /// <summary>
    /// A small pop-up at the bottom right of the screen with a title and a text, skinned by a
    /// background bitmap; it stays for a while and then hides itself when AutoHide is set.
    /// </summary>
    public partial class TaskbarNotifier : Form
    {
        /// <summary>
        /// Title and content are painted into these client-coordinate rectangles. ContentRectangle
        /// is also the clickable area.
        /// </summary>
        public Rectangle TitleRectangle = new Rectangle(5, 0, 200, 22);
        public Rectangle ContentRectangle = new Rectangle(5, 25, 200, 60);
        public bool AutoHide = true;
        private Bitmap closeBitmap;
        private Point closeLocation;
        private string titleText = string.Empty;
        private string contentText = string.Empty;
        private EventHandler contentClick;
        private Timer timer = new Timer();

        public TaskbarNotifier()
        {
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            TopMost = true;
            StartPosition = FormStartPosition.Manual;
            Size = new Size(200, 90);
            timer.Tick += delegate
            {
                // Stopping first makes the timer one-shot. With AutoHide off, the timer just stops
                // and the window stays.
                timer.Stop();
                if (AutoHide)
                {
                    Hide();
                }
            };
        }

        public void SetBackgroundBitmap(Image image, Color transparencyColor)
        {
            BackgroundImage = image;
            // The window takes the image's size. Show uses that size to sit flush in the corner,
            // so call this before Show.
            Size = image.Size;
            // Pixels of this colour become see-through and let clicks pass, which shapes the
            // window to the image.
            TransparencyKey = transparencyColor;
        }

        public void SetCloseBitmap(Image image, Color transparencyColor, Point position)
        {
            // A copy is made so that MakeTransparent leaves the caller's image unchanged.
            closeBitmap = new Bitmap(image);
            closeBitmap.MakeTransparent(transparencyColor);
            closeLocation = position;
        }

        public void SetContentClickEvent(EventHandler handler)
        {
            contentClick = handler;
        }

        /// <summary>Shows the pop-up; the times are in milliseconds (showing, staying, hiding).</summary>
        public void Show(string strTitle, string strContent, int nTimeToShow, int nTimeToStay, int nTimeToHide)
        {
            titleText = strTitle;
            contentText = strContent;
            Rectangle area = Screen.PrimaryScreen.WorkingArea;
            Location = new Point(area.Right - Width, area.Bottom - Height);
            // Hiding waits for the show and stay times together; 500 and 3000 give 3500 ms.
            // Math.Max keeps the interval at 1 or more, which Timer requires.
            timer.Interval = Math.Max(1, nTimeToShow + nTimeToStay);
            timer.Start();
            Show();
            // Invalidate repaints with the new texts when the window was already visible.
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (closeBitmap != null)
            {
                e.Graphics.DrawImage(closeBitmap, closeLocation);
            }
            e.Graphics.DrawString(titleText, Font, Brushes.Black, TitleRectangle);
            e.Graphics.DrawString(contentText, Font, Brushes.Black, ContentRectangle);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            // The close image is tested first, so where it overlaps the content area a click
            // closes the pop-up rather than calling the content handler.
            if (closeBitmap != null && new Rectangle(closeLocation, closeBitmap.Size).Contains(e.Location))
            {
                Hide();
            }
            else if (contentClick != null && ContentRectangle.Contains(e.Location))
            {
                contentClick(this, EventArgs.Empty);
            }
        }
    }
}
