/*
 * Edits one alert row of the user's alert XML file through a dialog built in code. The constructor
 * lays out nine labelled rows and fills the kind, interval and repeat lists; the kinds depend on
 * whether the identity is CommonMember. It also refills item and condition whenever the kind
 * changes. Load passes the file to CreateFile and then either fills the fields from the row whose
 * ID matches TYJSZHH or sets defaults. OK checks the threshold and the period, then updates that
 * row or appends a new one with the next ID.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using TradeClientApp.Zenvovel.OTC.Library;
using TradeInterface.Zenvovel.OTC.DataVO;

namespace TradeClientApp.Zenvovel.OTC
{
    /// <summary>
    /// The alert settings dialog: a new alert, or, with TYJSZFLAG set, the alert whose ID is
    /// TYJSZHH. An alert is a row of yj{UserID}.xml (the file the F9 view reads): ID, kind YJLX
    /// (0 a quote, else an account figure), item YJX (commodity ID, or the figure's index YJLX-1),
    /// condition YJTJ (quote: bid/ask &gt; = &lt; as 0-5; figure: &gt; = &lt; as 0-2), threshold YJFZ,
    /// YJFS ("0" at position 0 pops up, at 1 sounds), period YJYXSD "HH:mm:ss--HH:mm:ss", SFYX
    /// Y/N, repeat interval index XDSJD, repeat count CFCS, sound file SYDZ, last fired ZJCFSJ.
    /// </summary>
    public partial class TMainYJSZ : Form
    {
        private TMainForm mainForm;
        /// <summary>
        /// Set by the caller before the dialog loads; both Load and OK read TYJSZHH and TYJSZFLAG.
        /// </summary>
        public short TYJSZHH;
        public bool TYJSZFLAG;
        private ComboBox cbType = new ComboBox(), cbItem = new ComboBox(), cbCondition = new ComboBox(), cbInterval = new ComboBox(), cbRepeat = new ComboBox();
        private TextBox tbValue = new TextBox(), tbPeriod = new TextBox();
        private CheckBox cbPopup = new CheckBox(), cbSound = new CheckBox(), cbEnabled = new CheckBox();
        private Label lbMessage = new Label();
        private Button btnOK = new Button(), btnCancel = new Button();

        public TMainYJSZ(TMainForm mainForm)
        {
            this.mainForm = mainForm;
            Text = "预警设置";
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ClientSize = new Size(300, 370);
            OrderLayout.Row(this, 0, "预警类型", cbType);
            OrderLayout.Row(this, 1, "预警项", cbItem);
            OrderLayout.Row(this, 2, "条件", cbCondition);
            OrderLayout.Row(this, 3, "阀值", tbValue);
            OrderLayout.Row(this, 4, "方式", OrderLayout.Pair(cbPopup, "弹出窗口", cbSound, "发出声音"));
            OrderLayout.Row(this, 5, "有效时段", tbPeriod);
            OrderLayout.Row(this, 6, "启用", cbEnabled);
            OrderLayout.Row(this, 7, "间隔", cbInterval);
            OrderLayout.Row(this, 8, "次数", cbRepeat);
            OrderLayout.Buttons(this, lbMessage, btnOK, btnCancel);
            foreach (ComboBox box in new ComboBox[] { cbType, cbItem, cbCondition, cbInterval, cbRepeat })
            {
                box.DropDownStyle = ComboBoxStyle.DropDownList;
            }
            // The kind's index is saved as YJLX, and a kind k above 0 gives the item key k-1, so
            // the order of these texts fixes the stored values.
            cbType.Items.AddRange(mainForm.dataProcess.sIdentity == Identity.CommonMember
                ? new object[] { "行情预警", "风险预警", "可用预付款预警", "会员持有净浮动盈亏" }
                : new object[] { "行情预警", "风险预警", "当前权益预警", "保证金预警", "总浮动盈亏预警" });
            // XDSJD stores the interval's index and CFCS the repeat text, so reordering either
            // list changes how saved alerts are read back.
            cbInterval.Items.AddRange(new object[] { "10sec", "30sec", "60sec", "3min", "5min", "15min", "30min", "1hour" });
            cbRepeat.Items.AddRange(new object[] { "1", "3", "5", "10", "50", "1000" });
            // Setting cbType.SelectedIndex in Load fires this handler, so item and condition are
            // refilled before Load picks their values.
            cbType.SelectedIndexChanged += delegate { FillItems(); };
            Load += TMainYJSZ_Load;
            btnOK.Click += btnOK_Click;
            btnCancel.Click += delegate { Close(); };
        }

        private string FileName
        {
            // Built on each read from the config path and the current UserID.
            get { return Global.ConfigPath + "yj" + Global.UserID + ".xml"; }
        }

        /// <summary>A quote alert offers the commodities and the bid/ask conditions; an account alert its one figure and &gt; = &lt;.</summary>
        private void FillItems()
        {
            cbItem.Items.Clear();
            cbCondition.Items.Clear();
            if (cbType.SelectedIndex == 0)
            {
                foreach (KeyValuePair<string, CommodityInfo> kp in mainForm.dataProcess.IsAgency ? Global.AgencyCommodityData : Global.CommodityData)
                {
                    cbItem.Items.Add(new CBListItem(kp.Key, kp.Value.CommodityName));
                }
                cbCondition.Items.AddRange(new object[] { "买价>", "买价=", "买价<", "卖价>", "卖价=", "卖价<" });
            }
            else
            {
                // The single item's key is the kind's index minus one; for example, kind 2 gives
                // key "1".
                cbItem.Items.Add(new CBListItem((cbType.SelectedIndex - 1).ToString(), cbType.Text));
                cbCondition.Items.AddRange(new object[] { ">", "=", "<" });
            }
            // An empty commodity list leaves no item selected.
            cbItem.SelectedIndex = cbItem.Items.Count > 0 ? 0 : -1;
            cbCondition.SelectedIndex = 0;
        }

        private void TMainYJSZ_Load(object sender, EventArgs e)
        {
            CreateXmlFile file = new CreateXmlFile();
            file.CreateFile(FileName);
            DataRow row = null;
            // Keeps the last row whose ID equals TYJSZHH, and only when TYJSZFLAG is set. A new
            // alert, or an ID with no row, leaves row null and takes the defaults.
            foreach (DataRow r in new XmlDataSet(FileName).GetDataSetByXml().Tables[0].Rows)
            {
                row = TYJSZFLAG && r.Table.Columns.Contains("ID") && r["ID"].ToString() == TYJSZHH.ToString() ? r : row;
            }
            if (row == null)
            {
                // Defaults: the first kind, pop-up on, enabled, the whole day, and the first
                // interval and repeat count.
                cbType.SelectedIndex = 0;
                cbPopup.Checked = cbEnabled.Checked = true;
                tbPeriod.Text = "00:00:00--23:59:59";
                cbInterval.SelectedIndex = cbRepeat.SelectedIndex = 0;
                return;
            }
            cbType.SelectedIndex = Convert.ToInt32(row["YJLX"]);
            // The saved YJX is matched by key; with no match, the item that FillItems chose stays
            // selected.
            foreach (CBListItem item in cbItem.Items)
            {
                cbItem.SelectedItem = item.Key == row["YJX"].ToString() ? item : cbItem.SelectedItem;
            }
            cbCondition.SelectedIndex = Convert.ToInt32(row["YJTJ"]);
            tbValue.Text = row["YJFZ"].ToString();
            // YJFS holds two characters, and "0" turns an action on: the first is the pop-up, the
            // second the sound. For example, "01" pops up without a sound.
            cbPopup.Checked = row["YJFS"].ToString().Substring(0, 1) == "0";
            cbSound.Checked = row["YJFS"].ToString().Substring(1, 1) == "0";
            tbPeriod.Text = row["YJYXSD"].ToString();
            cbEnabled.Checked = row["SFYX"].ToString() == "Y";
            cbInterval.SelectedIndex = Convert.ToInt32(row["XDSJD"]);
            cbRepeat.SelectedItem = row["CFCS"].ToString();
        }

        /// <summary>
        /// Checks the input and saves one alert row. On bad input it shows a message and keeps the
        /// dialog open.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            decimal threshold;
            DateTime from, to;
            string period = tbPeriod.Text.Trim();
            if (!decimal.TryParse(tbValue.Text.Trim(), out threshold))
            {
                lbMessage.Text = "请输入正确的阀值！";
                return;
            }
            // The period must be 18 characters: two 8-character times around the two-character
            // separator at positions 8-9, for example "09:00:00--15:30:00". The parsed times are
            // only checked and not stored.
            if (period.Length != 18 || !DateTime.TryParse(period.Substring(0, 8), out from) || !DateTime.TryParse(period.Substring(10, 8), out to))
            {
                lbMessage.Text = "有效时段格式为 HH:mm:ss--HH:mm:ss！";
                return;
            }
            string[] columns = { "ID", "YJLX", "YJX", "YJTJ", "YJFZ", "YJFS", "YJYXSD", "SFYX", "XDSJD", "CFCS", "SYDZ", "ZJCFSJ" };
            // values[k] is written to columns[k]. SYDZ and ZJCFSJ are saved empty, and the
            // threshold is saved as typed rather than as the parsed decimal.
            string[] values = { TYJSZHH.ToString(), cbType.SelectedIndex.ToString(), ((CBListItem)cbItem.SelectedItem).Key, cbCondition.SelectedIndex.ToString(), tbValue.Text.Trim(),
                (cbPopup.Checked ? "0" : "1") + (cbSound.Checked ? "0" : "1"), period, cbEnabled.Checked ? "Y" : "N", cbInterval.SelectedIndex.ToString(), cbRepeat.Text, string.Empty, string.Empty };
            XmlDataSet data = new XmlDataSet(FileName);
            if (TYJSZFLAG)
            {
                data.UpdateXmlRow(columns, values, "ID", TYJSZHH.ToString());
            }
            else
            {
                // A new alert gets one more than the largest ID in the file; IDs 1, 4 and 2 give
                // 5, and an empty file gives 1.
                int id = 0;
                foreach (DataRow r in data.GetDataSetByXml().Tables[0].Rows)
                {
                    id = Math.Max(id, Convert.ToInt32(r["ID"]));
                }
                values[0] = (id + 1).ToString();
                CreateXmlFile file = new CreateXmlFile();
                file.CreateFile(FileName);
                file.WriteXmlData(columns, values);
            }
            Close();
        }
    }
}
