/*
 * Handles part of the trading form's UI: it stretches order-entry controls when the splitter
 * moves, filters keystrokes in the price and quantity fields, and copies clicked quote labels into
 * the price box. It also manages the stored pre-order grid. That grid is loaded from XML through
 * XmlPreDelegate and filtered by market, trader and commodity, and a summary row is appended. Rows
 * can be deleted or submitted as a batch. A batch is sent on a thread-pool thread and its results
 * are marshalled back with Invoke. Shared state includes dsPreDelegate, queryMarketID, idColumns
 * (batch ids in request order) and m_order (the next sort direction).
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using ToolsLibrary.util;
using MELNOTOR.Log;
using TradeClientApp.Zenvovel.ISSUE.Library;
using TradeInterface.Zenvovel.ISSUE.DataVO;
using System.Data;

namespace TradeClientApp.Zenvovel.ISSUE
{
	public partial class MainForm : Form
	{
		private void m_splitContainer_SplitterMoved(object sender, SplitterEventArgs e)
		{
			// num is the spare width of Panel2 beyond its scroll minimum. It is split into
			// offsets: num2 for the order group and the commodity box position, num3 (capped at
			// 30) for the input fields, num4 for the commodity box width and num5 (capped at 70)
			// for the minute-line button. For example, num=80 gives num2=50, num3=30, num4=30,
			// num5=30, and num=150 gives 50, 30, 100, 70.
			int num = m_splitContainer.Panel2.Width - m_splitContainer.Panel2.AutoScrollMinSize.Width;
			int num2 = 0;
			int num3 = 0;
			int num4 = 0;
			int num5 = 0;
			// With no spare width the method returns early, so the controls keep the offsets from
			// the previous move.
			if (num == 0)
			{
				return;
			}
			// A negative spare width zeroes every offset, which puts each control back to its
			// stored base size.
			if (num < 0)
			{
				num2 = 0;
				num3 = 0;
				num5 = 0;
				num4 = 0;
			}
			else if (num > 0 && num <= 30)
			{
				num2 = num;
				num3 = num;
				num5 = 0;
				num4 = 0;
			}
			else if (num > 30 && num <= 50)
			{
				num2 = num;
				num3 = 30;
				num5 = 0;
				num4 = 0;
			}
			else if (num > 50 && num <= 120)
			{
				num2 = 50;
				num3 = 30;
				num5 = num - 50;
				num4 = num - 50;
			}
			else
			{
				num2 = 50;
				num3 = 30;
				num5 = 70;
				num4 = num - 50;
			}
			// A zero base width means the base layout has not been recorded yet. Adding offsets to
			// zero bases would shrink the controls, so nothing is applied.
			if (controlLayout.groupBoxOrder_Width == 0)
			{
				return;
			}
			// Each value is the stored base plus an offset, not the current size plus an offset,
			// so repeated moves never accumulate.
			groupBoxOrder.Width = controlLayout.groupBoxOrder_Width + num2;
			comboMarKet.Width = controlLayout.comboMarKet_Width + num3;
			comboTranc.Width = controlLayout.comboTranc_Width + num3;
			comboCommodity.Width = controlLayout.comboCommodity_Width + num3;
			groupBoxB_S.Width = controlLayout.groupBoxB_S_Width + num3;
			radioS.Left = controlLayout.radioS_Left + num3;
			groupBoxO_L.Width = controlLayout.groupBoxO_L_Width + num3;
			radioL.Left = controlLayout.radioL_Left + num3;
			numericPrice.Width = controlLayout.numericPrice_Width + num3;
			numericQty.Width = controlLayout.numericQty_Width + num3;
			numericLPrice.Width = controlLayout.numericLPrice_Width + num3;
			buttonAddPre.Left = controlLayout.buttonAddPre_Left + num3;
			gbCloseMode.Width = controlLayout.groupBoxCloseMode_Width + num3;
			rbCloseH.Left = controlLayout.radioCloseH_Left + num3;
			groupBoxGNCommodit.Width = controlLayout.groupBoxGNCommodit_Width + num4;
			groupBoxGNCommodit.Left = controlLayout.groupBoxGNCommodit_Left + num2;
			butMinLine.Left = controlLayout.butMinLine_Left + num5;
		}

		private void MainForm_Shown(object sender, EventArgs e)
		{
		}

		private void radioO_CheckedChanged(object sender, EventArgs e)
		{
			// Only hides the limit-price and close-mode controls. Nothing here shows them again
			// when the radio is unchecked.
			if (radioO.Checked)
			{
				labelLPrice.Visible = false;
				numericLPrice.Visible = false;
				gbCloseMode.Visible = false;
			}
		}

		private void labPrice_DoubleClick(object sender, EventArgs e)
		{
			// The toggle works only when double-click switching is enabled in the settings.
			if (!IniData.GetInstance().SetDoubleClick)
			{
				return;
			}
			// The label text is picked from the flag's value before it is flipped, and the new
			// value is then written to the "Set" section of ISSUE_Trade.ini so it persists.
			if (IniData.GetInstance().AutoAddBSPQ)
			{
				labPrice.Text = Global.M_ResourceManager.GetString("TradeStr_LabPrice2");
			}
			else
			{
				labPrice.Text = Global.M_ResourceManager.GetString("TradeStr_LabPrice1");
			}
			IniData.GetInstance().AutoAddBSPQ = !IniData.GetInstance().AutoAddBSPQ;
			IniFile iniFile = new IniFile(Global.ConfigPath + "ISSUE_Trade.ini");
            iniFile.IniWriteValue("Set", "AutoAddBSPQ", IniData.GetInstance().AutoAddBSPQ.ToString());
		}

		private void butConditionOrder_Click(object sender, EventArgs e)
		{
			// One condition-order window is kept in Global.HTConfig under "conditionOrder". A
			// later click restores and activates it instead of opening a second one.
			if (Global.HTConfig.ContainsKey("conditionOrder") && Global.HTConfig["conditionOrder"] != null)
			{
				conditionOrder = (ConditionOrder)Global.HTConfig["conditionOrder"];
				conditionOrder.WindowState = FormWindowState.Normal;
				conditionOrder.Activate();
				return;
			}
			string text = "/conditionOrder/conditionOrder.do?method=conditionOrderQuery&SendStatus=0";
            // The query path takes the place of the "/httpXmlServlet" segment of the communication
            // URL; the Replace is literal, so the URL stays unchanged if that segment is missing.
            text = Global.TradeLibrary.CommunicationUrl.Replace("/httpXmlServlet", text);
            conditionOrder = new ConditionOrder(text);
			conditionOrder.Show();
			Global.HTConfig.Add("conditionOrder", conditionOrder);
		}

		private void numericLPrice_MouseDown(object sender, MouseEventArgs e)
		{
			// Selects as many characters as the current Value has when printed, so that typing
			// replaces the shown number.
			numericLPrice.Select(0, numericLPrice.Value.ToString().Length);
		}

		private void radioS_CheckedChanged(object sender, EventArgs e)
		{
			// Re-evaluates which radios are enabled for the commodity currently typed in the
			// combo.
			setRadioEnable(GetCommodityID(comboCommodity.Text.ToString()));
		}

		private void numericPrice_Click(object sender, EventArgs e)
		{
			numericPrice.Select(0, numericPrice.Text.Length);
		}

		private void numericQty_Click(object sender, EventArgs e)
		{
			numericQty.Select(0, numericQty.Text.Length);
		}

		private void comboCommodity_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Accepts ASCII digits, full-width digits (U+FF10 to U+FF19) and backspace, and blocks
			// everything else. A full-width digit passes the filter and is then rewritten to
			// ASCII, so typing '５' enters '5'.
			e.Handled = ((e.KeyChar < '0' || e.KeyChar > '9') && (e.KeyChar < '\uff10' || e.KeyChar > '\uff19') && e.KeyChar != '\b');
			if (e.KeyChar >= '\uff10' && e.KeyChar <= '\uff19')
			{
				e.KeyChar = ChangeKeyChar(e.KeyChar);
			}
		}

		private void numericPrice_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Same as the commodity filter but also allows '.', because prices may have decimals.
			// It does not stop a second '.' from being typed.
			e.Handled = ((e.KeyChar < '0' || e.KeyChar > '9') && (e.KeyChar < '\uff10' || e.KeyChar > '\uff19') && e.KeyChar != '\b' && e.KeyChar != '.');
			if (e.KeyChar >= '\uff10' && e.KeyChar <= '\uff19')
			{
				e.KeyChar = ChangeKeyChar(e.KeyChar);
			}
		}

		private void numericQty_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Quantities accept whole digits only, so '.' is blocked here.
			e.Handled = ((e.KeyChar < '0' || e.KeyChar > '9') && (e.KeyChar < '\uff10' || e.KeyChar > '\uff19') && e.KeyChar != '\b');
			if (e.KeyChar >= '\uff10' && e.KeyChar <= '\uff19')
			{
				e.KeyChar = ChangeKeyChar(e.KeyChar);
			}
		}

		/// <summary>
		/// Maps a full-width digit to its ASCII digit. Any other character yields '9', and the key
		/// handlers only call it for characters in the full-width digit range.
		/// </summary>
		public char ChangeKeyChar(char c)
		{
			char result = c;
			switch (result)
			{
				case '０':
					return '0';
				case '１':
					return '1';
				case '２':
					return '2';
				case '３':
					return '3';
				case '４':
					return '4';
				case '５':
					return '5';
				case '６':
					return '6';
				case '７':
					return '7';
				case '８':
					return '8';
				case '９':
					return '9';
				default:
					return '9';
			}
		}

		private void lbSplitterHide_Click(object sender, EventArgs e)
		{
			// Forwards the click to f with the same arguments, but only when f has been assigned.
			if (f != null)
			{
				f(sender, e);
			}
		}

		private void labelSP1_Click(object sender, EventArgs e)
		{
			// Copies the clicked quote price into numericPrice. If ToDecimal throws, or the value
			// lies outside the control's Minimum..Maximum, the exception is logged and the price
			// stays unchanged. The other quote and limit labels below follow the same pattern.
			try
			{
				numericPrice.Value = ToDecimal(labelSP1.Text);
			}
			catch (Exception ex)
			{
				Logger.wirte(MsgType.Error, "卖一价传入出错：" + ex.Message + ex.StackTrace);
			}
		}

		private void labelSP2_Click(object sender, EventArgs e)
		{
			try
			{
				numericPrice.Value = ToDecimal(labelSP2.Text);
			}
			catch (Exception ex)
			{
				Logger.wirte(MsgType.Error, "卖二价传入出错：" + ex.Message + ex.StackTrace);
			}
		}

		private void labelSP3_Click(object sender, EventArgs e)
		{
			try
			{
				numericPrice.Value = ToDecimal(labelSP3.Text);
			}
			catch (Exception ex)
			{
				Logger.wirte(MsgType.Error, "卖三价传入出错:" + ex.Message + ex.StackTrace);
			}
		}

		private void labelBP1_Click(object sender, EventArgs e)
		{
			try
			{
				numericPrice.Value = ToDecimal(labelBP1.Text);
			}
			catch (Exception ex)
			{
				Logger.wirte(MsgType.Error, "买一价传入出错：" + ex.Message + ex.StackTrace);
			}
		}

		private void labelBP2_Click(object sender, EventArgs e)
		{
			try
			{
				numericPrice.Value = ToDecimal(labelBP2.Text);
			}
			catch (Exception ex)
			{
				Logger.wirte(MsgType.Error, "买二价穿入出错：" + ex.Message + ex.StackTrace);
			}
		}

		private void labelBP3_Click(object sender, EventArgs e)
		{
			try
			{
				numericPrice.Value = ToDecimal(labelBP3.Text);
			}
			catch (Exception ex)
			{
				Logger.wirte(MsgType.Error, "买三价传入出错：" + ex.Message + ex.StackTrace);
			}
		}

        private void labelLimitUpV_Click(object sender, EventArgs e)
        {
            try
            {
                numericPrice.Value = ToDecimal(labelLimitUpV.Text);
            }
            catch (Exception ex)
            {
                Logger.wirte(MsgType.Error, "涨停价传入出错：" + ex.Message + ex.StackTrace);
            }
        }

        private void labelLimitDownV_Click(object sender, EventArgs e)
        {
            try
            {
                numericPrice.Value = ToDecimal(labelLimitDownV.Text);
            }
            catch (Exception ex)
            {
                Logger.wirte(MsgType.Error, "跌停价传入出错：" + ex.Message + ex.StackTrace);
            }
        }

		/// <summary>
		/// 预埋委托界面加载方法
		/// </summary>
		private void PreDelegateLoad()
		{
			// Loads the data first so the grid has its columns, then styles each column from the
			// preOrderItemInfo entry keyed by the column name. A column with no entry keeps its
			// defaults.
			try
			{
				dgPreDelegateRefresh();
				for (int i = 0; i < dgPreDelegate.Columns.Count; i++)
				{
					ColItemInfo colItemInfo = (ColItemInfo)preOrderItemInfo.m_htItemInfo[dgPreDelegate.Columns[i].Name];
					if (colItemInfo != null)
					{
						dgPreDelegate.Columns[i].HeaderText = colItemInfo.name;
						// The configured width is used both as the minimum width and as the fill
						// weight, so wider columns also take a larger share of the spare space.
						dgPreDelegate.Columns[i].MinimumWidth = colItemInfo.width;
						dgPreDelegate.Columns[i].FillWeight = colItemInfo.width;
						dgPreDelegate.Columns[i].DefaultCellStyle.Format = colItemInfo.format;
						if (colItemInfo.sortID == 1)
						{
							dgPreDelegate.Columns[i].SortMode = DataGridViewColumnSortMode.Automatic;
						}
						else
						{
							dgPreDelegate.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
						}
						// Columns not listed in m_strItems are hidden rather than removed, so code
						// that reads cells by name still works.
						if (!preOrderItemInfo.m_strItems.Contains(dgPreDelegate.Columns[i].Name))
						{
							dgPreDelegate.Columns[i].Visible = false;
						}
						// Only column 0, the selection checkbox, stays editable.
						if (i == 0)
						{
							dgPreDelegate.Columns[i].ReadOnly = false;
						}
						else
						{
							dgPreDelegate.Columns[i].ReadOnly = true;
						}
					}
				}
			}
			catch (Exception ex)
			{
				Logger.wirte(MsgType.Error, ex.ToString());
			}
		}

        /// <summary>
        /// 数据集下拉框
        /// </summary>
		private void comboLoad()
		{
			// Rebuilds both filter combos with the all entry at index 0. QueryF8 treats index 0 as
			// no filter.
			comCommodity.Items.Clear();
			comTranc.Items.Clear();
			comCommodity.Items.Add("全部");
			comTranc.Items.Add("全部");
			comCommodity.SelectedIndex = 0;
			comTranc.SelectedIndex = 0;
			// Reads dsPreDelegate, the unfiltered XML data, rather than the grid. That way the
			// summary row, which is appended to the grid's table later, is never offered as a code
			// here.
			foreach (DataRow row in dsPreDelegate.Tables[0].Rows)
			{
				bool flag = true;
				bool flag2 = true;
				for (int i = 0; i < comCommodity.Items.Count; i++)
				{
					// With several markets and a market chosen, rows from other markets add no
					// commodity code. This test sits inside the loop, which always has the all
					// entry, so it runs once per row. Transaction codes are still collected from
					// every row.
					if (Global.MarketHT.Count > 1 && queryMarketID != null && queryMarketID.Length > 0 && !row["MarKet"].ToString().Equals(queryMarketID))
					{
						flag = false;
						break;
					}
					if (row["commodityCode"].ToString().Equals(comCommodity.Items[i].ToString()))
					{
						flag = false;
						break;
					}
				}
				for (int j = 0; j < comTranc.Items.Count; j++)
				{
					if (row["TransactionsCode"].ToString().Equals(comTranc.Items[j].ToString()))
					{
						flag2 = false;
						break;
					}
				}
				if (flag)
				{
					comCommodity.Items.Add(row["commodityCode"].ToString());
				}
				if (flag2)
				{
					comTranc.Items.Add(row["TransactionsCode"].ToString());
				}
			}
		}

		/// <summary>
		/// 从xml获取预埋委托列表数据绑定到界面控件
		/// </summary>
		private void dgPreDelegateRefresh()
		{
			// Reloads the XML on every call. With more than one market the grid gets a filtered
			// copy sorted by ID, and the filter stays empty when no market is chosen. With one
			// market it binds the DataSet's own table.
			dsPreDelegate = XmlPreDelegate.GetDataSetByXml();
			if (Global.MarketHT.Count > 1)
			{
				string text = string.Empty;
				if (queryMarketID != null && queryMarketID.Length > 0)
				{
					text = text + " MarKet= '" + queryMarketID + "'";
				}
				DataTable dataTable = XmlPreDelegate.GetDataViewByXml(text, " ID asc").ToTable();
				dgPreDelegate.DataSource = dataTable;
			}
			else
			{
				dgPreDelegate.DataSource = dsPreDelegate.Tables[0];
			}
			// comboLoad must run before the summary row is added, otherwise the summary row would
			// appear among the transaction codes in the single-market case.
			comboLoad();
			DataViewAddQueryF8Sum(dgPreDelegate);
		}

		/// <summary>
		/// 全选按钮单击
		/// </summary>
		private void selAll_Click(object sender, EventArgs e)
		{
			// The button text doubles as the toggle state. Selecting skips the summary row, while
			// deselecting clears every row.
			if (selAll.Text.Equals("全选"))
			{
				for (int i = 0; i < dgPreDelegate.Rows.Count; i++)
				{
					if (!(dgPreDelegate.Rows[i].Cells["TransactionsCode"].Value.ToString() == "合计"))
					{
						dgPreDelegate.Rows[i].Cells[0].Value = true;
					}
				}
				selAll.Text = "全不选";
			}
			else
			{
				for (int j = 0; j < dgPreDelegate.Rows.Count; j++)
				{
					dgPreDelegate.Rows[j].Cells[0].Value = false;
				}
				selAll.Text = "全选";
			}
		}

		private void comCommodity_SelectedIndexChanged(object sender, EventArgs e)
		{
		}

		private void comTranc_SelectedIndexChanged(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// 按钮查询
		/// </summary>
		private void buttonSel_Click(object sender, EventArgs e)
		{
			QueryF8();
		}

		/// <summary>
		/// 查询
		/// </summary>
		private void QueryF8()
		{
			try
			{
				// Starts from " 1=1 " so each condition can be appended with "and". For example,
				// market 01 and trader T1 give " 1=1  and MarKet= '01' and TransactionsCode=
				// 'T1'". Index 0 in a combo adds no condition.
				string text = " 1=1 ";
				if (Global.MarketHT.Count > 1 && queryMarketID != null && queryMarketID.Length > 0)
				{
					text = text + " and MarKet= '" + queryMarketID + "'";
				}
				if (comTranc.SelectedIndex != 0)
				{
					text = text + " and TransactionsCode= '" + comTranc.Text + "'";
				}
				if (comCommodity.SelectedIndex != 0)
				{
					text = text + " and  commodityCode = '" + comCommodity.Text + "'";
				}
				dgPreDelegate.DataSource = XmlPreDelegate.GetDataViewByXml(text, " ID asc").ToTable();
				DataViewAddQueryF8Sum(dgPreDelegate);
				// A new table has just been bound, so the toggle goes back to its select-all text.
				selAll.Text = "全选";
			}
			catch (Exception ex)
			{
				Logger.wirte(MsgType.Error, "查询预埋委托信息错误：" + ex.Message);
			}
		}

		/// <summary>
		/// 按钮删除预埋委托
		/// </summary>
		private void buttonDel_Click(object sender, EventArgs e)
		{
			DeletePreDelegate();
		}

		/// <summary>
		/// 删除预埋委托
		/// </summary>
		private void DeletePreDelegate()
		{
			string text = "true";
			string text2 = string.Empty;
			string text3 = string.Empty;
			// Collects the id in column 1 of every checked row into an underscore-joined string. A
			// null SelectFlag counts as unchecked. For example, checked ids 7 and 3 give "7_3_".
			for (int num = dgPreDelegate.Rows.Count - 1; num >= 0; num--)
			{
				if (dgPreDelegate["SelectFlag", num].Value != null && (bool)dgPreDelegate["SelectFlag", num].Value)
				{
					text2 = text2 + dgPreDelegate.Rows[num].Cells[1].Value.ToString() + "_";
				}
			}
			// An empty string means nothing was checked, and the user is prompted to select a row
			// instead of being asked to confirm.
			if (!text2.Equals(""))
			{
				MessageForm messageForm = new MessageForm("删除预埋委托信息提示", "确定要删除选定的预埋委托单吗？", 0);
				messageForm.Owner = base.ParentForm;
				messageForm.ShowDialog();
				messageForm.Dispose();
				if (messageForm.isOK)
				{
					// Drops the trailing underscore before splitting so the array has no empty id.
					text2 = text2.Remove(text2.Length - 1);
					string[] ids = text2.Split('_');
					text = XmlPreDelegate.DeleteXmlRows("id", ids);
					// DeleteXmlRows reports success as the string "true", and any other result is
					// treated as failure. The grid is refreshed in both cases.
					if (text.Equals("true"))
					{
						text3 = "删除成功！";
					}
					else
					{
						text3 = "删除失败！";
					}
					dgPreDelegateRefresh();
				}
			}
			else
			{
				text3 = "请至少选择一条记录！";
			}
			// If the user cancels the confirmation, text3 stays empty and no result dialog
			// appears.
			if (!text3.Equals(""))
			{
				MessageForm messageForm2 = new MessageForm("删除预埋委托结果", text3, 1);
				messageForm2.Owner = base.ParentForm;
				messageForm2.ShowDialog();
				messageForm2.Dispose();
			}
		}

		/// <summary>
		/// 批量预埋button，增加按钮
		/// </summary>
		private void buttonOrder6_Click(object sender, EventArgs e)
		{
			ArrayList arrayList = new ArrayList();
			string text2 = string.Empty;
			for (int i = 0; i <= dgPreDelegate.Rows.Count - 1; i++)
			{
				// Builds one OrderRequestVO per checked row, and its id is appended in the same
				// order. This keeps idColumns[i] matched to request i, and later to response i.
				if (dgPreDelegate["SelectFlag", i].Value != null && (bool)dgPreDelegate["SelectFlag", i].Value)
				{
					OrderRequestVO orderRequestVO = new OrderRequestVO();
					orderRequestVO.UserID = Global.UserID;
					orderRequestVO.CustomerID = dgPreDelegate["TransactionsCode", i].Value.ToString();
					orderRequestVO.BuySell = Global.StrToShort(Global.BuySellStrArr, dgPreDelegate["B_S", i].Value.ToString());
					orderRequestVO.MarketID = dgPreDelegate["MarKet", i].Value.ToString();
					orderRequestVO.CommodityID = dgPreDelegate["commodityCode", i].Value.ToString();
					orderRequestVO.Price = Tools.StrToDouble(dgPreDelegate["price", i].Value.ToString());
					orderRequestVO.Quantity = Tools.StrToLong(dgPreDelegate["qty", i].Value.ToString());
					orderRequestVO.SettleBasis = Global.StrToShort(Global.SettleBasisStrArr, dgPreDelegate["O_L", i].Value.ToString());
					orderRequestVO.LPrice = Tools.StrToDouble(dgPreDelegate["LPrice", i].Value.ToString());
					orderRequestVO.CloseMode = Tools.StrToShort(dgPreDelegate["CloseMode", i].Value.ToString());
					orderRequestVO.TimeFlag = Tools.StrToShort(dgPreDelegate["TimeFlag", i].Value.ToString());
					orderRequestVO.BillType = 0;
					arrayList.Add(orderRequestVO);
					text2 = text2 + dgPreDelegate.Rows[i].Cells[1].Value.ToString() + "_";
				}
			}
			if (!text2.Equals(""))
			{
				MessageForm messageForm = new MessageForm("委托操作", "确定提交所选预埋委托吗？", 0);
				messageForm.Owner = base.ParentForm;
				messageForm.ShowDialog();
				messageForm.Dispose();
				if (messageForm.isOK)
				{
					// The controls and the submit button stay disabled until OrderMessage6 runs on
					// the UI thread and enables them again.
					EnableControls(false, "数据提交中");
					buttonOrder6.Enabled = false;
					text2 = text2.Remove(text2.Length - 1);
					idColumns = text2.Split('_');
					// The orders are sent off the UI thread so that the blocking dataProcess.Order
					// calls don't freeze the form.
					ThreadPool.QueueUserWorkItem(Order6, arrayList);
				}
			}
			else
			{
				MessageForm messageForm2 = new MessageForm("委托", "请至少选择一条记录！", 1);
				messageForm2.Owner = base.ParentForm;
				messageForm2.ShowDialog();
				messageForm2.Dispose();
			}
		}

		/// <summary>
		/// 批量委托线程1
		/// </summary>
		/// <param name="_orderArr"></param>
		private void Order6(object _orderArr)
		{
			ArrayList arrayList = (ArrayList)_orderArr;
			ResponseVO[] panResponse = new ResponseVO[arrayList.Count];
			// Sends the orders one after another. panResponse[i] holds the reply to request i,
			// which OrderMessage6 relies on to match replies to idColumns.
			for (int i = 0; i < arrayList.Count; i++)
			{
				OrderRequestVO aOrderRequest = (OrderRequestVO)arrayList[i];
				panResponse[i] = dataProcess.Order(aOrderRequest);
			}
			if (arrayList.Count > 0)
			{
				ResponseVOArrCallback method = OrderMessage6;
				HandleCreated();
				// Invoke is synchronous, so this worker thread waits until OrderMessage6 has
				// finished on the UI thread.
				Invoke(method, new object[] { panResponse });
			}
		}

		/// <summary>
		/// 批量委托结果处理
		/// </summary>
		/// <param name="responseVOArr"></param>
		private void OrderMessage6(ResponseVO[] responseVOArr)
		{
			bool flag = true;
			string text = string.Empty;
			ArrayList arrayList = new ArrayList();
			for (int i = 0; i < responseVOArr.Length; i++)
			{
				ResponseVO responseVO = responseVOArr[i];
				// A nonzero RetCode marks a failure, and its message is tagged with that row's id.
				// Successful ids are kept for deletion. For example, if the second of three
				// replies fails, the error names idColumns[1] and ids 0 and 2 are removed.
				if (responseVO.RetCode != 0L)
				{
					flag = false;
					text = text + "[预埋委托单" + idColumns[i] + "：" + responseVO.RetMessage.Trim() + "]";
				}
				else
				{
					arrayList.Add(idColumns[i]);
				}
			}
			if (!flag)
			{
				FillInfoText(text, Global.ErrorColor, displayInfo);
			}
			EnableControls(true, "数据提交完毕");
			buttonOrder6.Enabled = true;
			// idColumns is cleared once the replies are matched, so a later batch can't reuse
			// stale ids.
			idColumns = null;
			// Only submitted orders are removed from the XML store. Failed ones stay in the grid
			// so they can be retried.
			if (arrayList.Count > 0)
			{
				XmlPreDelegate.DeleteXmlRows("id", (string[])arrayList.ToArray(typeof(string)));
				dgPreDelegateRefresh();
				refreshFlag = true;
			}
		}

		private void dgPreDelegate_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
		{
			for (int i = 0; i < dgPreDelegate.Rows.Count; i++)
			{
				// Marks the summary row pink and read-only so it can't be checked or edited.
				if (dgPreDelegate.Rows[i].Cells["TransactionsCode"].Value.ToString().Trim() == "合计")
				{
					dgPreDelegate.Rows[i].DefaultCellStyle.BackColor = Color.LightPink;
					dgPreDelegate.Rows[i].ReadOnly = true;
				}
			}
		}

		private void DataViewAddQueryF8Sum(DataGridView dataGridView)
		{
			if (dataGridView.DataSource != null)
			{
				DataTable dataTable = (DataTable)dataGridView.DataSource;
				// A summary is added only when there are at least two rows. Qty is summed with
				// int.Parse, so non-numeric text throws. For example, quantities 5 and 3 give Qty
				// 8 and "共2条", because the count is taken before the row is added.
				if (dataTable.Rows.Count >= 2)
				{
					dataTable.Columns.Add("AutoID");
					int num = 0;
					foreach (DataRow row in dataTable.Rows)
					{
						num += int.Parse(row["Qty"].ToString());
						// AutoID is 1 for data rows and 2 for the summary row. The header sort
						// orders by AutoID first, which keeps the summary row last. Column lookups
						// ignore case, so "AutoId" finds "AutoID".
						row["AutoId"] = "1";
					}
					DataRow dataRow = dataTable.NewRow();
					dataRow["TransactionsCode"] = "合计";
					dataRow["CommodityCode"] = "共" + dataTable.Rows.Count + "条";
					dataRow["Qty"] = num;
					dataRow["AutoID"] = "2";
					dataTable.Rows.Add(dataRow);
					dgPreDelegate.Columns["AutoId"].Visible = false;
				}
			}
		}

		private void dgPreDelegate_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			// Column 0 is the checkbox and is not sorted.
			if (e.ColumnIndex == 0)
			{
				return;
			}
			DataTable dataTable = (DataTable)dgPreDelegate.DataSource;
			try
			{
				// Sorting on AutoID first pins the summary row to the bottom. When the table has
				// no AutoID column (fewer than two rows), the expression throws and the sort falls
				// back to the clicked column alone.
				dataTable.DefaultView.Sort = " AutoID ASC, " + dgPreDelegate.Columns[e.ColumnIndex].Name.ToString() + m_order;
			}
			catch (Exception)
			{
				dataTable.DefaultView.Sort = " " + dgPreDelegate.Columns[e.ColumnIndex].Name.ToString() + m_order;
			}
			finally
			{
				// The finally block flips the direction after every click, so the same header
				// alternates between ascending and descending.
				if (m_order == " ASC ")
				{
					m_order = " Desc ";
				}
				else
				{
					m_order = " ASC ";
				}
			}
		}

		/// <summary>
		/// 双击删除
		/// </summary>
		private void dgPreDelegate_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			// Ignores header clicks (row -1) and the summary row, and deletes only the
			// double-clicked row after confirmation.
			if (e.RowIndex <= -1 || !(dgPreDelegate.Rows[e.RowIndex].Cells["TransactionsCode"].Value.ToString() != "合计"))
			{
				return;
			}
			string text = "true";
			string text2 = string.Empty;
			string text3 = string.Empty;
			text2 = dgPreDelegate.Rows[e.RowIndex].Cells[1].Value.ToString();
			if (!text2.Equals(""))
			{
				MessageForm messageForm = new MessageForm("删除预埋委托信息提示", "确定要删除选定的预埋委托单吗？", 0);
				messageForm.Owner = base.ParentForm;
				messageForm.ShowDialog();
				messageForm.Dispose();
				if (messageForm.isOK)
				{
					string[] ids = new string[1]
					{
						text2
					};
					text = XmlPreDelegate.DeleteXmlRows("id", ids);
					if (text.Equals("true"))
					{
						text3 = "删除成功！";
					}
					else
					{
						text3 = "删除失败！";
					}
					dgPreDelegateRefresh();
				}
			}
			else
			{
				text3 = "请至少选择一条记录！";
			}
			if (!text3.Equals(""))
			{
				MessageForm messageForm2 = new MessageForm("删除预埋委托结果", text3, 1);
				messageForm2.Owner = base.ParentForm;
				messageForm2.ShowDialog();
				messageForm2.Dispose();
			}
		}

		/// <summary>
		/// 初始化字段信息
		/// </summary>
		private void InitFieldInfo()
		{
			// Creates the column-description objects. PreDelegateLoad reads preOrderItemInfo from
			// here to style the grid.
			orderItemInfo = new OrderItemInfo();
			tradeOrderItemInfo = new TradeOrderItemInfo();
			allOrderItemInfo = new AllOrderItemInfo();
			tradeItemInfo = new TradeItemInfo();
			tradeSumItemInfo = new TradeSumItemInfo();
			holdingItemInfo = new HoldingItemInfo();
			holdingDetailItemInfo = new HoldingDetailItemInfo();
			fundsItemInfo = new FundsItemInfo();
			investorItemInfo = new InvestorItemInfo();
			commodityItemInfo = new CommodityItemInfo();
			preOrderItemInfo = new PreOrderItemInfo();
		}

		/// <summary>
		/// 查询会员资金
		/// </summary>
		private void QueryFundsInfoLoad()
		{
			// The fill delegate is stored before the worker is queued, because QueryFundsInfo
			// passes it to Invoke.
			lstVFundsFill = LstVFundsFill;
			EnableControls(false, "数据查询中");
			WaitCallback callBack = QueryFundsInfo;
			ThreadPool.QueueUserWorkItem(callBack);
		}

		private void QueryFundsInfo(object _commodityID)
		{
			// Runs on a thread-pool thread, and its argument is not used. The blocking query runs
			// here, and the result is handed to the UI thread through the stored delegate.
			FirmInfoResponseVO firmInfoResponseVO = dataProcess.QueryFundsInfo();
			HandleCreated();
			Invoke(lstVFundsFill, firmInfoResponseVO);
		}
	}

}
