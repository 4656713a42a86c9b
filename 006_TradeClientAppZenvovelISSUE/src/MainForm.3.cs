/*
 * Prepares the main form's appearance and layout. SetControlText fills captions and tooltips from
 * the resource manager, then shows, hides or moves controls according to Global.HTConfig settings
 * and the customer count. InitControlLayout copies the current sizes and positions of the
 * order-entry controls into controlLayout and sets the grid cell styles. SetFormSize places the
 * window across the bottom third of the screen. frmRRegister_Resize rescales the tab area for
 * screens that are 800 wide, or any width other than 1024. All four read shared globals
 * (resources, configuration, screen size) and write form state, with no return values.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.Collections.Generic;

using TradeInterface.Zenvovel.ISSUE.Object;
using TradeInterface.Zenvovel.ISSUE.DataStructures;
using TradeClientApp.Zenvovel.ISSUE.Library;
using ToolsLibrary.util;

namespace TradeClientApp.Zenvovel.ISSUE
{
    /// <summary>
    /// 客户端显示界面(继承System.Windows.Forms.Form)
    /// </summary>
    public partial class MainForm : System.Windows.Forms.Form
    {
        #region 控件设置
        private void SetControlText()
        {
            // The icon and images come from Global.M_ResourceManager. The help button is removed
            // when no file exists at helpProvider.HelpNamespace.
            this.Icon = (Icon)Global.M_ResourceManager.GetObject("Logo.ico");

            //帮助信息
            if (!System.IO.File.Exists(helpProvider.HelpNamespace))
                toolStrip.Items.Remove(toolStripButtonHelp);

            //放大镜按钮移除
            if (Global.HTConfig.ContainsKey("BillType"))
            {
                // The bill button is removed only when the BillType key exists and its value is
                // null, empty or "0"; when the key is missing the button stays.
                string reconciliationType = (string)Global.HTConfig["BillType"];

                if (reconciliationType == null || reconciliationType.Length == 0 || reconciliationType == "0")
                    toolStrip.Items.Remove(toolStripButtonBill);
            }
            //条件单
            if (Global.HTConfig.ContainsKey("ConditionOrder"))
            {
                // The condition-order button is hidden unless the value reads "true" in any letter
                // case; as with BillType, a missing key leaves it visible.
                string condorder = (string)Global.HTConfig["ConditionOrder"];
                if (condorder == null || condorder.ToLower() != "true")
                {
                    butConditionOrder.Visible = false;
                }
            }
            buttonUnLock.BackgroundImage = (Image)Global.M_ResourceManager.GetObject("TradeImg_UnlockButton");

            // Captions from here on are taken from resource strings by key. Several labels on
            // different pages share the TradeStr_CommodityCode and TradeStr_TrancCode keys.
            TabPageF2.Text = Global.M_ResourceManager.GetString("TradeStr_TabPageF2");
            TabPageF3.Text = Global.M_ResourceManager.GetString("TradeStr_TabPageF3");
            TabPageF4.Text = Global.M_ResourceManager.GetString("TradeStr_TabPageF4");
            TabPageF5.Text = Global.M_ResourceManager.GetString("TradeStr_TabPageF5");
            TabPageF6.Text = Global.M_ResourceManager.GetString("TradeStr_TabPageF6");
            TabPageF8.Text = Global.M_ResourceManager.GetString("TradeStr_TabPageF8");

            groupBoxUnTrade.Text = Global.M_ResourceManager.GetString("TradeStr_GroupBoxUnTrade");
            groupBoxTrade.Text = Global.M_ResourceManager.GetString("TradeStr_GroupBoxTrade");
            groupBoxF2.Text = Global.M_ResourceManager.GetString("TradeStr_GroupBoxF2");
            labelCommodityF2.Text = Global.M_ResourceManager.GetString("TradeStr_CommodityCode");
            labelTrancF2.Text = Global.M_ResourceManager.GetString("TradeStr_TrancCode");
            radioAllF2.Text = Global.M_ResourceManager.GetString("TradeStr_RadioAllF2");
            radioCancelF2.Text = Global.M_ResourceManager.GetString("TradeStr_RadioCancelF2");
            buttonSelF2.Text = Global.M_ResourceManager.GetString("TradeStr_ButtonSelF2");
            buttonAllF2.Text = Global.M_ResourceManager.GetString("TradeStr_ButtonAllF2");
            buttonCancelF2.Text = Global.M_ResourceManager.GetString("TradeStr_ButtonCancelF2");

            groupBoxF3.Text = Global.M_ResourceManager.GetString("TradeStr_GroupBoxF3");
            labelCommodityF3.Text = Global.M_ResourceManager.GetString("TradeStr_CommodityCode");
            labelTrancF3.Text = Global.M_ResourceManager.GetString("TradeStr_TrancCode");
            labelB_S.Text = Global.M_ResourceManager.GetString("TradeStr_LabelB_S");
            labelB_SF3.Text = Global.M_ResourceManager.GetString("TradeStr_LabelB_S");
            radioAllF3.Text = Global.M_ResourceManager.GetString("TradeStr_RadioAllF3");
            radioOF3.Text = Global.M_ResourceManager.GetString("TradeStr_radioOF3");
            radioLF3.Text = Global.M_ResourceManager.GetString("TradeStr_RadioLF3");
            buttonSelF3.Text = Global.M_ResourceManager.GetString("TradeStr_ButtonSelF3");

            groupBoxF4.Text = Global.M_ResourceManager.GetString("TradeStr_GroupBoxF4");
            labelCommodityF4.Text = Global.M_ResourceManager.GetString("TradeStr_CommodityCode");
            labelTrancF4.Text = Global.M_ResourceManager.GetString("TradeStr_TrancCode");
            buttonSelF4.Text = Global.M_ResourceManager.GetString("TradeStr_ButtonSelF4");

            labelB_SF5.Text = Global.M_ResourceManager.GetString("TradeStr_LabelB_S");
            radioHdCollect.Text = Global.M_ResourceManager.GetString("TradeStr_RadioHdCollect");
            radioHdDetail.Text = Global.M_ResourceManager.GetString("TradeStr_RadioHdDetail");

            groupBoxMoney.Text = Global.M_ResourceManager.GetString("TradeStr_GroupBoxMoney");
            buttonFundsTransfer.Text = Global.M_ResourceManager.GetString("TradeStr_ButtonFundsTransfer");
            buttonSelFundsF4.Text = Global.M_ResourceManager.GetString("TradeStr_ButtonSelFundsF4");

            groupBoxF7.Text = Global.M_ResourceManager.GetString("TradeStr_GroupBoxF7");
            labelCommodityF6.Text = Global.M_ResourceManager.GetString("TradeStr_CommodityCode");
            labelTrancF6.Text = Global.M_ResourceManager.GetString("TradeStr_TrancCode");
            buttonSel.Text = Global.M_ResourceManager.GetString("TradeStr_ButtonSel");
            selAll.Text = Global.M_ResourceManager.GetString("TradeStr_SelAll");
            buttonOrder6.Text = Global.M_ResourceManager.GetString("TradeStr_ButtonOrder6");
            buttonDel.Text = Global.M_ResourceManager.GetString("TradeStr_ButtonDel");

            groupBoxOrder.Text = Global.M_ResourceManager.GetString("TradeStr_GroupBoxOrder");
            labTrancCode.Text = Global.M_ResourceManager.GetString("TradeStr_TrancCode");
            labComCode.Text = Global.M_ResourceManager.GetString("TradeStr_CommodityCode");
            labelMarKet.Text = Global.M_ResourceManager.GetString("TradeStr_LabelMarKet");

            radioB.Text = Global.M_ResourceManager.GetString("TradeStr_RadioB");
            radioS.Text = Global.M_ResourceManager.GetString("TradeStr_RadioS");
            radioO.Text = Global.M_ResourceManager.GetString("TradeStr_RadioO");
            radioL.Text = Global.M_ResourceManager.GetString("TradeStr_RadioL");
            labPrice.Text = Global.M_ResourceManager.GetString("TradeStr_LabPrice");
            labQty.Text = Global.M_ResourceManager.GetString("TradeStr_LabQty");

            //行情交易界面显示修改
            if (Global.HTConfig.ContainsKey("DisplaySwitch"))
            {
                // With DisplaySwitch on (false is the fallback passed to Tools.StrToBool), the
                // price label text depends on IniData's AutoAddBSPQ and is drawn bold in dark
                // orange. Otherwise it keeps the TradeStr_LabPrice text set just above.
                if (Tools.StrToBool((string)Global.HTConfig["DisplaySwitch"], false))
                {
                    if (IniData.GetInstance().AutoAddBSPQ == true)
                    {
                        labPrice.Text = Global.M_ResourceManager.GetString("TradeStr_LabPrice1");
                    }
                    else
                    {
                        labPrice.Text = Global.M_ResourceManager.GetString("TradeStr_LabPrice2");
                    }
                    labPrice.Font = new System.Drawing.Font("宋体", 10.5F, FontStyle.Bold);
                    labPrice.ForeColor = System.Drawing.Color.DarkOrange;
                }
            }


            buttonOrder.Text = Global.M_ResourceManager.GetString("TradeStr_ButtonOrder");
            buttonAddPre.Text = Global.M_ResourceManager.GetString("TradeStr_ButtonAddPre");
            butKLine.Text = Global.M_ResourceManager.GetString("TradeStr_ButKLine");
            butMinLine.Text = Global.M_ResourceManager.GetString("TradeStr_ButMinLine");

            toolStripButtonOrder.ToolTipText = Global.M_ResourceManager.GetString("TradeStr_toolStripButtonOrder");
            toolStripButtonSet.ToolTipText = Global.M_ResourceManager.GetString("TradeStr_toolStripButtonSet");
            toolStripButtonMsg.ToolTipText = Global.M_ResourceManager.GetString("TradeStr_toolStripButtonMsg");
            toolStripButtonLock.ToolTipText = Global.M_ResourceManager.GetString("TradeStr_toolStripButtonLock");
            toolStripButtonHelp.ToolTipText = Global.M_ResourceManager.GetString("TradeStr_toolStripButtonHelp");
            toolStripButtonAbout.ToolTipText = Global.M_ResourceManager.GetString("TradeStr_toolStripButtonAbout");
            toolStripButtonExit.ToolTipText = Global.M_ResourceManager.GetString("TradeStr_toolStripButtonExit");

            // The close-mode radios take their captions from the first two entries of
            // Global.TimeFlagStrArr, so that array must hold at least two elements.
            rbCloseT.Text = Global.TimeFlagStrArr[0];
            rbCloseH.Text = Global.TimeFlagStrArr[1];

            // user.Text gets the resource prefix here, and Global.UserID is appended a few lines
            // down.
            user.Text = Global.M_ResourceManager.GetString("TradeStr_user");

            radioTradeDetail.Checked = true;
            this.Text = (string)Global.HTConfig["Title"];
            user.Text += Global.UserID;
            tbTranc.Text = Global.FirmID;
            MessageInfo.Visible = false;
            // The message overlay is fixed at 200 by 35 and placed left of and above centre. On a
            // form 1024 wide and 302 high, it lands at left (1024 - 200 - 300) / 2 = 262 and top
            // (302 - 35 - 100) / 2 = 83.
            MessageInfo.Size = new Size(200, 35);
            MessageInfo.Left = (this.Width - MessageInfo.Width - 300) / 2;
            MessageInfo.Top = (this.Height - MessageInfo.Height - 100) / 2;

            // The lock panel is centred on the form, with integer division dropping any odd pixel,
            // and starts hidden.
            panelLock.Left = (this.Width - panelLock.Width) / 2;
            panelLock.Top = (this.Height - panelLock.Height) / 2;
            panelLock.Visible = false;
            comboTranc.Focus();
            labelSpread.Text = "";
            labelLargestTN.Text = "";

            // An empty AddressTransfer value hides the funds-transfer button. A missing key yields
            // null, which does not equal "", so the button stays visible.
            if ((string)Global.HTConfig["AddressTransfer"] == "")
            {
                buttonFundsTransfer.Visible = false;
            }
            // With fewer than two customers, the trader selectors on each page are hidden and the
            // trader text box takes the commodity combo's width. The controls after them shift
            // left to close the gap: 150 pixels for the first group and 169 for the second.
            if (Global.CustomerCount < 2)
            {
                comboTranc.Visible = false;
                tbTranc.Size = new Size(comboCommodity.Width, 20);
                labelTrancF2.Visible = false;
                comboTrancF2.Visible = false;
                labelTrancF3.Visible = false;
                comboTrancF3.Visible = false;
                labelTrancF4.Visible = false;
                comboTrancF4.Visible = false;
                labelTrancF6.Visible = false;
                comTranc.Visible = false;

                //Tran选择label区消失后的位置调整
                labelB_SF3.Location = new Point(labelB_SF3.Location.X - 150, labelB_SF3.Location.Y);
                comboB_SF3.Location = new Point(comboB_SF3.Location.X - 150, comboB_SF3.Location.Y);
                labelB_SF5.Location = new Point(labelB_SF5.Location.X - 150, labelB_SF5.Location.Y);
                comboB_SF5.Location = new Point(comboB_SF5.Location.X - 150, comboB_SF5.Location.Y);
                groupBoxF2_1.Location = new Point(groupBoxF2_1.Location.X - 150, groupBoxF2_1.Location.Y);
                buttonSelF2.Location = new Point(buttonSelF2.Location.X - 150, buttonSelF2.Location.Y);
                buttonAllF2.Location = new Point(buttonAllF2.Location.X - 150, buttonAllF2.Location.Y);
                buttonCancelF2.Location = new Point(buttonCancelF2.Location.X - 150, buttonCancelF2.Location.Y);

                labelB_S.Location = new Point(labelB_S.Location.X - 169, labelB_S.Location.Y);
                comboB_S.Location = new Point(comboB_S.Location.X - 169, comboB_S.Location.Y);
                groupBoxF3_1.Location = new Point(groupBoxF3_1.Location.X - 169, groupBoxF3_1.Location.Y);
                buttonSelF3.Location = new Point(buttonSelF3.Location.X - 169, buttonSelF3.Location.Y);

            }

            //通知
            Image imgPic = (Image)Global.M_ResourceManager.GetObject("TradeImg_InfoPic");
            Image imgClose = (Image)Global.M_ResourceManager.GetObject("TradeImg_InfoClose");
            // The notifier is styled only when both images are found; otherwise it keeps its
            // defaults. Each image is copied into a new Bitmap. Pure blue (0, 0, 255) is passed as
            // the colour argument for both the background and the close button, with the close
            // button at (155, 88) and fixed title and content rectangles.
            if ((imgPic != null) && (imgClose != null))
            {
                Bitmap bmpPic = new Bitmap(imgPic);
                Bitmap bmpClose = new Bitmap(imgClose);

                this.Notifier.SetBackgroundBitmap(bmpPic, Color.FromArgb(0, 0, 255));
                this.Notifier.SetCloseBitmap(bmpClose, Color.FromArgb(0, 0, 255), new Point(155, 88));
                this.Notifier.TitleRectangle = new Rectangle(70, 100, 85, 22);
                this.Notifier.ContentRectangle = new Rectangle(20, 120, 200, 80);
                this.Notifier.AutoHide = true;
            }

            //界面滚动条
            if (Global.HTConfig.ContainsKey("AutoScrollMinSize"))
            {
                string strWidth = String.Empty;
                strWidth = Global.HTConfig["AutoScrollMinSize"].ToString().Trim();
                // The configured width is trimmed and parsed with 695 as the fallback. Only the
                // width of Panel1's minimum scroll size changes; its height is kept.
                int width = Tools.StrToInt(strWidth, 695);
                m_splitContainer.Panel1.AutoScrollMinSize = new System.Drawing.Size(width, m_splitContainer.Panel1.AutoScrollMinSize.Height);
            }

            // The message button is removed unconditionally at the end, even though its tooltip
            // was set above.
            toolStrip.Items.Remove(toolStripButtonMsg);
        }
        #endregion

        #region 设置控件布局
        private void InitControlLayout()
        {
            // Records the widths and left positions of the order-entry and commodity controls in
            // controlLayout. The values reflect whatever sizes the controls have at the moment
            // this runs.
            controlLayout.groupBoxOrder_Width = groupBoxOrder.Width;

            controlLayout.comboMarKet_Width = comboMarKet.Width;
            controlLayout.comboTranc_Width = comboTranc.Width;
            controlLayout.comboCommodity_Width = comboCommodity.Width;

            controlLayout.groupBoxB_S_Width = groupBoxB_S.Width;
            controlLayout.radioS_Left = radioS.Left;

            controlLayout.groupBoxO_L_Width = groupBoxO_L.Width;
            controlLayout.radioL_Left = radioL.Left;

            controlLayout.numericPrice_Width = numericPrice.Width;
            controlLayout.numericQty_Width = numericQty.Width;
            controlLayout.numericLPrice_Width = numericLPrice.Width;

            controlLayout.buttonAddPre_Left = buttonAddPre.Left;

            controlLayout.groupBoxCloseMode_Width = gbCloseMode.Width;
            controlLayout.radioCloseH_Left = rbCloseH.Left;

            controlLayout.groupBoxGNCommodit_Left = groupBoxGNCommodit.Left;
            controlLayout.groupBoxGNCommodit_Width = groupBoxGNCommodit.Width;

            controlLayout.butMinLine_Left = butMinLine.Left;

            // SkinImage is assigned on the ControlLayout type, not on the controlLayout field used
            // elsewhere in this method.
            ControlLayout.SkinImage = (Image)Global.M_ResourceManager.GetObject("TradeImg_Skin1");

            // Data cells are right-aligned blue text that does not wrap, with a light sky blue
            // selection; the column headers below are left-aligned on slate grey and do wrap.
            controlLayout.dataGridViewCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            controlLayout.dataGridViewCellStyle.BackColor = SystemColors.Window;
            controlLayout.dataGridViewCellStyle.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            controlLayout.dataGridViewCellStyle.ForeColor = System.Drawing.Color.Blue;
            controlLayout.dataGridViewCellStyle.SelectionBackColor = System.Drawing.Color.LightSkyBlue;
            controlLayout.dataGridViewCellStyle.SelectionForeColor = SystemColors.ControlText;
            controlLayout.dataGridViewCellStyle.WrapMode = DataGridViewTriState.False;
            controlLayout.columnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            controlLayout.columnHeadersDefaultCellStyle.BackColor = System.Drawing.Color.LightSlateGray;
            controlLayout.columnHeadersDefaultCellStyle.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            controlLayout.columnHeadersDefaultCellStyle.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            controlLayout.columnHeadersDefaultCellStyle.SelectionBackColor = System.Drawing.Color.LightSteelBlue;
            controlLayout.columnHeadersDefaultCellStyle.SelectionForeColor = SystemColors.HighlightText;
            controlLayout.columnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.True;
        }
        #endregion

        //窗口大小
        private void SetFormSize()
        {
            // The window spans the full screen width and one third of its height plus 46 pixels,
            // placed so its bottom edge meets the bottom of the screen. For a 768-pixel-high
            // screen: 768 / 3 = 256, height 302, top 768 - 256 - 46 = 466. The order and commodity
            // group boxes are then stretched to the form height.
            Size = new System.Drawing.Size(Global.screenWidth, Global.screenHight / 3 + 46);
            this.Location = new System.Drawing.Point(0, Global.screenHight - Global.screenHight / 3 - 46);

            groupBoxOrder.Height = this.Height;
            groupBoxGNCommodit.Height = this.Height;
        }

        #region 窗体大小变化
        private void frmRRegister_Resize()
        {
            //800×600
            if (Convert.ToDecimal(Global.screenWidth) / Convert.ToDecimal(800) == 1)
            {
                // This branch runs only when the screen width is exactly 800, since only then does
                // width / 800 equal 1. The ratio uses tabMain's old width, so it must be computed
                // before tabMain is resized; every control on TabPageF6 is then scaled by it. With
                // a 250-pixel order box, a 150-pixel commodity box and a 500-pixel tab area, the
                // ratio is 400 / 500 = 0.8. tabMain becomes 400, and a control at left 100, width
                // 200 moves to left 80, width 160.
                decimal widthRatio = Convert.ToDecimal(Global.screenWidth - groupBoxOrder.Width - groupBoxGNCommodit.Width) / Convert.ToDecimal(tabMain.Width);
                tabMain.Width = Global.screenWidth - groupBoxOrder.Width - groupBoxGNCommodit.Width;
                info.Width = tabMain.Width - 5;
                // The order group box is placed directly to the right of the narrowed tab area.
                groupBoxOrder.Location = new System.Drawing.Point(tabMain.Width, 1);
                //委托控件行
                foreach (Control ctr in TabPageF6.Controls)
                {
                    ctr.Left = Convert.ToInt32((decimal)ctr.Left * widthRatio);
                    ctr.Width = Convert.ToInt32((decimal)ctr.Width * widthRatio);
                }
            }
            //1024×768
            else if (Convert.ToDecimal(Global.screenWidth) / Convert.ToDecimal(1024) != 1)
            {
                // Runs for any width other than 800 and 1024; at exactly 1024 nothing changes.
                // screenWidthFl holds the width relative to 1024, for example 1280 / 1024 = 1.25.
                // The tab area takes the width left beside the two group boxes, less 15 pixels.
                screenWidthFl = Convert.ToDecimal(Global.screenWidth) / Convert.ToDecimal(1024);
                tabMain.Width = Global.screenWidth - groupBoxOrder.Width - groupBoxGNCommodit.Width - 15;
                // The info label gets the width left in the status area after the user, status and
                // time items, less 22 pixels.
                info.Width = statusInfo.Width - user.Width - status.Width - time.Width - 22;
            }
        }
        #endregion
    }
}
