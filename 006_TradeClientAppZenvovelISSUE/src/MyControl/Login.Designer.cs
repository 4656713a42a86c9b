using System.Runtime.InteropServices;
namespace TradeClientApp.Zenvovel.ISSUE.MyControl
{
    partial class Login
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public const uint WM_SYSCOMMAND = 0x0112;

        public const int SC_MOVE = 0xF010;
        public const int HTCAPTION = 0x0002;
        private System.Windows.Forms.Timer timerDraw;
        private System.Windows.Forms.Panel panelTitle;
        private System.Windows.Forms.Panel panelLogin;

        [DllImport("gdi32.dll", SetLastError = true)]
        public static extern int CreateRoundRectRgn(int Left, int Top, int Right, int Bottom, int Width, int Height);

        [DllImport("user32.dll", SetLastError = true)]
        public static extern int SetWindowRgn(System.IntPtr hWnd, int handle, bool b);

         [DllImport("User32.DLL")]
                public static extern int SendMessage(System.IntPtr hWnd, uint Msg, int wParam, int lParam);

              [DllImport("User32.DLL")]
               public static extern bool ReleaseCapture();

               /// <summary>
               /// 清理所有正在使用的资源。
               /// </summary>
               /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
               protected override void Dispose(bool disposing)
               {
                   if (disposing && (components != null))
                   {
                       components.Dispose();
                   }
                   base.Dispose(disposing);
               }

               #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
               {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Login));
            this.timerDraw = new System.Windows.Forms.Timer(this.components);
            this.panelTitle = new System.Windows.Forms.Panel();
            this.panelLogin = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // timerDraw
            // 
            this.timerDraw.Interval = 1;
            this.timerDraw.Tick += new System.EventHandler(this.timerDraw_Tick);
            // 
            // panelTitle
            // 
            this.panelTitle.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelTitle.BackgroundImage")));
            this.panelTitle.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panelTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTitle.Location = new System.Drawing.Point(0, 0);
            this.panelTitle.Name = "panelTitle";
            this.panelTitle.Size = new System.Drawing.Size(368, 28);
            this.panelTitle.TabIndex = 0;
            this.panelTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelTitle_MouseDown_1);
            // 
            // panelLogin
            // 
            this.panelLogin.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelLogin.Location = new System.Drawing.Point(0, 27);
            this.panelLogin.Name = "panelLogin";
            this.panelLogin.Size = new System.Drawing.Size(368, 259);
            this.panelLogin.TabIndex = 1;
            // 
            // Login
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(222)))), ((int)(((byte)(249)))));
            this.ClientSize = new System.Drawing.Size(368, 286);
            this.Controls.Add(this.panelLogin);
            this.Controls.Add(this.panelTitle);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Login";
            this.Load += new System.EventHandler(this.Login_Load);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
