/*
 * Flat, borderless button with a centered image from its resources and no focus rectangle.
 * Pressing the mouse flips that image upside down, and releasing it flips the image back. Each
 * press and each release also nudges the red channel of the text color by one. Gaining focus turns
 * the text red and losing it turns it black. InitializeComponent wires these handlers, so they run
 * for every instance, including buttons whose image a form later replaces.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TradeClientApp.Zenvovel.ISSUE.MyControl
{
    public class ButtonTemp : Button
    {
        private System.ComponentModel.IContainer components = null;

        public ButtonTemp()
        {
            InitializeComponent();
        }

        public void ButtonTemp_MouseDown(object sender, MouseEventArgs e)
        {
            if (this.BackgroundImage != null)
            {
                // RotateFlip changes the image object in place. Rotate180FlipX is a vertical
                // mirror, so the matching call in MouseUp restores the original orientation.
                this.BackgroundImage.RotateFlip(RotateFlipType.Rotate180FlipX);
                // Stepping down at 255 keeps the value passed to FromArgb within 0–255; a value
                // outside that range would make it throw.
                if (this.ForeColor.R < 255)
                {              
                    this.ForeColor = System.Drawing.Color.FromArgb(this.ForeColor.R + 1, this.ForeColor.G, this.ForeColor.B); ;
                }
                else
                {
                 
                    this.ForeColor = System.Drawing.Color.FromArgb(this.ForeColor.R - 1, this.ForeColor.G, this.ForeColor.B); 
                }
            }
        }

        public void ButtonTemp_MouseUp(object sender, MouseEventArgs e)
        {
            if (this.BackgroundImage != null)
            {
                this.BackgroundImage.RotateFlip(RotateFlipType.Rotate180FlipX);
                // At 1 or below the channel steps up instead, so it never goes below zero.
                if (this.ForeColor.R > 1)
                {                  
                    this.ForeColor = System.Drawing.Color.FromArgb(this.ForeColor.R - 1, this.ForeColor.G, this.ForeColor.B);
                }
                else
                {

                    this.ForeColor = System.Drawing.Color.FromArgb(this.ForeColor.R + 1, this.ForeColor.G, this.ForeColor.B); 
                 
                }

            }
        }

        protected override bool ShowFocusCues
        {
            get
            {
                return false;
            }
        }

        public void ButtonTemp_Enter(object sender, EventArgs e)
        {
            this.ForeColor = System.Drawing.Color.Red;
        }

        public void ButtonTemp_Leave(object sender, EventArgs e)
        {
            this.ForeColor = System.Drawing.Color.Black; 

        }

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
        /// <summary>
        /// Loads the default image from this class's resources and subscribes the focus and mouse
        /// handlers.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ButtonTemp));
            this.SuspendLayout();

            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BtnTemp.BackgroundImage")));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.FlatAppearance.BorderSize = 0;
            this.FlatStyle = FlatStyle.Flat;
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "BtnTemp";
            this.Text = "";
            this.UseVisualStyleBackColor = true;
            this.Size = new System.Drawing.Size(65, 25);
            this.Enter += new System.EventHandler(this.ButtonTemp_Enter);
            this.Leave += new System.EventHandler(this.ButtonTemp_Leave);
            this.MouseDown += new MouseEventHandler(this.ButtonTemp_MouseDown);
            this.MouseUp += new MouseEventHandler(this.ButtonTemp_MouseUp);
            this.ResumeLayout(false);
 
        }
        #endregion
    }


}
