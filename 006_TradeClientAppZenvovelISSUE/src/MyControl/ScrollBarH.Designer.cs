namespace TradeClientApp.Zenvovel.ISSUE.MyControl
{
    partial class ScrollBarH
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

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScrollBarH));
            this.pbLeft = new System.Windows.Forms.PictureBox();
            this.pbBackImage = new System.Windows.Forms.PictureBox();
            this.pbRight = new System.Windows.Forms.PictureBox();
            this.pbForeImage = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pbLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbBackImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbForeImage)).BeginInit();
            this.SuspendLayout();
            // 
            // pbLeft
            // 
            this.pbLeft.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pbLeft.BackgroundImage")));
            this.pbLeft.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pbLeft.Location = new System.Drawing.Point(0, 0);
            this.pbLeft.Name = "pbLeft";
            this.pbLeft.Size = new System.Drawing.Size(18, 20);
            this.pbLeft.TabIndex = 0;
            this.pbLeft.TabStop = false;
            this.pbLeft.Click += new System.EventHandler(this.pbLeft_Click);
            this.pbLeft.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbLeft_MouseDown);
            this.pbLeft.MouseEnter += new System.EventHandler(this.pbLeft_MouseEnter);
            this.pbLeft.MouseLeave += new System.EventHandler(this.pbLeft_MouseLeave);
            this.pbLeft.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbLeft_MouseUp);
            // 
            // pbBackImage
            // 
            this.pbBackImage.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pbBackImage.BackgroundImage")));
            this.pbBackImage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pbBackImage.Location = new System.Drawing.Point(18, 0);
            this.pbBackImage.Name = "pbBackImage";
            this.pbBackImage.Size = new System.Drawing.Size(264, 20);
            this.pbBackImage.TabIndex = 1;
            this.pbBackImage.TabStop = false;
            // 
            // pbRight
            // 
            this.pbRight.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pbRight.BackgroundImage")));
            this.pbRight.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pbRight.Location = new System.Drawing.Point(282, 0);
            this.pbRight.Name = "pbRight";
            this.pbRight.Size = new System.Drawing.Size(18, 20);
            this.pbRight.TabIndex = 2;
            this.pbRight.TabStop = false;
            this.pbRight.Click += new System.EventHandler(this.pbRight_Click);
            this.pbRight.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbRight_MouseDown);
            this.pbRight.MouseEnter += new System.EventHandler(this.pbRight_MouseEnter);
            this.pbRight.MouseLeave += new System.EventHandler(this.pbRight_MouseLeave);
            this.pbRight.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbRight_MouseUp);
            // 
            // pbForeImage
            // 
            this.pbForeImage.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pbForeImage.BackgroundImage")));
            this.pbForeImage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pbForeImage.Location = new System.Drawing.Point(18, 1);
            this.pbForeImage.Name = "pbForeImage";
            this.pbForeImage.Size = new System.Drawing.Size(100, 18);
            this.pbForeImage.TabIndex = 3;
            this.pbForeImage.TabStop = false;
            this.pbForeImage.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbForeImage_MouseDown);
            this.pbForeImage.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pbForeImage_MouseMove);
            this.pbForeImage.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbForeImage_MouseUp);
            // 
            // ScrollBarH
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pbForeImage);
            this.Controls.Add(this.pbRight);
            this.Controls.Add(this.pbBackImage);
            this.Controls.Add(this.pbLeft);
            this.Name = "ScrollBarH";
            this.Size = new System.Drawing.Size(300, 20);
            ((System.ComponentModel.ISupportInitialize)(this.pbLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbBackImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbForeImage)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.PictureBox pbLeft;
        private System.Windows.Forms.PictureBox pbBackImage;
        private System.Windows.Forms.PictureBox pbRight;
        private System.Windows.Forms.PictureBox pbForeImage;
    }
}
