namespace TradeClientApp.Zenvovel.ISSUE.MyControl
{
    partial class ButtonTemp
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

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ButtonTemp));
            this.SuspendLayout();
            // 
            // BtnTemp
            // 
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BtnTemp.BackgroundImage")));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.FlatAppearance.BorderSize = 0;
            this.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "BtnTemp";
            this.Text = "";
            this.UseVisualStyleBackColor = true;
            this.Size = new System.Drawing.Size(65, 25);
            this.Enter += new System.EventHandler(this.ButtonTemp_Enter);
            this.Leave += new System.EventHandler(this.ButtonTemp_Leave);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ButtonTemp_MouseDown);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ButtonTemp_MouseUp);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
