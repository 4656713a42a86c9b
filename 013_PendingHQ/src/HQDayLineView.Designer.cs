namespace PendingHQ
{
    partial class HQDayLineView
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HQDayLineView));
            this.pnlContent = new System.Windows.Forms.Panel();
            this.btnLastSixMonth = new OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton();
            this.btnLastThreeMonth = new OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton();
            this.btnLastOneMonth = new OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton();
            this.btnLastTwelveMonth = new OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton();
            this.pnlTop = new System.Windows.Forms.Panel();
            this.picClose = new System.Windows.Forms.PictureBox();
            this.lb_Tittle = new System.Windows.Forms.Label();
            this.picTop = new System.Windows.Forms.PictureBox();
            this.pnlContent.SuspendLayout();
            this.pnlTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTop)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlContent
            // 
            this.pnlContent.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlContent.Controls.Add(this.btnLastSixMonth);
            this.pnlContent.Controls.Add(this.btnLastThreeMonth);
            this.pnlContent.Controls.Add(this.btnLastOneMonth);
            this.pnlContent.Controls.Add(this.btnLastTwelveMonth);
            this.pnlContent.Location = new System.Drawing.Point(0, 0);
            this.pnlContent.Name = "pnlContent";
            this.pnlContent.Size = new System.Drawing.Size(788, 500);
            this.pnlContent.TabIndex = 9;
            this.pnlContent.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pnlContent_MouseMove);
            // 
            // btnLastSixMonth
            // 
            this.btnLastSixMonth.Angle = 0;
            this.btnLastSixMonth.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(141)))), ((int)(((byte)(141)))), ((int)(((byte)(141)))));
            this.btnLastSixMonth.BrushColorBottom = System.Drawing.Color.Empty;
            this.btnLastSixMonth.BrushColorTop = System.Drawing.SystemColors.Highlight;
            this.btnLastSixMonth.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnLastSixMonth.FilletBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnLastSixMonth.FilletRadius = 2;
            this.btnLastSixMonth.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(141)))), ((int)(((byte)(141)))), ((int)(((byte)(141)))));
            this.btnLastSixMonth.ForeColor = System.Drawing.Color.White;
            this.btnLastSixMonth.IsSpecialBackColor = false;
            this.btnLastSixMonth.Location = new System.Drawing.Point(176, 33);
            this.btnLastSixMonth.Name = "btnLastSixMonth";
            this.btnLastSixMonth.Size = new System.Drawing.Size(67, 27);
            this.btnLastSixMonth.Style = OwnDrawControl.ControlStyleEnum.Light;
            this.btnLastSixMonth.TabIndex = 0;
            this.btnLastSixMonth.Text = "近六月";
            this.btnLastSixMonth.UseVisualStyleBackColor = false;
            this.btnLastSixMonth.Click += new System.EventHandler(this.btnLastMonth_Click);
            // 
            // btnLastThreeMonth
            // 
            this.btnLastThreeMonth.Angle = 0;
            this.btnLastThreeMonth.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(141)))), ((int)(((byte)(141)))), ((int)(((byte)(141)))));
            this.btnLastThreeMonth.BrushColorBottom = System.Drawing.Color.Empty;
            this.btnLastThreeMonth.BrushColorTop = System.Drawing.SystemColors.Highlight;
            this.btnLastThreeMonth.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnLastThreeMonth.FilletBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnLastThreeMonth.FilletRadius = 2;
            this.btnLastThreeMonth.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(141)))), ((int)(((byte)(141)))), ((int)(((byte)(141)))));
            this.btnLastThreeMonth.ForeColor = System.Drawing.Color.White;
            this.btnLastThreeMonth.IsSpecialBackColor = false;
            this.btnLastThreeMonth.Location = new System.Drawing.Point(93, 33);
            this.btnLastThreeMonth.Name = "btnLastThreeMonth";
            this.btnLastThreeMonth.Size = new System.Drawing.Size(67, 27);
            this.btnLastThreeMonth.Style = OwnDrawControl.ControlStyleEnum.Light;
            this.btnLastThreeMonth.TabIndex = 0;
            this.btnLastThreeMonth.Text = "近三月";
            this.btnLastThreeMonth.UseVisualStyleBackColor = false;
            this.btnLastThreeMonth.Click += new System.EventHandler(this.btnLastMonth_Click);
            // 
            // btnLastOneMonth
            // 
            this.btnLastOneMonth.Angle = 0;
            this.btnLastOneMonth.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(141)))), ((int)(((byte)(141)))), ((int)(((byte)(141)))));
            this.btnLastOneMonth.BrushColorBottom = System.Drawing.Color.Empty;
            this.btnLastOneMonth.BrushColorTop = System.Drawing.SystemColors.Highlight;
            this.btnLastOneMonth.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnLastOneMonth.FilletBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnLastOneMonth.FilletRadius = 2;
            this.btnLastOneMonth.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(141)))), ((int)(((byte)(141)))), ((int)(((byte)(141)))));
            this.btnLastOneMonth.ForeColor = System.Drawing.Color.White;
            this.btnLastOneMonth.IsSpecialBackColor = false;
            this.btnLastOneMonth.Location = new System.Drawing.Point(10, 33);
            this.btnLastOneMonth.Name = "btnLastOneMonth";
            this.btnLastOneMonth.Size = new System.Drawing.Size(67, 27);
            this.btnLastOneMonth.Style = OwnDrawControl.ControlStyleEnum.Light;
            this.btnLastOneMonth.TabIndex = 0;
            this.btnLastOneMonth.Text = "近一月";
            this.btnLastOneMonth.UseVisualStyleBackColor = false;
            this.btnLastOneMonth.Click += new System.EventHandler(this.btnLastMonth_Click);
            // 
            // btnLastTwelveMonth
            // 
            this.btnLastTwelveMonth.Angle = 0;
            this.btnLastTwelveMonth.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(141)))), ((int)(((byte)(141)))), ((int)(((byte)(141)))));
            this.btnLastTwelveMonth.BrushColorBottom = System.Drawing.Color.Empty;
            this.btnLastTwelveMonth.BrushColorTop = System.Drawing.SystemColors.Highlight;
            this.btnLastTwelveMonth.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnLastTwelveMonth.FilletBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnLastTwelveMonth.FilletRadius = 2;
            this.btnLastTwelveMonth.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(141)))), ((int)(((byte)(141)))), ((int)(((byte)(141)))));
            this.btnLastTwelveMonth.ForeColor = System.Drawing.Color.White;
            this.btnLastTwelveMonth.IsSpecialBackColor = false;
            this.btnLastTwelveMonth.Location = new System.Drawing.Point(259, 33);
            this.btnLastTwelveMonth.Name = "btnLastTwelveMonth";
            this.btnLastTwelveMonth.Size = new System.Drawing.Size(67, 27);
            this.btnLastTwelveMonth.Style = OwnDrawControl.ControlStyleEnum.Light;
            this.btnLastTwelveMonth.TabIndex = 0;
            this.btnLastTwelveMonth.Text = "近一年";
            this.btnLastTwelveMonth.UseVisualStyleBackColor = false;
            this.btnLastTwelveMonth.Click += new System.EventHandler(this.btnLastMonth_Click);
            // 
            // pnlTop
            // 
            this.pnlTop.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlTop.Controls.Add(this.picClose);
            this.pnlTop.Controls.Add(this.lb_Tittle);
            this.pnlTop.Controls.Add(this.picTop);
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Margin = new System.Windows.Forms.Padding(0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(788, 30);
            this.pnlTop.TabIndex = 10;
            // 
            // picClose
            // 
            this.picClose.BackColor = System.Drawing.Color.Transparent;
            this.picClose.Image = ((System.Drawing.Image)(resources.GetObject("picClose.Image")));
            this.picClose.Location = new System.Drawing.Point(761, 8);
            this.picClose.Name = "picClose";
            this.picClose.Size = new System.Drawing.Size(11, 11);
            this.picClose.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picClose.TabIndex = 3;
            this.picClose.TabStop = false;
            this.picClose.Click += new System.EventHandler(this.lb_Close_Click);
            this.picClose.MouseEnter += new System.EventHandler(this.lb_Close_MouseEnter);
            this.picClose.MouseLeave += new System.EventHandler(this.lb_Close_MouseLeave);
            // 
            // lb_Tittle
            // 
            this.lb_Tittle.AutoSize = true;
            this.lb_Tittle.BackColor = System.Drawing.Color.Transparent;
            this.lb_Tittle.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb_Tittle.ForeColor = System.Drawing.Color.Black;
            this.lb_Tittle.Location = new System.Drawing.Point(4, 4);
            this.lb_Tittle.Name = "lb_Tittle";
            this.lb_Tittle.Size = new System.Drawing.Size(106, 21);
            this.lb_Tittle.TabIndex = 1;
            this.lb_Tittle.Text = "历史价格分析";
            this.lb_Tittle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lb_Tittle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnlTop_MouseDown);
            this.lb_Tittle.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pnlTop_MouseMove);
            this.lb_Tittle.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pnlTop_MouseUp);
            // 
            // picTop
            // 
            this.picTop.BackColor = System.Drawing.Color.WhiteSmoke;
            this.picTop.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picTop.Image = ((System.Drawing.Image)(resources.GetObject("picTop.Image")));
            this.picTop.Location = new System.Drawing.Point(0, 0);
            this.picTop.Margin = new System.Windows.Forms.Padding(0);
            this.picTop.Name = "picTop";
            this.picTop.Size = new System.Drawing.Size(788, 30);
            this.picTop.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picTop.TabIndex = 2;
            this.picTop.TabStop = false;
            this.picTop.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnlTop_MouseDown);
            this.picTop.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pnlTop_MouseMove);
            this.picTop.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pnlTop_MouseUp);
            // 
            // HQDayLineView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Gainsboro;
            this.ClientSize = new System.Drawing.Size(788, 500);
            this.Controls.Add(this.pnlTop);
            this.Controls.Add(this.pnlContent);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(470, 250);
            this.Name = "HQDayLineView";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "行情";
            this.Load += new System.EventHandler(this.QutationView_Load);
            this.Resize += new System.EventHandler(this.HQDayLineView_Resize);
            this.pnlContent.ResumeLayout(false);
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTop)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton btnLastOneMonth;
        private OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton btnLastThreeMonth;
        private OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton btnLastSixMonth;
        private OwnDrawControl.Zenvovel.Control.MyButton.ZenvovelButton btnLastTwelveMonth;
        private System.Windows.Forms.Panel pnlContent;
        private System.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.PictureBox picClose;
        private System.Windows.Forms.Label lb_Tittle;
        private System.Windows.Forms.PictureBox picTop;

    }
}
