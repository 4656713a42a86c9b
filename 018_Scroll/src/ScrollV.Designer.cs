using System;
using System.Windows.Forms;
using System.Drawing;

namespace Scroll
{
    public partial class ScrollV : UserControl
    {
        private const int scrollBarMin = 10;
        private const int scrollBarMax = 100;
        private System.ComponentModel.IContainer components;
        private PictureBox pbUp;
        private PictureBox pbBackImage;
        private PictureBox pbDown;
        private PictureBox pbForeImage;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScrollV));
            this.pbUp = new System.Windows.Forms.PictureBox();
            this.pbBackImage = new System.Windows.Forms.PictureBox();
            this.pbDown = new System.Windows.Forms.PictureBox();
            this.pbForeImage = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pbUp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbBackImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbForeImage)).BeginInit();
            this.SuspendLayout();
            // 
            // pbUp
            // 
            this.pbUp.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pbUp.BackgroundImage")));
            this.pbUp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pbUp.Dock = DockStyle.Top;
            this.pbUp.Location = new System.Drawing.Point(0, 0);
            this.pbUp.Margin = new System.Windows.Forms.Padding(0);
            this.pbUp.Name = "pbUp";
            this.pbUp.Size = new System.Drawing.Size(18, 24);
            this.pbUp.TabIndex = 0;
            this.pbUp.TabStop = false;
            this.pbUp.Click += new System.EventHandler(this.pbUp_Click);
            this.pbUp.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbUp_MouseDown);
            this.pbUp.MouseEnter += new System.EventHandler(this.pbUp_MouseEnter);
            this.pbUp.MouseLeave += new System.EventHandler(this.pbUp_MouseLeave);
            this.pbUp.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbUp_MouseUp);
            // 
            // pbBackImage
            // 
            this.pbBackImage.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pbBackImage.BackgroundImage")));
            this.pbBackImage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pbBackImage.Location = new System.Drawing.Point(0, 20);
            this.pbBackImage.Margin = new System.Windows.Forms.Padding(0);
            this.pbBackImage.Name = "pbBackImage";
            this.pbBackImage.Size = new System.Drawing.Size(18, 203);
            this.pbBackImage.TabIndex = 1;
            this.pbBackImage.TabStop = false;
            // 
            // pbDown
            // 
            this.pbDown.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pbDown.BackgroundImage")));
            this.pbDown.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pbDown.Dock = DockStyle.Bottom;
            this.pbDown.Location = new System.Drawing.Point(0, 219);
            this.pbDown.Margin = new System.Windows.Forms.Padding(0);
            this.pbDown.Name = "pbDown";
            this.pbDown.Size = new System.Drawing.Size(18, 24);
            this.pbDown.TabIndex = 2;
            this.pbDown.TabStop = false;
            this.pbDown.Click += new System.EventHandler(this.pbDown_Click);
            this.pbDown.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbBottom_MouseDown);
            this.pbDown.MouseEnter += new System.EventHandler(this.pbBottom_MouseEnter);
            this.pbDown.MouseLeave += new System.EventHandler(this.pbBottom_MouseLeave);
            this.pbDown.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbBottom_MouseUp);
            // 
            // pbForeImage
            // 
            this.pbForeImage.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pbForeImage.BackgroundImage")));
            this.pbForeImage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pbForeImage.Location = new System.Drawing.Point(1, 46);
            this.pbForeImage.Name = "pbForeImage";
            this.pbForeImage.Size = new System.Drawing.Size(16, 89);
            this.pbForeImage.TabIndex = 3;
            this.pbForeImage.TabStop = false;
            this.pbForeImage.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbForeImage_MouseDown);
            this.pbForeImage.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pbForeImage_MouseMove);
            this.pbForeImage.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbForeImage_MouseUp);
            // 
            // ScrollV
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pbForeImage);
            this.Controls.Add(this.pbDown);
            this.Controls.Add(this.pbUp);
            this.Controls.Add(this.pbBackImage);
            this.Name = "ScrollV";
            this.Size = new System.Drawing.Size(18, 243);
            this.Load += new System.EventHandler(this.ScrollV_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pbUp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbBackImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbForeImage)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
