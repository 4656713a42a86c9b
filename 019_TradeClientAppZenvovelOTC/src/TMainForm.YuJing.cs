/*
 * Manages price and account alerts kept as rows of an XML file and shown in the dvgYJInfoF9 grid.
 * getdataview reads the file into dtyj and getcolview turns the stored codes into labels. The
 * grid's right-click menu records a row index in _YuJingNum, which DelDataYJ, UPDateYJ and OnOffYJ
 * use to change the file before reloading the grid. YuJingNotifier posts YuJingRealNotifier to the
 * UI thread. That method checks each enabled alert whose time window covers the server time
 * against live quotes or account figures. It sets _YuJingCurrentRow, _DateTime and _YuJingMessage,
 * which YuJingShowMessage and YuJingUpdateZJCFSJ then read for the popup, the sound and the
 * last-trigger time.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;
using TradeInterface.Zenvovel.OTC.DataVO;
using TradeClientApp.Zenvovel.OTC.Library;
using MELNOTOR.Log;

namespace TradeClientApp.Zenvovel.OTC
{
    public partial class TMainForm : Form
    {
        //加载预警数据
        private void getdataview()
        {
            try
            {
                // Each load calls CreateFile on YJFileName and opens a fresh XmlDataSet on it.
                // That instance stays in _XmlYJView for the later delete, toggle and trigger-time
                // writes.
                _CreateXml = new CreateXmlFile();
                _CreateXml.CreateFile(YJFileName);
                _XmlYJView = new XmlDataSet(YJFileName);
                System.Data.DataTable dt_Temp = new System.Data.DataTable();
                // dtyj is emptied before it is refilled, so each load replaces the grid contents
                // instead of appending to them.
                dtyj.Clear();
                dt_Temp = _XmlYJView.GetDataSetByXml().Tables[0];
                DataRow drow;
                // i is read once from the loaded table. Rows deleted from the file below do not
                // change dt_Temp, so the loop still visits every row that was read.
                Int32 i = dt_Temp.Rows.Count;
                // Each row removed from the file moves the later file rows up by one.
                int deleted = 0;
                // The two branches differ only in which commodity dictionary validates market
                // alerts: AgencyCommodityData in agency mode, CommodityData otherwise.
                if (dataProcess.IsAgency)
                {
                    for (int j = 0; j < i; j++)
                    {
                        // YJLX "0" marks a market alert whose YJX is a commodity key. If the
                        // dictionary is not loaded yet, the row is only skipped and stays in the
                        // file. If the dictionary is loaded but lacks the key, the row is removed
                        // from the file.
                        if (dt_Temp.Rows[j]["YJLX"].ToString() == "0")
                        {
                            if (Global.AgencyCommodityData == null)
                                continue;

                            if (!Global.AgencyCommodityData.ContainsKey(dt_Temp.Rows[j]["YJX"].ToString()))
                            {
                                // Example: file rows 1 and 3 are both unknown. Row 1 is deleted at
                                // index 1 and deleted becomes 1; row 3 has moved up to index 2 and
                                // is deleted at 3 - 1 = 2.
                                _XmlYJView.DeleteXmlRowByIndex(j - deleted);
                                deleted++;
                                continue;
                            }
                        }
                        drow = this.dtyj.NewRow();
                        // HH is the row's position in the file counted from 1, so rows skipped or
                        // deleted earlier leave gaps in this numbering.
                        drow["HH"] = (j + 1).ToString();
                        drow["ID"] = dt_Temp.Rows[j]["ID"].ToString();
                        drow["YJLX"] = getcolview("YJLX", dt_Temp.Rows[j]["YJLX"].ToString());
                        drow["ZJZH"] = "贵金属账户";

                        if (dataProcess.IsAgency)
                        {
                            if (dt_Temp.Rows[j]["YJLX"].ToString() == "0")
                            {
                                // Market alerts show the commodity name. Their YJTJ of 0..5
                                // indexes the buy/sell labels directly and the threshold YJFZ is
                                // appended, so YJTJ "3" with YJFZ "380.5" shows "卖价>380.5".
                                drow["YJX"] = Global.AgencyCommodityData[dt_Temp.Rows[j]["YJX"].ToString().Trim()].CommodityName.ToString();
                                drow["YJTJ"] = getcolview("YJTJ", dt_Temp.Rows[j]["YJTJ"].ToString()) + dt_Temp.Rows[j]["YJFZ"].ToString();
                            }
                            else
                            {
                                // Other alert types store a numeric YJX and a YJTJ of 0..2. Adding
                                // 6 moves that onto the plain ">", "=", "<" labels at indexes
                                // 6..8, so YJTJ "1" shows "=" followed by the threshold.
                                drow["YJX"] = getcolview("YJX", Convert.ToInt16(dt_Temp.Rows[j]["YJX"]).ToString());
                                drow["YJTJ"] = getcolview("YJTJ", (Convert.ToInt16(dt_Temp.Rows[j]["YJTJ"]) + 6).ToString()) + dt_Temp.Rows[j]["YJFZ"].ToString();
                            }
                        }
                        else
                        {
                            if (dt_Temp.Rows[j]["YJLX"].ToString() == "0")
                            {
                                drow["YJX"] = Global.AgencyCommodityData[dt_Temp.Rows[j]["YJX"].ToString().Trim()].CommodityName.ToString();
                                drow["YJTJ"] = getcolview("YJTJ", dt_Temp.Rows[j]["YJTJ"].ToString()) + dt_Temp.Rows[j]["YJFZ"].ToString();
                            }
                            else
                            {
                                drow["YJX"] = getcolview("YJX", Convert.ToInt16(dt_Temp.Rows[j]["YJX"]).ToString());
                                drow["YJTJ"] = getcolview("YJTJ", (Convert.ToInt16(dt_Temp.Rows[j]["YJTJ"]) + 6).ToString()) + dt_Temp.Rows[j]["YJFZ"].ToString();
                            }
                        }
                        drow["YJFS"] = getcolview("YJFS", dt_Temp.Rows[j]["YJFS"].ToString());
                        drow["YJYXSD"] = dt_Temp.Rows[j]["YJYXSD"].ToString();
                        // The raw Y/N flag is kept in SFYXVALUE next to the 是/否 display text,
                        // because OnOffYJ reads the raw value to decide which way to toggle.
                        drow["SFYXVALUE"] = dt_Temp.Rows[j]["SFYX"].ToString();
                        if (dt_Temp.Rows[j]["SFYX"].ToString() == "Y")
                            drow["SFYX"] = "是";
                        else
                            drow["SFYX"] = "否";
                        drow["XDSJD"] = getcolview("XDSJD", dt_Temp.Rows[j]["XDSJD"].ToString());
                        drow["CFCS"] = dt_Temp.Rows[j]["CFCS"].ToString();
                        drow["ZJCFSJ"] = dt_Temp.Rows[j]["ZJCFSJ"].ToString();
                        this.dtyj.Rows.Add(drow);
                    }
                }
                else
                {
                    // Same row building as the agency branch, with CommodityData in place of
                    // AgencyCommodityData for market alerts.
                    for (int j = 0; j < i; j++)
                    {
                        if (dt_Temp.Rows[j]["YJLX"].ToString() == "0")
                        {
                            if (Global.CommodityData == null)
                                continue;

                            if (!Global.CommodityData.ContainsKey(dt_Temp.Rows[j]["YJX"].ToString()))
                            {
                                _XmlYJView.DeleteXmlRowByIndex(j - deleted);
                                deleted++;
                                continue;
                            }
                        }
                        drow = this.dtyj.NewRow();
                        drow["HH"] = (j + 1).ToString();
                        drow["ID"] = dt_Temp.Rows[j]["ID"].ToString();
                        drow["YJLX"] = getcolview("YJLX", dt_Temp.Rows[j]["YJLX"].ToString());
                        drow["ZJZH"] = "贵金属账户";
                        if (dataProcess.IsAgency == true)
                        {
                            if (dt_Temp.Rows[j]["YJLX"].ToString() == "0")
                            {
                                drow["YJX"] = Global.CommodityData[dt_Temp.Rows[j]["YJX"].ToString().Trim()].CommodityName.ToString();
                                drow["YJTJ"] = getcolview("YJTJ", dt_Temp.Rows[j]["YJTJ"].ToString()) + dt_Temp.Rows[j]["YJFZ"].ToString();
                            }
                            else
                            {
                                drow["YJX"] = getcolview("YJX", Convert.ToInt16(dt_Temp.Rows[j]["YJX"]).ToString());
                                drow["YJTJ"] = getcolview("YJTJ", (Convert.ToInt16(dt_Temp.Rows[j]["YJTJ"]) + 6).ToString()) + dt_Temp.Rows[j]["YJFZ"].ToString();
                            }
                        }
                        else
                        {
                            if (dt_Temp.Rows[j]["YJLX"].ToString() == "0")
                            {
                                drow["YJX"] = Global.CommodityData[dt_Temp.Rows[j]["YJX"].ToString().Trim()].CommodityName.ToString();
                                drow["YJTJ"] = getcolview("YJTJ", dt_Temp.Rows[j]["YJTJ"].ToString()) + dt_Temp.Rows[j]["YJFZ"].ToString();
                            }
                            else
                            {
                                drow["YJX"] = getcolview("YJX", Convert.ToInt16(dt_Temp.Rows[j]["YJX"]).ToString());
                                drow["YJTJ"] = getcolview("YJTJ", (Convert.ToInt16(dt_Temp.Rows[j]["YJTJ"]) + 6).ToString()) + dt_Temp.Rows[j]["YJFZ"].ToString();
                            }
                        }
                        drow["YJFS"] = getcolview("YJFS", dt_Temp.Rows[j]["YJFS"].ToString());
                        drow["YJYXSD"] = dt_Temp.Rows[j]["YJYXSD"].ToString();
                        drow["SFYXVALUE"] = dt_Temp.Rows[j]["SFYX"].ToString();
                        if (dt_Temp.Rows[j]["SFYX"].ToString() == "Y")
                            drow["SFYX"] = "是";
                        else
                            drow["SFYX"] = "否";
                        drow["XDSJD"] = getcolview("XDSJD", dt_Temp.Rows[j]["XDSJD"].ToString());
                        drow["CFCS"] = dt_Temp.Rows[j]["CFCS"].ToString();
                        drow["ZJCFSJ"] = dt_Temp.Rows[j]["ZJCFSJ"].ToString();
                        this.dtyj.Rows.Add(drow);
                    }
                }
                // The scrollbar is rebuilt from the grid's row count after the grid has been
                // refilled, since skipped and deleted file rows are not shown.
                this.AddScrollV(YJInfoScrollV, groupBox1, dvgYJInfoF9);
                this.CalculateYuJingHeight(dvgYJInfoF9.Rows.Count);
            }
            catch (Exception ex)
            {
                // Any exception, for example a YJX or YJTJ that is not a number, is logged and
                // ends the load. dtyj then holds only the rows added before it.
                Logger.wirte(ex);
            }
        }
        //设置预警滚动条
        private void CalculateYuJingHeight(Int32 rowCount)
        {
            // The total starts at the header height and adds each row's height; YJInfoHeightUnit
            // is the average row height after integer division. Example: a header of 25 and four
            // rows of 22 give a total of 113 and a unit of (113 - 25) / 4 = 22.
            YJInfoHeight = (Int32)dvgYJInfoF9.ColumnHeadersHeight;
            // With no rows only YJInfoHeight is reset to the header height, and SetPosition is not
            // called.
            if (rowCount > 0)
            {
                for (int i = 0; i < rowCount; i++)
                {
                    YJInfoHeight = YJInfoHeight + dvgYJInfoF9.Rows[i].Height;
                }
                // getdataview passes dvgYJInfoF9.Rows.Count as rowCount, so the divisor there
                // equals the number of heights summed.
                YJInfoHeightUnit = (YJInfoHeight - (Int32)dvgYJInfoF9.ColumnHeadersHeight) / dvgYJInfoF9.Rows.Count;
                // SetPosition receives the total content height, the per-row step and the grid
                // height less 3 pixels.
                YJInfoScrollV.SetPosition(YJInfoHeight, YJInfoHeightUnit, dvgYJInfoF9.Height - 3, 0);
            }
        }
        //获得列显示内容
        private string getcolview(string colint, string colvalue)
        {
            // colview stays "" for an unknown colint, for a YJFS code with neither flag set, and
            // when an exception is caught. Callers therefore get an empty label instead of an
            // error.
            string colview = "";
            string[] colname = new string[0];
            try
            {
                // The list cases index their array with Convert.ToInt16(colvalue). A non-numeric
                // or out-of-range code throws, is logged below, and yields "".
                switch (colint)
                {
                    case "YJLX":
                        // The YJLX labels depend on the identity: common members get four types,
                        // others five. The same code can therefore read differently, e.g. "2" is
                        // 可用预付款预警 for a common member and 当前权益预警 otherwise.
                        if (dataProcess.sIdentity == Identity.CommonMember)
                            colname = new string[] { "行情预警", "风险预警", "可用预付款预警", "会员持有净浮动盈亏" };
                        else
                            colname = new string[] { "行情预警", "风险预警", "当前权益预警", "保证金预警", "总浮动盈亏预警" };
                        colview = colname[Convert.ToInt16(colvalue)];
                        break;
                    case "YJX":
                        if (dataProcess.sIdentity == Identity.CommonMember)
                        {
                            colname = new string[] { "风险值", "可用保证金", "会员持有净浮动盈亏" };
                        }
                        else
                        {
                            colname = new string[] { "风险值", "当前权益", "可用保证金", "总浮动动盈亏" };
                        }
                        colview = colname[Convert.ToInt16(colvalue)];
                        break;
                    case "YJTJ":
                        colname = new string[] { "买价>", "买价=", "买价<", "卖价>", "卖价=", "卖价<", ">", "=", "<" };
                        colview = colname[Convert.ToInt16(colvalue)];
                        break;
                    case "YJFS":
                        // YJFS is read as two characters: '0' in the first means popup and '0' in
                        // the second means sound, the same positions YuJingShowMessage tests.
                        if (colvalue.Substring(0, 1) == "0")
                            colview = "弹出窗口";
                        // This combined test must come before the sound-only test, which would
                        // also match "00". Traced: "00" gives popup and sound, "10" sound only,
                        // "01" popup only, "11" "".
                        if (colvalue.Substring(1, 1) == "0" && colvalue.Substring(0, 1) == "0")
                        {
                            colview = "弹出窗口/发出声音";
                            break;
                        }
                        if (colvalue.Substring(1, 1) == "0")
                        {
                            colview = "发出声音";
                            break;
                        }
                        break;
                    case "XDSJD":
                        colname = new string[] { "10sec", "30sec", "60sec", "3min", "5min", "15min", "30min", "1hour" };
                        colview = colname[Convert.ToInt16(colvalue)];
                        break;
                    case "CFCS":
                        colname = new string[] { "1", "3", "5", "10", "50", "1000" };
                        colview = colname[Convert.ToInt16(colvalue)];
                        break;
                }
            }
            catch (Exception stex)
            {
                Logger.wirte(stex);
            }
            return colview;
        }
        //删除预警
        private void DelDataYJ()
        {
            try
            {
                MessageForm messageformotc = new MessageForm("提示信息", "您确定要删除当前设置吗", 0, StatusBarType.Normal);
                messageformotc.ShowDialog();
                messageformotc.Dispose();

                if (messageformotc.isOK == true)
                {
                    // _YuJingNum, the grid row index recorded by the right-click handler, is
                    // passed as the row index for the file. The grid is reloaded afterwards
                    // whether or not the delete succeeded.
                    if (_XmlYJView.DeleteXmlRowByIndex(_YuJingNum) == false)
                    {
                        MessageForm messageform = new MessageForm("提示信息", "删除数据失败", 1, StatusBarType.Alert);
                        messageform.ShowDialog();
                        messageform.Dispose();
                    }                   
                    
                    //刷新预警F9
                    DelegateLoadCIF9();
                }
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }
        //修改预警信息
        private void UPDateYJ()
        {
            // The dialog opens in edit mode with the selected row's ID, converted with
            // Convert.ToInt16. After the modal dialog returns, the grid is reloaded and the same
            // row index is selected again. Nothing here catches exceptions, so a failed conversion
            // or an index past the reloaded rows reaches the caller.
            FromYJSZ = new TMainYJSZ(this);
            FromYJSZ.TYJSZHH = Convert.ToInt16(dvgYJInfoF9.Rows[_YuJingNum].Cells["ID"].Value);
            FromYJSZ.TYJSZFLAG = true;
            FromYJSZ.ShowDialog();
            //加载预警F9
            DelegateLoadCIF9();
            dvgYJInfoF9.Rows[_YuJingNum].Selected = true;
        }
        //启用、关闭预警信息
        private void OnOffYJ()
        {
            try
            {
                // Only the SFYX column of the file row whose ID matches the selected grid row is
                // written. A raw "Y" becomes "N" and any other value becomes "Y".
                string[] strcolname = new string[] { "SFYX" };
                string[] strcolvalue = new string[] { };
                //判断改变是否启用，是改为否，否改为是           
                if (dvgYJInfoF9.Rows[_YuJingNum].Cells["SFYXVALUE"].Value.ToString() == "Y")
                {
                    strcolvalue = new string[] { "N" };
                }
                else
                {
                    strcolvalue = new string[] { "Y" };
                }
                if (_XmlYJView.UpdateXmlRow(strcolname, strcolvalue, "ID", dvgYJInfoF9.Rows[_YuJingNum].Cells["ID"].Value.ToString()) == true)
                {
                    //刷新预警F9
                    DelegateLoadCIF9();
                }
                else
                {
                    // On failure the grid is not reloaded and keeps the old on/off value.
                    MessageForm messageform = new MessageForm("提示信息", "更新预警信息失败", 1, StatusBarType.Alert);
                    messageform.ShowDialog();
                    messageform.Dispose();
                }
                dvgYJInfoF9.Rows[_YuJingNum].Selected = true;
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }
        //右键单击
        private void dvgYJInfoF9_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // RowIndex is -1 for the column header, so right clicks there do not select a row or
            // record an index.
            if (e.Button == MouseButtons.Right && e.RowIndex >= 0)
            {

                //先清除所有选中的项
                dvgYJInfoF9.ClearSelection();

                //选中鼠标右击的行
                dvgYJInfoF9.Rows[e.RowIndex].Selected = true;

                //设置右键菜单项状态
                MODToolStripMenuItemYJF9.Enabled = true;                                //编辑预警 
                DELToolStripMenuItemYJF9.Enabled = true;                                //删除预警
                ONOFFToolStripMenuItemYJF9.Enabled = true;                              //启用/关闭 预警
                // _YJGridContextMenuRowIndex is reset when the menu closes and only drives the
                // item state in dvgYJInfoF9_MouseClick. _YuJingNum keeps the row for DelDataYJ,
                // UPDateYJ and OnOffYJ after the menu has closed.
                _YJGridContextMenuRowIndex = e.RowIndex;                                //记录用的行索引
                _YuJingNum = e.RowIndex;                                                //行号
                Point p = dvgYJInfoF9.PointToClient(System.Windows.Forms.Cursor.Position);  //把屏幕坐标转换为服务器控件坐标       
                contextMenuStripF9YJ.Show(dvgYJInfoF9, p);                                  //控制菜单显现
            }
        }

        //单击鼠标
        private void dvgYJInfoF9_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {

                // Selection is cleared and the three row items stay enabled only while
                // _YJGridContextMenuRowIndex still holds a row from the cell handler. Once the
                // Closed handler has reset it to -1, a right click opens the menu with those items
                // disabled.
                dvgYJInfoF9.ClearSelection();                                         //清除选中选项

                //设置启用/关闭 预警
                MODToolStripMenuItemYJF9.Enabled = _YJGridContextMenuRowIndex >= 0;
                DELToolStripMenuItemYJF9.Enabled = _YJGridContextMenuRowIndex >= 0;
                ONOFFToolStripMenuItemYJF9.Enabled = _YJGridContextMenuRowIndex >= 0;

                Point p = dvgYJInfoF9.PointToClient(System.Windows.Forms.Cursor.Position);//把屏幕坐标转换为服务器控件坐标       
                contextMenuStripF9YJ.Show(dvgYJInfoF9, p);                                  //控制菜单显现
            }
        }

        //右键菜单被收起
        private void contextMenuStripF9YJ_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            // -1 means no row is targeted.
            _YJGridContextMenuRowIndex = -1;
        }
        //预警提示
        private void YuJingRealNotifier()
        {
            try
            {
                // Nothing is checked when the grid is empty or when the quote or commodity data
                // for the current mode has not been loaded. The quote properties are tested under
                // their locks.
                if (dvgYJInfoF9.Rows.Count == 0)
                    return;

                if (dataProcess.IsAgency)
                {
                    lock (Global.AgencyHQCommDataLock)
                    {
                        if (Global.AgencyHQCommData == null)
                            return;
                    }
                    if (Global.AgencyCommodityData == null)
                        return;
                }
                else
                {
                    lock (Global.HQCommDataLock)
                    {
                        if (Global.HQCommData == null)
                            return;
                    }
                    if (Global.CommodityData == null)
                        return;
                }

                // ToLongTimeString can return seven characters, e.g. "9:05:03". The leading '0'
                // makes it "09:05:03", and _DateTime joins the short date with it as the trigger
                // timestamp that YuJingUpdateZJCFSJ writes.
                _ServerTime = Global.ServerTime.ToLongTimeString();
                if (_ServerTime.Length == 7)
                {
                    _ServerTime = '0' + _ServerTime;
                }
                _DateTime = Global.ServerTime.ToShortDateString() + " " + _ServerTime;
                // The definitions are copied into a table before _XmlYJView is replaced by a new
                // XmlDataSet on the same file. The loop walks this snapshot, while writes made
                // during the pass go through the new instance.
                DataView dv = _XmlYJView.GetDataViewByXml("", "ID");
                DataTable dt = dv.ToTable();

                Int32 YuJingHH = 0;
                _CreateXml = new CreateXmlFile();
                _CreateXml.CreateFile(YJFileName);
                _XmlYJView = new XmlDataSet(YJFileName);

                // Only the dictionary reference is taken inside the lock; the price lookups below
                // read it after the lock is released. It stays null when the checked quote
                // property is null.
                Dictionary<string, CommData> dicCommDataTemp = null;
                if (dataProcess.IsAgency)
                {
                    lock (Global.AgencyHQCommDataLock)
                    {
                        if (Global.AgencyHQCommData != null)
                            dicCommDataTemp = Global.gAgencyHQCommData;
                    }
                }
                else
                {
                    lock (Global.HQCommDataLock)
                    {
                        if (Global.HQCommData != null)
                            dicCommDataTemp = Global.gHQCommData;
                    }
                }


                foreach (DataRow drowtemp in dt.Rows)
                {

                    // Convert.ToDateTime on a bare time gives that time on the current date, so
                    // these comparisons work on time of day. YJYXSD holds an eight-character start
                    // time at offset 0 and an end time at offset 10. Both bounds are inclusive, so
                    // an alert from "09:00:00" is live at exactly 09:00:00, and SFYX must also be
                    // "Y".
                    DateTime dt_ServerTime = Convert.ToDateTime(_ServerTime);
                    DateTime dt_YJYXSDBegin = Convert.ToDateTime(drowtemp["YJYXSD"].ToString().Substring(0, 8));
                    DateTime dt_YJYXSDEnd = Convert.ToDateTime(drowtemp["YJYXSD"].ToString().Substring(10, 8));
                    if ((DateTime.Compare(dt_ServerTime, dt_YJYXSDBegin) >= 0)
                        && (DateTime.Compare(dt_ServerTime, dt_YJYXSDEnd) <= 0)
                        && drowtemp["SFYX"].ToString() == "Y")
                    {
                        // The matched definition is kept in _YuJingCurrentRow, which
                        // YuJingShowMessage and YuJingUpdateZJCFSJ read.
                        _YuJingCurrentRow = drowtemp;
                        string strybjge = drowtemp["YJFZ"].ToString();
                        switch (drowtemp["YJLX"].ToString())
                        {

                            case "0":
                                if (dataProcess.IsAgency)
                                {
                                    // continue moves straight to the next definition, without
                                    // reaching the counter update at the end of the loop body.
                                    if (Global.AgencyCommodityData == null || !Global.AgencyCommodityData.ContainsKey(drowtemp["YJX"].ToString()))
                                        continue;

                                    if (dicCommDataTemp == null)
                                        continue;
                                }
                                else
                                {
                                    if (Global.CommodityData == null || !Global.CommodityData.ContainsKey(drowtemp["YJX"].ToString()))
                                        continue;

                                    if (dicCommDataTemp == null)
                                        continue;
                                }

                                #region 行情预警
                                // YJTJ 0..2 compare BuyPrice and 3..5 compare SellPrice with the
                                // threshold as decimals, each trio in the order >, =, <. On a
                                // match, _dqz gets the current price and _YuJingMessage the name,
                                // relation and threshold, and then YuJingCfcs is called. Example:
                                // YJTJ "3", threshold "380.5" and SellPrice 381 give the name
                                // followed by 卖价大于380.5.
                                switch (drowtemp["YJTJ"].ToString())
                                {
                                    case "0":
                                        if (Convert.ToDecimal(dicCommDataTemp[drowtemp["YJX"].ToString()].BuyPrice.ToString()) > Convert.ToDecimal(strybjge))
                                        {
                                            //触发预警
                                            _dqz = dicCommDataTemp[drowtemp["YJX"].ToString()].BuyPrice.ToString();
                                            if (dataProcess.IsAgency)
                                                _YuJingMessage = Global.AgencyCommodityData[drowtemp["YJX"].ToString()].CommodityName + "买价大于" + strybjge.ToString();
                                            else
                                                _YuJingMessage = Global.CommodityData[drowtemp["YJX"].ToString()].CommodityName + "买价大于" + strybjge.ToString();
                                            YuJingCfcs(YuJingHH);
                                        }
                                        break;
                                    case "1":
                                        if (Convert.ToDecimal(dicCommDataTemp[drowtemp["YJX"].ToString()].BuyPrice.ToString()) == Convert.ToDecimal(strybjge))
                                        {
                                            //触发预警
                                            _dqz = dicCommDataTemp[drowtemp["YJX"].ToString()].BuyPrice.ToString();
                                            if (dataProcess.IsAgency)
                                                _YuJingMessage = Global.AgencyCommodityData[drowtemp["YJX"].ToString()].CommodityName + "买价等于" + strybjge.ToString();
                                            else
                                                _YuJingMessage = Global.CommodityData[drowtemp["YJX"].ToString()].CommodityName + "买价等于" + strybjge.ToString();
                                            YuJingCfcs(YuJingHH);
                                        }
                                        break;
                                    case "2":
                                        if (Convert.ToDecimal(dicCommDataTemp[drowtemp["YJX"].ToString()].BuyPrice.ToString()) < Convert.ToDecimal(strybjge))
                                        {
                                            //触发预警
                                            _dqz = dicCommDataTemp[drowtemp["YJX"].ToString()].BuyPrice.ToString();
                                            if (dataProcess.IsAgency)
                                                _YuJingMessage = Global.AgencyCommodityData[drowtemp["YJX"].ToString()].CommodityName + "买价小于" + strybjge.ToString();
                                            else
                                                _YuJingMessage = Global.CommodityData[drowtemp["YJX"].ToString()].CommodityName + "买价小于" + strybjge.ToString();
                                            YuJingCfcs(YuJingHH);
                                        }
                                        break;
                                    case "3":
                                        if (Convert.ToDecimal(dicCommDataTemp[drowtemp["YJX"].ToString()].SellPrice.ToString()) > Convert.ToDecimal(strybjge))
                                        {
                                            //触发预警
                                            _dqz = dicCommDataTemp[drowtemp["YJX"].ToString()].SellPrice.ToString();
                                            if (dataProcess.IsAgency)
                                                _YuJingMessage = Global.AgencyCommodityData[drowtemp["YJX"].ToString()].CommodityName + "卖价大于" + strybjge.ToString();
                                            else
                                                _YuJingMessage = Global.CommodityData[drowtemp["YJX"].ToString()].CommodityName + "卖价大于" + strybjge.ToString();
                                            YuJingCfcs(YuJingHH);
                                        }
                                        break;
                                    case "4":
                                        if (Convert.ToDecimal(dicCommDataTemp[drowtemp["YJX"].ToString()].SellPrice.ToString()) == Convert.ToDecimal(strybjge))
                                        {
                                            //触发预警
                                            _dqz = dicCommDataTemp[drowtemp["YJX"].ToString()].SellPrice.ToString();
                                            if (dataProcess.IsAgency)
                                                _YuJingMessage = Global.AgencyCommodityData[drowtemp["YJX"].ToString()].CommodityName + "卖价等于" + strybjge.ToString();
                                            else
                                                _YuJingMessage = Global.CommodityData[drowtemp["YJX"].ToString()].CommodityName + "卖价等于" + strybjge.ToString();
                                            YuJingCfcs(YuJingHH);
                                        }
                                        break;
                                    case "5":
                                        if (Convert.ToDecimal(dicCommDataTemp[drowtemp["YJX"].ToString()].SellPrice.ToString()) < Convert.ToDecimal(strybjge))
                                        {
                                            //触发预警
                                            _dqz = dicCommDataTemp[drowtemp["YJX"].ToString()].SellPrice.ToString();
                                            if (dataProcess.IsAgency)
                                                _YuJingMessage = Global.AgencyCommodityData[drowtemp["YJX"].ToString()].CommodityName + "卖价小于" + strybjge.ToString();
                                            else
                                                _YuJingMessage = Global.CommodityData[drowtemp["YJX"].ToString()].CommodityName + "卖价小于" + strybjge.ToString();
                                            YuJingCfcs(YuJingHH);
                                        }
                                        break;
                                }
                                break;
                            #endregion
                            #region 会员指标预警
                            // Types 1 to 3 go to YuJingTypeOfOtherMember for common members and to
                            // YuJingTypeOfOther with a named fund field for everyone else. Type 4
                            // always goes to YuJingTypeOfOther with CurrentFL.
                            case "1":
                                if (dataProcess.sIdentity == Identity.CommonMember)
                                    YuJingTypeOfOtherMember(6, 3, strybjge, YuJingHH);
                                else
                                    YuJingTypeOfOther("FundRisk", strybjge, "风险", YuJingHH);
                                break;
                            case "2":
                                if (dataProcess.sIdentity == Identity.CommonMember)
                                    YuJingTypeOfOtherMember(1, 3, strybjge, YuJingHH);
                                else
                                    YuJingTypeOfOther("InitFund", strybjge, "当前权益", YuJingHH);
                                break;
                            case "3":
                                if (dataProcess.sIdentity == Identity.CommonMember)
                                    YuJingTypeOfOtherMember(2, 3, strybjge, YuJingHH);
                                else
                                    YuJingTypeOfOther("RealFund", strybjge, "可用保证金", YuJingHH);
                                break;
                            case "4":
                                YuJingTypeOfOther("CurrentFL", strybjge, "浮动盈亏", YuJingHH);
                                break;
                            #endregion
                        }
                    }
                    // YuJingHH counts the definitions processed, and _YuJingHH is set one ahead,
                    // wrapping to 1 once the count reaches the grid's row count. With three grid
                    // rows: 1 and 2 after the first, 2 and 3 after the second, 3 and 1 after the
                    // third.
                    YuJingHH += 1;
                    if (YuJingHH >= dvgYJInfoF9.Rows.Count)
                        _YuJingHH = 1;
                    else
                        _YuJingHH = YuJingHH + 1;

                }

            }
            catch (Exception ex)
            {
                // An exception, such as a malformed YJYXSD or a quote key not in the dictionary,
                // is logged and ends this pass over the remaining definitions.
                Logger.wirte(ex);
            }
        }
        //预警提示
        private void YuJingNotifier()
        {
            try
            {
                if (this != null)
                {
                    // The working directory is set to Global.CurrentDirectory first. BeginInvoke
                    // only posts YuJingRealNotifier to the form's UI thread, so this method
                    // returns without waiting for the check.
                    System.Environment.CurrentDirectory = Global.CurrentDirectory;
                    this.HandleCreated();
                    CallbackYuJingInfo callbackyzinfo = new CallbackYuJingInfo(YuJingRealNotifier);
                    this.BeginInvoke(callbackyzinfo);
                }
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }
        //通过委托调用YuJingMessage.cs 类里的BindData方法
        private void YuJingBind()
        {
            //通用方法
            if (yujingmessage == null)
                yujingmessage = new YuJingMessage();
            // BindData always runs on the one shared yujingmessage instance, which is created here
            // only when none exists yet.
            yujingmessage.BindData();

        }
        #region 使用线程创建预警框
        private void CallbackYuJingMessage(object state)
        {
            // Runs on a thread-pool thread queued by YuJingShowMessage, with a ThreadPoolParameter
            // as state.
            AutoResetEvent are = null;
            try
            {
                // While YuJingMessageflag is set, another worker returns at once.
                if (YuJingMessageflag)
                    return;

                YuJingMessageflag = true;
                ThreadPoolParameter tpParameter = (ThreadPoolParameter)state;
                are = tpParameter.Semaphores;
                // The event is reset before callbackyujing (set to YuJingBind just before queuing)
                // is posted, and the finally block sets it again. BeginInvoke does not wait, so
                // the event is signalled once the call is posted, not when BindData has finished.
                are.Reset();
                this.HandleCreated();
                this.BeginInvoke(callbackyujing);
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
            finally
            {
                if (are != null)
                {
                    are.Set();
                }
                YuJingMessageflag = false;
            }
        }
        #endregion
        //预警提示
        private void YuJingShowMessage()
        {
            try
            {
                //预警弹出框
                if (_YuJingCurrentRow["YJFS"].ToString().Substring(0, 1) == "0")
                {
                    // A '0' in the first YJFS position shows a popup, and WriteMessage runs before
                    // either window path below.
                    WriteMessage();

                    #region 使用线程创建预警框,以提高速度

                    // When Global.YuJingFlag is false, a new YuJingMessage window is opened in the
                    // bottom-right corner of the work area. Otherwise the existing window is
                    // rebound through the thread-pool worker.
                    if (!Global.YuJingFlag)  //整体预警框
                    {
                        yujingmessage = new YuJingMessage();
                        yujingmessage.Font = this.SysFont;

                        Rectangle rt = new Rectangle();
                        SystemParametersInfo(SPI_GETWORKAREA, 0, ref rt, 0);
                        Rectangle rt1 = yujingmessage.Bounds;
                        // The window is placed at the work area size minus its own size. Example:
                        // a 1920 by 1040 work area and a 300 by 200 window put it at (1620, 840).
                        Int32 fWidth = rt.Width - rt1.Width;
                        Int32 fHeng = rt.Height - rt1.Height;
                        yujingmessage.Show();
                        MoveWindow(yujingmessage.Handle.ToInt32(), fWidth, fHeng, yujingmessage.Width, yujingmessage.Height, 1);
                    }
                    else
                    {
                        callbackyujing = new CallbackYuJing(YuJingBind);

                        ThreadPoolParameter tpParameter = new ThreadPoolParameter();
                        // The AutoResetEvent under "YuJingShowMessage" is created on first use in
                        // the signalled state and reused by every later alert.
                        if (DictionarySemaphore.ContainsKey("YuJingShowMessage"))
                        {
                            tpParameter.Semaphores = (AutoResetEvent)DictionarySemaphore["YuJingShowMessage"];
                            tpParameter.obj = null;
                        }
                        else
                        {
                            DictionarySemaphore.Add("YuJingShowMessage", new AutoResetEvent(true));
                            tpParameter.Semaphores = (AutoResetEvent)DictionarySemaphore["YuJingShowMessage"];
                            tpParameter.obj = null;
                        }
                        WaitCallback callback = new WaitCallback(CallbackYuJingMessage);
                        ThreadPool.QueueUserWorkItem(callback, tpParameter);
                    }
                    #endregion
                }
                //预警声响
                if (_YuJingCurrentRow["YJFS"].ToString().Substring(1, 1) == "0")
                {
                    // A '0' in the second YJFS position plays the sound file whose path is stored
                    // in SYDZ. This test is separate from the popup test, so "00" does both.
                    PlaySound(_YuJingCurrentRow["SYDZ"].ToString(), 0, 0x00020001);
                }
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }
        //修改预警信息
        private void YuJingUpdateZJCFSJ(Int32 YuJingHH)
        {
            try
            {
                // The grid row is chosen by the YuJingHH argument, while the file row is found by
                // the ID in _YuJingCurrentRow. Both receive _DateTime as set by YuJingRealNotifier
                // in the current pass.
                dvgYJInfoF9.Rows[YuJingHH].Cells["ZJCFSJ"].Value = _DateTime;   //最近触发时间               
                string[] strColumns = new string[] { "ZJCFSJ" };
                string[] strColumnValues = new string[] { _DateTime };
                // If the file update fails, an alert is shown, but the grid cell above already
                // holds the new time.
                if (_XmlYJView.UpdateXmlRow(strColumns, strColumnValues, "ID", _YuJingCurrentRow["ID"].ToString()) == false)
                {
                    MessageForm messageform = new MessageForm("提示信息", "更新预警信息最近触发时间失败", 1, StatusBarType.Alert);
                    messageform.ShowDialog();
                    messageform.Dispose();
                }
            }
            catch (Exception ex)
            {
                Logger.wirte(ex);
            }
        }

    }
}
