/*
 * A borderless login window with rounded corners that can be dragged by its title panel. The
 * constructor clips the window to a rounded region. Load starts a one-shot timer whose tick draws
 * a thin border and matching corner arcs over the two panels. A mouse-down on the title panel
 * hands the drag to the system move loop.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TradeClientApp.Zenvovel.ISSUE.MyControl
{
    public partial class Login : Form
    {


        public Login()
        {
            InitializeComponent();
            // Runs after InitializeComponent so that Width and Height hold the designed size. The
            // region extends one pixel past each edge and rounds the corners with 20 by 20
            // ellipses.
            int rgn = CreateRoundRectRgn(-1, -1, this.Width + 1, this.Height + 1, 20, 20);
             // Reading Handle creates the window if needed; passing true redraws it with the new
             // region.
             SetWindowRgn(this.Handle, rgn, true);
        }

      
        /// <summary>
        /// 绘制边框
        /// </summary>
        /// <param name="obj">控件</param>
        /// <param name="color">颜色</param>
        private void DrawBorder(object obj, Color color)
        {
            try
            {
                Control control = obj as  Control;
                Graphics g = control.CreateGraphics();
                ControlPaint.DrawBorder(g, control.ClientRectangle, color,ButtonBorderStyle.Solid); 
            }
            catch
            { }
        }

        /// <summary>
        /// 绘制弧
        /// </summary>
        /// <param name="obj">控件</param>
        /// <param name="color">颜色</param>
        /// <param name="rec">边框</param>
        /// <param name="startAngle">起始角度</param>
        /// <param name="sweepAngle">扇形角度</param>
        private void DrawRoundArc(object obj, Color color, Rectangle rec, float startAngle, float sweepAngle)
        {
            try
            {
                Control control = obj as Control;
                Graphics g = control.CreateGraphics();
                Pen p = new Pen(color, 1);
                g.DrawArc(p, rec, startAngle, sweepAngle);
            }
            catch
            { }
        }

        private void timerDraw_Tick(object sender, EventArgs e)
        {
             DrawBorder(panelTitle, Color.FromArgb(170,183,199));
             DrawBorder(panelLogin, Color.FromArgb(170, 183, 199));
               // Each arc is a quarter of a 20 by 20 ellipse, matching the region's corners: 180
               // to 270 degrees at top-left, 270 to 360 at top-right, then 90 to 180 and 0 to 90
               // at the bottom corners of panelLogin.
               DrawRoundArc(panelTitle, Color.FromArgb(170, 183, 199), new Rectangle(-1, -1, 20, 20), 180, 90);
            DrawRoundArc(panelTitle, Color.FromArgb(170, 183, 199), new Rectangle(this.Width-21, -1, 20, 20), 270, 90);
            DrawRoundArc(panelLogin, Color.FromArgb(170, 183, 199), new Rectangle(-1, this.panelLogin.Height - 21, 20, 20), 90, 90);
            DrawRoundArc(panelLogin, Color.FromArgb(170, 183, 199), new Rectangle(this.Width-21, this.panelLogin.Height - 21,19, 20), 0, 90);
            // Disabling the timer makes the drawing happen once, on the first tick after Load.
            this.timerDraw.Enabled = false;  
        
            this.timerDraw.Enabled = false;
           
        }

        private void Login_Load(object sender, EventArgs e)
        {
            this.timerDraw.Enabled = true;
          
        }

        private void panelTitle_MouseDown_1(object sender, MouseEventArgs e)
        {
            ReleaseCapture();
            // SC_MOVE + HTCAPTION is 0xF012. With capture released, this starts a system window
            // drag, as if the caption had been grabbed.
            SendMessage(this.Handle, WM_SYSCOMMAND,SC_MOVE + HTCAPTION, 0);

                                      }

        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            Close();
        }

    }
}
