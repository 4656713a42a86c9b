/*
 * Test form that hosts one MyLoading control on a dark background and starts it as soon as the
 * form is built, so the loading animation can be checked on its own.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using OwnDrawControl.Zenvovel.Control.MyLoading;

namespace OwnDrawControl
{
    public class LoadingTest:Form
    {
        private IContainer components;
        private MyLoading myLoading1;
        public LoadingTest()
        {
            this.InitializeComponent();
            // Start must come after InitializeComponent, because myLoading1 is only created and
            // sized inside that method.
            this.myLoading1.Start();
        }

        #region   销毁
        /// <summary>
        /// 释放所有使用的资源。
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
        #endregion
        #region   Windows 窗体设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.myLoading1 = new OwnDrawControl.Zenvovel.Control.MyLoading.MyLoading(components);
            ((System.ComponentModel.ISupportInitialize)(this.myLoading1)).BeginInit();
            this.SuspendLayout();
            // 
            // myLoading1
            // 
            this.myLoading1.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.myLoading1.LoadColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.myLoading1.Location = new System.Drawing.Point(139, 115);
            this.myLoading1.Name = "myLoading1";
            this.myLoading1.Size = new System.Drawing.Size(48, 48);
            this.myLoading1.TabIndex = 0;
            this.myLoading1.TabStop = false;
            // 
            // LoadingTest
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.ClientSize = new System.Drawing.Size(335, 309);
            this.Controls.Add(this.myLoading1);
            this.Name = "LoadingTest";
            this.Text = "LoadingTest";
            ((System.ComponentModel.ISupportInitialize)(this.myLoading1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
