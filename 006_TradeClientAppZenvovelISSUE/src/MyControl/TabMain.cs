/*
 * Hosts four tab pages (holding summary, trade summary, orders, funds), each filled with its own
 * child control, plus a toolbar of cancel and refresh buttons. Letter keys passed to
 * ChangTabSelect and the toolbar buttons either switch tabs or call the cancel methods of the
 * order page. A tab change tells the shared OperationManager which query is now current, then asks
 * it to refresh. That request is gated by the flags and counters in Global, which this code reads
 * and resets to zero.
 */
#region 命名空间
using System;
using System.Drawing;
using System.Windows.Forms;

using TradeClientApp.Zenvovel.ISSUE.Library;
using TradeClientApp.Zenvovel.ISSUE.Deal.Trade;
using TradeClientApp.Zenvovel.ISSUE.Operator.Manager;

using OwnDrawControl.Zenvovel.Control.MyTabControl;
using ToolsLibrary.util;
#endregion

namespace TradeClientApp.Zenvovel.ISSUE.MyControl
{
    public partial class TabMain : UserControl
    {
        #region 字段
        /// <summary>
        /// One manager instance, fetched once and used by both the tab-change handler and the
        /// refresh button.
        /// </summary>
        private OperationManager operationManager=OperationManager.GetInstance();
        #endregion

        #region 构造函数
        public TabMain()
        {
            // Must run first, because tabControlEx1 and its pages are created there; indexing
            // TabPages before it would throw NullReferenceException.
            this.InitializeComponent();

            mainPageA = new HoldingSum();
            mainPageE = new TraderSum();
            mainPageR = new Order();
            mainPageW = new FundInfo();

            // TabPages indexes follow the order the designer added the pages (0 A, 1 E, 2 R, 3 W),
            // not their TabIndex values; these same indexes are used by ChangTabSelect and the
            // SelectedIndexChanged switch.
            this.tabControlEx1.TabPages[3].Controls.Add(this.mainPageW);
            this.tabControlEx1.TabPages[1].Controls.Add(this.mainPageE);
            this.tabControlEx1.TabPages[2].Controls.Add(this.mainPageR);
            this.tabControlEx1.TabPages[0].Controls.Add(this.mainPageA);

            this.mainPageW.Dock = DockStyle.Fill;
            this.mainPageE.Dock = DockStyle.Fill;
            this.mainPageA.Dock = DockStyle.Fill;
            this.mainPageR.Dock = DockStyle.Fill;
        }
        #endregion

        #region 公共方法
        /// <summary>
        /// 标签页展开
        /// </summary>
        /// <param name="keyData"></param>
        public void ChangTabSelect(Keys keyData)
        {
            // keyData is matched exactly, so a key combined with a modifier such as Shift+A
            // matches no case and is ignored.
            switch (keyData)
            {
                //操作快捷方式的临时代码
                case Keys.A:
                    this.tabControlEx1.SelectedIndex = 0;
                    break;
                case Keys.E:
                    this.tabControlEx1.SelectedIndex = 1;
                    break;
                case Keys.R:
                    this.tabControlEx1.SelectedIndex = 2;
                    break;
                case Keys.W:
                    this.tabControlEx1.SelectedIndex = 3;
                    break;
                //撤单
                case Keys.Z:
                // The Z key and the slash/question key share one action, matching the "全撤(Z /)"
                // button text.
                case Keys.OemQuestion:                
                    this.mainPageR.CancelALL();
                    break;
                case Keys.X:
                    this.mainPageR.CancelBuy();
                    break;
                case Keys.C:
                    this.mainPageR.CancelSell();
                    break;
                case Keys.V:
                    this.mainPageR.CancelLastBil();
                    break;
            }
        }
        #endregion

        #region 事件处理
        private void TabMain_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 当前选中的标签页改变时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void tabControlEx1_SelectedIndexChanged(object sender, EventArgs e)
        {
            //更改 请求查询更新信息
            switch (tabControlEx1.SelectedIndex)
            {
                case 0://持仓汇总
                    operationManager.CurrentSelectIndex = RefreshQueryInfo.HoldingSum;
                    // The limit comes from HTConfig["MaxIdleOnMoudel"] through Tools.StrToInt,
                    // with 5 as the second argument. Example: with a limit of 5, a clear flag and
                    // tabWaitTime of 3, nothing is reset, so no refresh is sent. Once tabWaitTime
                    // reaches 5 it is reset to 0 and the refresh goes out.
                    if (Global.IsHoldingSumRefresh || (Global.tabWaitTime >= Tools.StrToInt((string)Global.HTConfig["MaxIdleOnMoudel"], 5)))
                    {
                        Global.IsHoldingSumRefresh = false;
                        Global.tabWaitTime = 0;
                    }
                    break;
                case 1://成交汇总
                    operationManager.CurrentSelectIndex = RefreshQueryInfo.TradeSum;
                    if (Global.IsTraderSumRefresh || (Global.tabWaitTime >= Tools.StrToInt((string)Global.HTConfig["MaxIdleOnMoudel"], 5)))
                    {
                        Global.IsTraderSumRefresh = false;
                        Global.tabWaitTime = 0;
                    }
                    break;
                case 2://委托
                    operationManager.CurrentSelectIndex = RefreshQueryInfo.AllOrder;
                    if (Global.IsOrderRefresh || (Global.tabWaitTime >= Tools.StrToInt((string)Global.HTConfig["MaxIdleOnMoudel"], 5)))
                    {
                        Global.IsOrderRefresh = false;                        
                        Global.tabWaitTime = 0;
                    }
                    break;
                case 3://资金
                    operationManager.CurrentSelectIndex = RefreshQueryInfo.FundInfo;
                    if (Global.IsFundInfoRefresh || (Global.tabWaitTime >= Tools.StrToInt((string)Global.HTConfig["MaxIdleOnMoudel"], 5)))
                    {
                        Global.IsFundInfoRefresh = false;
                        Global.tabWaitTime = 0;
                    }
                    break;
            }

            // Zero here means either a reset just happened or the counter was already 0. An index
            // outside 0–3, such as -1, skips the switch but can still trigger a refresh.
            if (Global.tabWaitTime == 0)
            {
                // Sent after CurrentSelectIndex is set above, so the manager refreshes the newly
                // selected tab's data.
                operationManager.TabMainSelectIndexChanged();
            }
        }
        /// <summary>
        /// 全撤按钮单击事件
        /// </summary>
        private void BtnRevokeAll_Click(object sender, EventArgs e)
        {
            // Reapplies the designer's border colour before the cancel runs.
            this.BtnRevokeAll.FlatAppearance.BorderColor = Color.FromArgb(240, 240, 240);
            this.mainPageR.CancelALL();
        }
        /// <summary>
        /// 撤买按钮单击事件
        /// </summary>
        private void BtnRevokeBuy_Click(object sender, EventArgs e)
        {
            this.BtnRevokeBuy.FlatAppearance.BorderColor = Color.FromArgb(240, 240, 240);
            this.mainPageR.CancelBuy();
        }
        /// <summary>
        /// 撤卖按钮单击事件
        /// </summary>
        private void BtnRevokeSell_Click(object sender, EventArgs e)
        {
            this.BtnRevokeSell.FlatAppearance.BorderColor = Color.FromArgb(240, 240, 240);
            this.mainPageR.CancelSell();
        }
        /// <summary>
        /// 撤最后一笔按钮单击事件
        /// </summary>
        private void BtnRevokeLast_Click(object sender, EventArgs e)
        {
            this.BtnRevokeLast.FlatAppearance.BorderColor = Color.FromArgb(240, 240, 240);
            this.mainPageR.CancelLastBil();
        }
        /// <summary>
        /// 刷新按钮单击事件
        /// </summary>
        private void BtnRefresh_Click(object sender, EventArgs e)
        {
            this.BtnRefresh.FlatAppearance.BorderColor = Color.FromArgb(240, 240, 240);
            // Clicks arriving before buttonWaitTime reaches the MaxIdleRefreshButton limit do
            // nothing. Example: with a limit of 5 and a counter of 2, the click is ignored; at 5
            // or more, a refresh is sent and the counter restarts at 0.
            if (Global.buttonWaitTime >= Tools.StrToInt((string)Global.HTConfig["MaxIdleRefreshButton"], 5))
            {
                operationManager.TabMainSelectIndexChanged();
                Global.buttonWaitTime = 0;
            }
        }
        /// <summary>
        /// 刷新按钮按下时的图片改变
        /// </summary>
        private void BtnRefresh_MouseDown(object sender, MouseEventArgs e)
        {
            // RotateFlip changes the image in place, and MouseUp applies the same flip to undo it.
            // The 1-pixel offset gives a pressed look, which MouseUp reverses.
            this.BtnRefresh.BackgroundImage.RotateFlip(RotateFlipType.Rotate180FlipX);
            this.BtnRefresh.Location = new Point(this.BtnRefresh.Location.X + 1, this.BtnRefresh.Location.Y + 1);
        }
        /// <summary>
        /// 刷新按钮弹起时的图片改变
        /// </summary>
        private void BtnRefresh_MouseUp(object sender, MouseEventArgs e)
        {
            this.BtnRefresh.BackgroundImage.RotateFlip(RotateFlipType.Rotate180FlipX);
            // If MouseUp is not received after a MouseDown, the image stays flipped and the button
            // stays offset.
            this.BtnRefresh.Location = new Point(this.BtnRefresh.Location.X - 1, this.BtnRefresh.Location.Y - 1);
        }
        #endregion
    }
}
