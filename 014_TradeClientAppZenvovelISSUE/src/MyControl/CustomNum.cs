/*
 * Shows the custom quantity presets read from ISSUE_Custom.xml and keeps GlobalPend.list in step
 * with the file. LoadList runs in the constructor and after each change; it rebuilds the shared
 * list from every Position element and refills the list box. Adding opens CustomAdd as a modal
 * dialog. Deleting removes the chosen Position and saves the file.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using TradeClientApp.Zenvovel.ISSUE.Library;

namespace TradeClientApp.Zenvovel.ISSUE.MyControl
{
    /// <summary>
    /// Manages the custom quantity presets (Position elements of ISSUE_Custom.xml): lists them,
    /// adds one through CustomAdd, deletes the chosen one. GlobalPend.list follows the file.
    /// </summary>
    public class CustomNum : Form
    {
        private ListBox lbPositions = new ListBox();

        public CustomNum()
        {
            Text = "自定义仓位";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(260, 220);
            lbPositions.SetBounds(12, 12, 236, 160);
            Button btnAdd = new Button();
            btnAdd.Text = "添加";
            btnAdd.SetBounds(12, 184, 70, 25);
            btnAdd.Click += new EventHandler(btnAdd_Click);
            Button btnDelete = new Button();
            btnDelete.Text = "删除";
            btnDelete.SetBounds(95, 184, 70, 25);
            btnDelete.Click += new EventHandler(btnDelete_Click);
            Button btnClose = new Button();
            btnClose.Text = "关闭";
            btnClose.SetBounds(178, 184, 70, 25);
            // Because this button has a DialogResult, it closes the form when the form is shown
            // through ShowDialog.
            btnClose.DialogResult = DialogResult.OK;
            Controls.AddRange(new Control[] { lbPositions, btnAdd, btnDelete, btnClose });
            LoadList();
        }

        private string FilePath
        {
            // Plain concatenation, so GlobalPend.ConfigPath must end with a directory separator.
            get { return GlobalPend.ConfigPath + "ISSUE_Custom.xml"; }
        }

        private void LoadList()
        {
            XmlDocument doc = new XmlDocument();
            // XmlDocument.Load throws when the file is missing; because the constructor calls
            // LoadList, the form is then never built.
            doc.Load(FilePath);
            GlobalPend.list.Clear();
            foreach (XmlNode node in doc.GetElementsByTagName("Position"))
            {
                // Each Position needs PositionName, PositionRate and PositionRatew children; name
                // A, rate 1 and ratew 2 give the entry "A 1/2".
                GlobalPend.list.Add(node.SelectSingleNode("PositionName").InnerText + " " + node.SelectSingleNode("PositionRate").InnerText + "/" + node.SelectSingleNode("PositionRatew").InnerText);
            }
            lbPositions.Items.Clear();
            lbPositions.Items.AddRange(GlobalPend.list.ToArray());
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            CustomAdd customAdd = new CustomAdd();
            customAdd.ShowDialog();
            LoadList();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (lbPositions.SelectedItem == null)
            {
                return;
            }
            // The name is the text before the first space of the entry, matching the way LoadList
            // joined it.
            string name = lbPositions.SelectedItem.ToString().Split(' ')[0];
            XmlDocument doc = new XmlDocument();
            doc.Load(FilePath);
            foreach (XmlNode node in doc.GetElementsByTagName("Position"))
            {
                if (node.SelectSingleNode("PositionName").InnerText == name)
                {
                    node.ParentNode.RemoveChild(node);
                    // Only the first Position with that name is removed, and leaving the loop at
                    // once stops iterating the live node list that was just changed.
                    break;
                }
            }
            doc.Save(FilePath);
            LoadList();
        }
    }
}
