/*
 * Dialog for adding a named position whose ratio is given as a numerator and a denominator. On
 * confirm it checks the fields in order and rejects any name already present in GlobalPend.list.
 * It then appends the entry to ISSUE_Custom.xml under GlobalPend.ConfigPath and closes. The caller
 * reads isOk after the form closes: it is true only when the file was saved, and cancel or any
 * failed check leaves it false.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using TradeClientApp.Zenvovel.ISSUE.Library;

namespace TradeClientApp.Zenvovel.ISSUE.MyControl
{
    public class CustomAdd : System.Windows.Forms.Form
    {
        /// <summary>
        /// Result flag the caller reads once the dialog closes; only a successful save sets it
        /// true.
        /// </summary>
        public bool isOk;
      
        private Label labPositionsName;
        private Label labPositionsRate;
        private TextBox txtPositionsName;
        private TextBox txtNum;
        private TextBox txtBig;
        private ButtonTemp BtnSure;
        private ButtonTemp BtnCancel;

        private System.ComponentModel.IContainer components = null;

        public CustomAdd()
        {
            InitializeComponent();
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            isOk = false;
            Close();
        }

        private void BtnSure_Click(object sender, EventArgs e)
        {
            // Cleared first, so any message box or early return leaves the dialog reporting no
            // change.
            isOk = false;
            if (this.txtPositionsName.Text == "")
            {
                MessageBox.Show("仓位名称不能为空", "提示", MessageBoxButtons.OK);
            }
            else {
                for(int i=0;i<GlobalPend.list.Count;i++){
                 
                   
                  string str = GlobalPend.list[i];
                  // Each list entry is compared by its first space-separated token, so an entry "A
                  // 1 2" blocks the name "A".
                  string name = str.Split(' ')[0];
                  if(name == txtPositionsName.Text){
                      MessageBox.Show("您添加的仓位已存在,请先删除或者添加其他仓位","提示",MessageBoxButtons.OK);
                      return;
                  }
                }
                if (this.txtNum.Text == "")
                {
                    MessageBox.Show("请输入仓位比例分子部分", "提示", MessageBoxButtons.OK);
                }
                else if (this.txtBig.Text == "")
                {
                    MessageBox.Show("请输入仓位比例分母部分", "提示", MessageBoxButtons.OK);
                }
                else {
                                double big;
                                // Text that does not parse as a number takes the same branch as a
                                // zero denominator, so one message covers both cases.
                                if (!double.TryParse(this.txtBig.Text, out big) || big == 0)
                                {
                                    MessageBox.Show("仓位比例分母部分不能为零", "提示", MessageBoxButtons.OK);
                                
                                
                                }
                                else {
                                    if (this.txtPositionsName.Text != "" && this.txtNum.Text != "" && this.txtBig.Text != "")
                                    {
                                        // The file is read, changed and written back in full, and
                                        // the new element goes under the first Positions element.
                                        XmlDocument doc = new XmlDocument();
                                        string path = GlobalPend.ConfigPath + "ISSUE_Custom.xml";

                                        doc.Load(path);
                                        XmlNode node = doc.GetElementsByTagName("Positions")[0];
                                        // Builds a Position element with a name attribute and
                                        // three children: PositionName, PositionRate holding the
                                        // numerator text, and PositionRatew holding the
                                        // denominator text, each stored exactly as typed.
                                        XmlElement eleP = doc.CreateElement("Position");
                                        eleP.SetAttribute("name", this.txtPositionsName.Text);

                                        XmlElement ele1 = doc.CreateElement("PositionName");
                                        XmlElement ele2 = doc.CreateElement("PositionRate");
                                        XmlElement ele3 = doc.CreateElement("PositionRatew");

                                        ele1.InnerText = this.txtPositionsName.Text;
                                        ele2.InnerText = this.txtNum.Text;
                                        ele3.InnerText = this.txtBig.Text;

                                        eleP.AppendChild(ele1);
                                        eleP.AppendChild(ele2);
                                        eleP.AppendChild(ele3);
                                        node.AppendChild(eleP);

                                        doc.Save(path);

                                        // Set only after Save returns, so an exception from
                                        // loading or saving leaves it false.
                                        isOk = true;

                                        this.Close();

                                    }
                                }
                }
            }
        }

        private void CustomAdd_Load(object sender, EventArgs e)
        {
            // The window icon comes from the shared resource manager in GlobalPend rather than
            // from this form's resources.
            this.Icon = (Icon)GlobalPend.M_ResourceManager.GetObject("Logo.ico");
           
        }

        private void txtNum_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Drops every key except numeric characters and backspace (code 8). char.IsNumber also
            // admits non-ASCII numeric characters, not just 0–9.
            if (!char.IsNumber(e.KeyChar) && e.KeyChar != 8)
            {
                e.Handled = true;
            }
        }

        private void txtBig_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same filter as the numerator box, applied to the denominator.
            if (!char.IsNumber(e.KeyChar) && e.KeyChar != 8)
            {
                e.Handled = true;
            }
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
        #region Windows 窗体设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomAdd));
            this.labPositionsName = new System.Windows.Forms.Label();
            this.labPositionsRate = new System.Windows.Forms.Label();
            this.txtPositionsName = new System.Windows.Forms.TextBox();
            this.txtNum = new System.Windows.Forms.TextBox();
            this.txtBig = new System.Windows.Forms.TextBox();
            this.BtnSure = new TradeClientApp.Zenvovel.ISSUE.MyControl.ButtonTemp();
            this.BtnCancel = new TradeClientApp.Zenvovel.ISSUE.MyControl.ButtonTemp();

            this.SuspendLayout();

            this.labPositionsName.AutoSize = true;

            this.labPositionsName.Location = new System.Drawing.Point(24, 29);

            this.labPositionsName.Name = "labPositionsName";
            this.labPositionsName.Size = new System.Drawing.Size(53, 12);

            this.labPositionsName.TabIndex = 0;
            this.labPositionsName.Text = "仓位名称";

            this.labPositionsRate.AutoSize = true;

            this.labPositionsRate.Location = new System.Drawing.Point(24, 62);

            this.labPositionsRate.Name = "labPositionsRate";
            this.labPositionsRate.Size = new System.Drawing.Size(53, 12);

            this.labPositionsRate.TabIndex = 1;
            this.labPositionsRate.Text = "仓位比例";

            this.txtPositionsName.Location = new System.Drawing.Point(95, 27);

            this.txtPositionsName.Name = "txtPositionsName";
            this.txtPositionsName.Size = new System.Drawing.Size(140, 21);

            this.txtPositionsName.TabIndex = 2;

            this.txtNum.Location = new System.Drawing.Point(95, 62);

            this.txtNum.Name = "txtNum";
            this.txtNum.Size = new System.Drawing.Size(53, 21);

            this.txtNum.TabIndex = 3;

            this.txtNum.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNum_KeyPress);

            this.txtBig.Location = new System.Drawing.Point(161, 61);

            this.txtBig.Name = "txtBig";
            this.txtBig.Size = new System.Drawing.Size(73, 21);

            this.txtBig.TabIndex = 4;

            this.txtBig.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBig_KeyPress);

            this.BtnSure.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BtnSure.BackgroundImage")));
            this.BtnSure.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.BtnSure.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.BtnSure.FlatAppearance.BorderSize = 0;
            this.BtnSure.FlatStyle = FlatStyle.Flat;
            this.BtnSure.Location = new System.Drawing.Point(46, 108);

            this.BtnSure.Name = "BtnSure";
            this.BtnSure.Size = new System.Drawing.Size(69, 28);

            this.BtnSure.TabIndex = 7;
            this.BtnSure.Text = "确定";
            this.BtnSure.UseVisualStyleBackColor = true;
            this.BtnSure.Click += new System.EventHandler(this.BtnSure_Click);

            this.BtnCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BtnCancel.BackgroundImage")));
            this.BtnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.BtnCancel.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.BtnCancel.FlatAppearance.BorderSize = 0;
            this.BtnCancel.FlatStyle = FlatStyle.Flat;
            this.BtnCancel.Location = new System.Drawing.Point(145, 108);

            this.BtnCancel.Name = "BtnCancel";
            this.BtnCancel.Size = new System.Drawing.Size(69, 28);

            this.BtnCancel.TabIndex = 8;
          
            this.BtnCancel.Text = "取消";
            this.BtnCancel.UseVisualStyleBackColor = true;
            this.BtnCancel.Click += new System.EventHandler(this.BtnCancel_Click);

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(236, 243, 246);

            this.ClientSize = new System.Drawing.Size(284, 150);
            this.Controls.Add(this.BtnCancel);
            this.Controls.Add(this.BtnSure);
            this.Controls.Add(this.txtBig);
            this.Controls.Add(this.txtNum);
            this.Controls.Add(this.txtPositionsName);
            this.Controls.Add(this.labPositionsRate);
            this.Controls.Add(this.labPositionsName);

            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CustomAdd";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "增加仓位";

            this.Load += new System.EventHandler(this.CustomAdd_Load);

            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
