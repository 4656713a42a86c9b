using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Serialization;
using ComboBoxEx = OwnDrawControl.Zenvovel.Control.MyComboBox.ComboBoxEx;
using NumericUpDownEx = OwnDrawControl.Zenvovel.Control.MyNumericUpDown.NumericUpDownEx;

namespace TradeClientApp.Zenvovel.ISSUE.MyControl
{
    public partial class OrderInfo : UserControl
    {
        #region
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OrderInfo));
            this.labComOrderB = new System.Windows.Forms.Label();
            this.TlpOrderData = new System.Windows.Forms.TableLayoutPanel();
            this.panelDataS = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.labFourRatioS = new System.Windows.Forms.Label();
            this.labFiveRatioS = new System.Windows.Forms.Label();
            this.labThreeRatioS = new System.Windows.Forms.Label();
            this.labOneRatioS = new System.Windows.Forms.Label();
            this.labTwoRatioS = new System.Windows.Forms.Label();
            this.labOneNumS = new System.Windows.Forms.Label();
            this.labTwoNumS = new System.Windows.Forms.Label();
            this.labThreeNumS = new System.Windows.Forms.Label();
            this.labFourNumS = new System.Windows.Forms.Label();
            this.labFiveNumS = new System.Windows.Forms.Label();
            this.BtnLockPriceB = new ButtonTemp();
            this.labOnePriceS = new System.Windows.Forms.Label();
            this.labTwoPriceS = new System.Windows.Forms.Label();
            this.labThreePriceS = new System.Windows.Forms.Label();
            this.labFourPriceS = new System.Windows.Forms.Label();
            this.labFivePriceS = new System.Windows.Forms.Label();
            this.lbOneS = new System.Windows.Forms.Label();
            this.lbTwoS = new System.Windows.Forms.Label();
            this.lbThreeS = new System.Windows.Forms.Label();
            this.lbFourS = new System.Windows.Forms.Label();
            this.lbFiveS = new System.Windows.Forms.Label();
            this.panelBDataB = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.labFiveRatioB = new System.Windows.Forms.Label();
            this.labFourRatioB = new System.Windows.Forms.Label();
            this.labThreeRatioB = new System.Windows.Forms.Label();
            this.labOneRatioB = new System.Windows.Forms.Label();
            this.labTwoRatioB = new System.Windows.Forms.Label();
            this.labFiveNumB = new System.Windows.Forms.Label();
            this.labFourNumB = new System.Windows.Forms.Label();
            this.labThreeNumB = new System.Windows.Forms.Label();
            this.labTwoNumB = new System.Windows.Forms.Label();
            this.BtnLockNumB = new ButtonTemp();
            this.labOneNumB = new System.Windows.Forms.Label();
            this.labFivePriceB = new System.Windows.Forms.Label();
            this.labFourPriceB = new System.Windows.Forms.Label();
            this.labThreePriceB = new System.Windows.Forms.Label();
            this.labTwoPriceB = new System.Windows.Forms.Label();
            this.labOnePriceB = new System.Windows.Forms.Label();
            this.lbFiveB = new System.Windows.Forms.Label();
            this.lbFourB = new System.Windows.Forms.Label();
            this.lbThreeB = new System.Windows.Forms.Label();
            this.lbTwoB = new System.Windows.Forms.Label();
            this.lbOneB = new System.Windows.Forms.Label();
            this.panelIncrease = new System.Windows.Forms.Panel();
            this.labGrowDegree = new System.Windows.Forms.Label();
            this.lbIncrease = new System.Windows.Forms.Label();
            this.labNewest = new System.Windows.Forms.Label();
            this.lbNewest = new System.Windows.Forms.Label();
            this.panelUpAndDown = new System.Windows.Forms.Panel();
            this.labGrowStop = new System.Windows.Forms.Label();
            this.labDownStop = new System.Windows.Forms.Label();
            this.lbDownStop = new System.Windows.Forms.Label();
            this.lbUpStop = new System.Windows.Forms.Label();
            this.labMaxNum = new System.Windows.Forms.Label();
            this.labNumB = new System.Windows.Forms.Label();
            this.labPriceB = new System.Windows.Forms.Label();
            this.labComNameB = new System.Windows.Forms.Label();
            this.labComCodeB = new System.Windows.Forms.Label();
            this.panelB = new System.Windows.Forms.Panel();
            this.BtnRefresh = new ButtonTemp();
            this.lbHoldFunds = new System.Windows.Forms.Label();
            this.lbEnableUseFund = new System.Windows.Forms.Label();
            this.lbSumFunds = new System.Windows.Forms.Label();
            this.lbSumFund = new System.Windows.Forms.Label();
            this.lbEnableFunds = new System.Windows.Forms.Label();
            this.lbEnableFund = new System.Windows.Forms.Label();
            this.lbEnableUseFunds = new System.Windows.Forms.Label();
            this.lbHoldFund = new System.Windows.Forms.Label();
            this.BtnB = new ButtonTemp();
            this.BtnReset = new ButtonTemp();
            this.gbTimeFlag = new System.Windows.Forms.GroupBox();
            this.rbHistoryS = new System.Windows.Forms.RadioButton();
            this.rbTodayS = new System.Windows.Forms.RadioButton();
            this.NudAssignPrice = new System.Windows.Forms.NumericUpDown();
            this.lbAssignPrice = new System.Windows.Forms.Label();
            this.radPrePayS = new System.Windows.Forms.RadioButton();
            this.radPrePayB = new System.Windows.Forms.RadioButton();
            this.cobComNameB = new ComboBoxEx();
            this.cobComCodeB = new ComboBoxEx();
            this.NudNumB = new NumericUpDownEx();
            this.NudPriceB = new NumericUpDownEx();
            this.panelS = new System.Windows.Forms.Panel();
            this.BtnS = new ButtonTemp();
            this.BtnLockNumS = new ButtonTemp();
            this.BtnResetS = new ButtonTemp();
            this.BtnLockPriceS = new ButtonTemp();

            this.cobComNameS = new ComboBoxEx();
            this.CobComCodeS = new ComboBoxEx();
            this.labComOrderS = new System.Windows.Forms.Label();
            this.NudNumS = new NumericUpDownEx();
            this.NudPriceS = new NumericUpDownEx();
            this.labComCodeS = new System.Windows.Forms.Label();
            this.labComNameS = new System.Windows.Forms.Label();
            this.labPriceS = new System.Windows.Forms.Label();
            this.labNumS = new System.Windows.Forms.Label();
            this.labMaxNumS = new System.Windows.Forms.Label();
            this.gbTimeFlagR = new System.Windows.Forms.GroupBox();
            this.rbHistorySR = new System.Windows.Forms.RadioButton();
            this.rbTodaySR = new System.Windows.Forms.RadioButton();
            this.lbAssignPriceS = new System.Windows.Forms.Label();
            this.NudAssignPriceS = new System.Windows.Forms.NumericUpDown();
            this.contextMenuStripLock = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.TsmNotLock = new System.Windows.Forms.ToolStripMenuItem();
            this.TsmOne = new System.Windows.Forms.ToolStripMenuItem();
            this.TsmTwo = new System.Windows.Forms.ToolStripMenuItem();
            this.TsmThree = new System.Windows.Forms.ToolStripMenuItem();
            this.TsmFour = new System.Windows.Forms.ToolStripMenuItem();
            this.TsmFive = new System.Windows.Forms.ToolStripMenuItem();
            this.TsmUpStop = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStripNum = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.TsmNumNotLock = new System.Windows.Forms.ToolStripMenuItem();
            this.TsmNumFull = new System.Windows.Forms.ToolStripMenuItem();
            this.TsmNumHalf = new System.Windows.Forms.ToolStripMenuItem();
            this.TsmNumThird = new System.Windows.Forms.ToolStripMenuItem();
            this.TsmNumQuarter = new System.Windows.Forms.ToolStripMenuItem();
            this.TsmNumFifth = new System.Windows.Forms.ToolStripMenuItem();
            this.TsmNumSixth = new System.Windows.Forms.ToolStripMenuItem();
            this.TsmNumDefine = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStripLockS = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.TsmNotLockS = new System.Windows.Forms.ToolStripMenuItem();
            this.TsmOneS = new System.Windows.Forms.ToolStripMenuItem();
            this.TsmTwoS = new System.Windows.Forms.ToolStripMenuItem();
            this.TsmThreeS = new System.Windows.Forms.ToolStripMenuItem();
            this.TsmFourS = new System.Windows.Forms.ToolStripMenuItem();
            this.TsmFiveS = new System.Windows.Forms.ToolStripMenuItem();
            this.TsmUpStopS = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStripNumS = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.TsmNumNotLockS = new System.Windows.Forms.ToolStripMenuItem();
            this.TsmNumFullS = new System.Windows.Forms.ToolStripMenuItem();
            this.TsmNumHalfS = new System.Windows.Forms.ToolStripMenuItem();
            this.TsmNumThirdS = new System.Windows.Forms.ToolStripMenuItem();
            this.TsmNumQuarterS = new System.Windows.Forms.ToolStripMenuItem();
            this.TsmNumFifthS = new System.Windows.Forms.ToolStripMenuItem();
            this.TsmNumSixthS = new System.Windows.Forms.ToolStripMenuItem();
            this.TsmNumDefineS = new System.Windows.Forms.ToolStripMenuItem();
            this.timerRefreshHQ = new System.Windows.Forms.Timer(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.TlpOrderData.SuspendLayout();
            this.panelDataS.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panelBDataB.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panelIncrease.SuspendLayout();
            this.panelUpAndDown.SuspendLayout();
            this.panelB.SuspendLayout();
            this.gbTimeFlag.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NudAssignPrice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NudNumB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NudPriceB)).BeginInit();
            this.panelS.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NudNumS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NudPriceS)).BeginInit();
            this.gbTimeFlagR.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NudAssignPriceS)).BeginInit();
            this.contextMenuStripLock.SuspendLayout();
            this.contextMenuStripNum.SuspendLayout();
            this.contextMenuStripLockS.SuspendLayout();
            this.contextMenuStripNumS.SuspendLayout();
            this.SuspendLayout();
            // 
            // labComOrderB
            // 
            this.labComOrderB.AutoSize = true;
            this.labComOrderB.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labComOrderB.ForeColor = System.Drawing.Color.Red;
            this.labComOrderB.Location = new System.Drawing.Point(134, 7);
            this.labComOrderB.Name = "labComOrderB";
            this.labComOrderB.Size = new System.Drawing.Size(89, 19);
            this.labComOrderB.TabIndex = 10;
            this.labComOrderB.Text = "买入商品";
            this.labComOrderB.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labComOrderB.Click += new System.EventHandler(this.labComOrderB_Click);
            // 
            // TlpOrderData
            // 
            this.TlpOrderData.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.TlpOrderData.ColumnCount = 1;
            this.TlpOrderData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TlpOrderData.Controls.Add(this.panelDataS, 0, 0);
            this.TlpOrderData.Controls.Add(this.panelBDataB, 0, 2);
            this.TlpOrderData.Controls.Add(this.panelIncrease, 0, 1);
            this.TlpOrderData.Controls.Add(this.panelUpAndDown, 0, 3);
            this.TlpOrderData.Location = new System.Drawing.Point(196, 203);
            this.TlpOrderData.Name = "TlpOrderData";
            this.TlpOrderData.RowCount = 4;
            this.TlpOrderData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 41F));
            this.TlpOrderData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9F));
            this.TlpOrderData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 41F));
            this.TlpOrderData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9F));
            this.TlpOrderData.Size = new System.Drawing.Size(217, 15);
            this.TlpOrderData.TabIndex = 12;
            this.TlpOrderData.Visible = false;
            // 
            // panelDataS
            // 
            this.panelDataS.Controls.Add(this.panel2);
            this.panelDataS.Controls.Add(this.labOneNumS);
            this.panelDataS.Controls.Add(this.labTwoNumS);
            this.panelDataS.Controls.Add(this.labThreeNumS);
            this.panelDataS.Controls.Add(this.labFourNumS);
            this.panelDataS.Controls.Add(this.labFiveNumS);
            this.panelDataS.Controls.Add(this.BtnLockPriceB);
            this.panelDataS.Controls.Add(this.labOnePriceS);
            this.panelDataS.Controls.Add(this.labTwoPriceS);
            this.panelDataS.Controls.Add(this.labThreePriceS);
            this.panelDataS.Controls.Add(this.labFourPriceS);
            this.panelDataS.Controls.Add(this.labFivePriceS);
            this.panelDataS.Controls.Add(this.lbOneS);
            this.panelDataS.Controls.Add(this.lbTwoS);
            this.panelDataS.Controls.Add(this.lbThreeS);
            this.panelDataS.Controls.Add(this.lbFourS);
            this.panelDataS.Controls.Add(this.lbFiveS);
            this.panelDataS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelDataS.Location = new System.Drawing.Point(4, 4);
            this.panelDataS.Name = "panelDataS";
            this.panelDataS.Size = new System.Drawing.Size(209, 1);
            this.panelDataS.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.labFourRatioS);
            this.panel2.Controls.Add(this.labFiveRatioS);
            this.panel2.Controls.Add(this.labThreeRatioS);
            this.panel2.Controls.Add(this.labOneRatioS);
            this.panel2.Controls.Add(this.labTwoRatioS);
            this.panel2.Location = new System.Drawing.Point(109, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(41, 80);
            this.panel2.TabIndex = 22;
            // 
            // labFourRatioS
            // 
            this.labFourRatioS.ForeColor = System.Drawing.Color.Maroon;
            this.labFourRatioS.Location = new System.Drawing.Point(0, 21);
            this.labFourRatioS.Name = "labFourRatioS";
            this.labFourRatioS.Size = new System.Drawing.Size(41, 10);
            this.labFourRatioS.TabIndex = 18;
            // 
            // labFiveRatioS
            // 
            this.labFiveRatioS.ForeColor = System.Drawing.Color.Maroon;
            this.labFiveRatioS.Location = new System.Drawing.Point(0, 7);
            this.labFiveRatioS.Name = "labFiveRatioS";
            this.labFiveRatioS.Size = new System.Drawing.Size(41, 10);
            this.labFiveRatioS.TabIndex = 19;
            // 
            // labThreeRatioS
            // 
            this.labThreeRatioS.ForeColor = System.Drawing.Color.Maroon;
            this.labThreeRatioS.Location = new System.Drawing.Point(0, 35);
            this.labThreeRatioS.Name = "labThreeRatioS";
            this.labThreeRatioS.Size = new System.Drawing.Size(41, 10);
            this.labThreeRatioS.TabIndex = 17;
            // 
            // labOneRatioS
            // 
            this.labOneRatioS.ForeColor = System.Drawing.Color.Maroon;
            this.labOneRatioS.Location = new System.Drawing.Point(0, 62);
            this.labOneRatioS.Name = "labOneRatioS";
            this.labOneRatioS.Size = new System.Drawing.Size(41, 10);
            this.labOneRatioS.TabIndex = 15;
            // 
            // labTwoRatioS
            // 
            this.labTwoRatioS.ForeColor = System.Drawing.Color.Maroon;
            this.labTwoRatioS.Location = new System.Drawing.Point(0, 49);
            this.labTwoRatioS.Name = "labTwoRatioS";
            this.labTwoRatioS.Size = new System.Drawing.Size(41, 10);
            this.labTwoRatioS.TabIndex = 16;
            // 
            // labOneNumS
            // 
            this.labOneNumS.Location = new System.Drawing.Point(158, 65);
            this.labOneNumS.Name = "labOneNumS";
            this.labOneNumS.Size = new System.Drawing.Size(50, 12);
            this.labOneNumS.TabIndex = 14;
            this.labOneNumS.Text = "-";
            this.labOneNumS.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labOneNumS.Click += new System.EventHandler(this.labOneNumS_Click);
            this.labOneNumS.MouseEnter += new System.EventHandler(this.labFiveS_MouseEnter);
            this.labOneNumS.MouseLeave += new System.EventHandler(this.labFiveS_MouseLeave);
            // 
            // labTwoNumS
            // 
            this.labTwoNumS.Location = new System.Drawing.Point(158, 50);
            this.labTwoNumS.Name = "labTwoNumS";
            this.labTwoNumS.Size = new System.Drawing.Size(50, 12);
            this.labTwoNumS.TabIndex = 13;
            this.labTwoNumS.Text = "-";
            this.labTwoNumS.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labTwoNumS.Click += new System.EventHandler(this.labTwoNumS_Click);
            this.labTwoNumS.MouseEnter += new System.EventHandler(this.labFiveS_MouseEnter);
            this.labTwoNumS.MouseLeave += new System.EventHandler(this.labFiveS_MouseLeave);
            // 
            // labThreeNumS
            // 
            this.labThreeNumS.Location = new System.Drawing.Point(158, 35);
            this.labThreeNumS.Name = "labThreeNumS";
            this.labThreeNumS.Size = new System.Drawing.Size(50, 12);
            this.labThreeNumS.TabIndex = 12;
            this.labThreeNumS.Text = "-";
            this.labThreeNumS.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labThreeNumS.Click += new System.EventHandler(this.labThreeNumS_Click);
            this.labThreeNumS.MouseEnter += new System.EventHandler(this.labFiveS_MouseEnter);
            this.labThreeNumS.MouseLeave += new System.EventHandler(this.labFiveS_MouseLeave);
            // 
            // labFourNumS
            // 
            this.labFourNumS.Location = new System.Drawing.Point(158, 19);
            this.labFourNumS.Name = "labFourNumS";
            this.labFourNumS.Size = new System.Drawing.Size(50, 12);
            this.labFourNumS.TabIndex = 11;
            this.labFourNumS.Text = "-";
            this.labFourNumS.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labFourNumS.Click += new System.EventHandler(this.labFourNumS_Click);
            this.labFourNumS.MouseEnter += new System.EventHandler(this.labFiveS_MouseEnter);
            this.labFourNumS.MouseLeave += new System.EventHandler(this.labFiveS_MouseLeave);
            // 
            // labFiveNumS
            // 
            this.labFiveNumS.Location = new System.Drawing.Point(158, 5);
            this.labFiveNumS.Name = "labFiveNumS";
            this.labFiveNumS.Size = new System.Drawing.Size(50, 12);
            this.labFiveNumS.TabIndex = 10;
            this.labFiveNumS.Text = "-";
            this.labFiveNumS.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labFiveNumS.Click += new System.EventHandler(this.labFiveNumS_Click);
            this.labFiveNumS.MouseEnter += new System.EventHandler(this.labFiveS_MouseEnter);
            this.labFiveNumS.MouseLeave += new System.EventHandler(this.labFiveS_MouseLeave);
            // 
            // BtnLockPriceB
            // 
            this.BtnLockPriceB.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BtnLockPriceB.BackgroundImage")));
            this.BtnLockPriceB.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.BtnLockPriceB.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(217)))), ((int)(((byte)(200)))));
            this.BtnLockPriceB.FlatAppearance.BorderSize = 0;
            this.BtnLockPriceB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnLockPriceB.Font = new System.Drawing.Font("宋体", 8.255F);
            this.BtnLockPriceB.ForeColor = System.Drawing.SystemColors.Control;
            this.BtnLockPriceB.Location = new System.Drawing.Point(34, 40);
            this.BtnLockPriceB.Margin = new System.Windows.Forms.Padding(0);
            this.BtnLockPriceB.Name = "BtnLockPriceB";
            this.BtnLockPriceB.Size = new System.Drawing.Size(19, 19);
            this.BtnLockPriceB.TabIndex = 0;
            this.BtnLockPriceB.TabStop = false;
            this.BtnLockPriceB.UseVisualStyleBackColor = false;
            this.BtnLockPriceB.Visible = false;
            this.BtnLockPriceB.Click += new System.EventHandler(this.button1_Click);
            // 
            // labOnePriceS
            // 
            this.labOnePriceS.Location = new System.Drawing.Point(30, 65);
            this.labOnePriceS.Name = "labOnePriceS";
            this.labOnePriceS.Size = new System.Drawing.Size(50, 12);
            this.labOnePriceS.TabIndex = 9;
            this.labOnePriceS.Text = "-";
            this.labOnePriceS.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labOnePriceS.Click += new System.EventHandler(this.labOnePriceS_Click);
            this.labOnePriceS.MouseEnter += new System.EventHandler(this.labFiveS_MouseEnter);
            this.labOnePriceS.MouseLeave += new System.EventHandler(this.labFiveS_MouseLeave);
            // 
            // labTwoPriceS
            // 
            this.labTwoPriceS.Location = new System.Drawing.Point(30, 50);
            this.labTwoPriceS.Name = "labTwoPriceS";
            this.labTwoPriceS.Size = new System.Drawing.Size(50, 12);
            this.labTwoPriceS.TabIndex = 8;
            this.labTwoPriceS.Text = "-";
            this.labTwoPriceS.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labTwoPriceS.Click += new System.EventHandler(this.labTwoPriceS_Click);
            this.labTwoPriceS.MouseEnter += new System.EventHandler(this.labFiveS_MouseEnter);
            this.labTwoPriceS.MouseLeave += new System.EventHandler(this.labFiveS_MouseLeave);
            // 
            // labThreePriceS
            // 
            this.labThreePriceS.Location = new System.Drawing.Point(30, 35);
            this.labThreePriceS.Name = "labThreePriceS";
            this.labThreePriceS.Size = new System.Drawing.Size(50, 12);
            this.labThreePriceS.TabIndex = 7;
            this.labThreePriceS.Text = "-";
            this.labThreePriceS.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labThreePriceS.Click += new System.EventHandler(this.labThreePriceS_Click);
            this.labThreePriceS.MouseEnter += new System.EventHandler(this.labFiveS_MouseEnter);
            this.labThreePriceS.MouseLeave += new System.EventHandler(this.labFiveS_MouseLeave);
            // 
            // labFourPriceS
            // 
            this.labFourPriceS.Location = new System.Drawing.Point(30, 18);
            this.labFourPriceS.Name = "labFourPriceS";
            this.labFourPriceS.Size = new System.Drawing.Size(50, 14);
            this.labFourPriceS.TabIndex = 6;
            this.labFourPriceS.Text = "-";
            this.labFourPriceS.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labFourPriceS.Click += new System.EventHandler(this.labFourPriceS_Click);
            this.labFourPriceS.MouseEnter += new System.EventHandler(this.labFiveS_MouseEnter);
            this.labFourPriceS.MouseLeave += new System.EventHandler(this.labFiveS_MouseLeave);
            // 
            // labFivePriceS
            // 
            this.labFivePriceS.Location = new System.Drawing.Point(30, 5);
            this.labFivePriceS.Name = "labFivePriceS";
            this.labFivePriceS.Size = new System.Drawing.Size(50, 12);
            this.labFivePriceS.TabIndex = 5;
            this.labFivePriceS.Text = "-";
            this.labFivePriceS.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labFivePriceS.Click += new System.EventHandler(this.labFivePriceS_Click);
            this.labFivePriceS.MouseEnter += new System.EventHandler(this.labFiveS_MouseEnter);
            this.labFivePriceS.MouseLeave += new System.EventHandler(this.labFiveS_MouseLeave);
            // 
            // lbOneS
            // 
            this.lbOneS.AutoSize = true;
            this.lbOneS.Location = new System.Drawing.Point(1, 65);
            this.lbOneS.Margin = new System.Windows.Forms.Padding(0);
            this.lbOneS.Name = "lbOneS";
            this.lbOneS.Size = new System.Drawing.Size(29, 12);
            this.lbOneS.TabIndex = 4;
            this.lbOneS.Text = "卖一";
            this.lbOneS.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbTwoS
            // 
            this.lbTwoS.AutoSize = true;
            this.lbTwoS.Location = new System.Drawing.Point(1, 50);
            this.lbTwoS.Margin = new System.Windows.Forms.Padding(0);
            this.lbTwoS.Name = "lbTwoS";
            this.lbTwoS.Size = new System.Drawing.Size(29, 12);
            this.lbTwoS.TabIndex = 3;
            this.lbTwoS.Text = "卖二";
            this.lbTwoS.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbThreeS
            // 
            this.lbThreeS.AutoSize = true;
            this.lbThreeS.Location = new System.Drawing.Point(1, 35);
            this.lbThreeS.Margin = new System.Windows.Forms.Padding(0);
            this.lbThreeS.Name = "lbThreeS";
            this.lbThreeS.Size = new System.Drawing.Size(29, 12);
            this.lbThreeS.TabIndex = 2;
            this.lbThreeS.Text = "卖三";
            this.lbThreeS.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbFourS
            // 
            this.lbFourS.AutoSize = true;
            this.lbFourS.Location = new System.Drawing.Point(1, 20);
            this.lbFourS.Margin = new System.Windows.Forms.Padding(0);
            this.lbFourS.Name = "lbFourS";
            this.lbFourS.Size = new System.Drawing.Size(29, 12);
            this.lbFourS.TabIndex = 1;
            this.lbFourS.Text = "卖四";
            this.lbFourS.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbFiveS
            // 
            this.lbFiveS.AutoSize = true;
            this.lbFiveS.Location = new System.Drawing.Point(1, 5);
            this.lbFiveS.Margin = new System.Windows.Forms.Padding(0);
            this.lbFiveS.Name = "lbFiveS";
            this.lbFiveS.Size = new System.Drawing.Size(29, 12);
            this.lbFiveS.TabIndex = 10;
            this.lbFiveS.Text = "卖五";
            this.lbFiveS.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelBDataB
            // 
            this.panelBDataB.Controls.Add(this.panel6);
            this.panelBDataB.Controls.Add(this.labFiveNumB);
            this.panelBDataB.Controls.Add(this.labFourNumB);
            this.panelBDataB.Controls.Add(this.labThreeNumB);
            this.panelBDataB.Controls.Add(this.labTwoNumB);
            this.panelBDataB.Controls.Add(this.BtnLockNumB);
            this.panelBDataB.Controls.Add(this.labOneNumB);
            this.panelBDataB.Controls.Add(this.labFivePriceB);
            this.panelBDataB.Controls.Add(this.labFourPriceB);
            this.panelBDataB.Controls.Add(this.labThreePriceB);
            this.panelBDataB.Controls.Add(this.labTwoPriceB);
            this.panelBDataB.Controls.Add(this.labOnePriceB);
            this.panelBDataB.Controls.Add(this.lbFiveB);
            this.panelBDataB.Controls.Add(this.lbFourB);
            this.panelBDataB.Controls.Add(this.lbThreeB);
            this.panelBDataB.Controls.Add(this.lbTwoB);
            this.panelBDataB.Controls.Add(this.lbOneB);
            this.panelBDataB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelBDataB.Location = new System.Drawing.Point(4, 10);
            this.panelBDataB.Name = "panelBDataB";
            this.panelBDataB.Size = new System.Drawing.Size(209, 1);
            this.panelBDataB.TabIndex = 2;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.labFiveRatioB);
            this.panel6.Controls.Add(this.labFourRatioB);
            this.panel6.Controls.Add(this.labThreeRatioB);
            this.panel6.Controls.Add(this.labOneRatioB);
            this.panel6.Controls.Add(this.labTwoRatioB);
            this.panel6.Location = new System.Drawing.Point(109, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(41, 80);
            this.panel6.TabIndex = 23;
            // 
            // labFiveRatioB
            // 
            this.labFiveRatioB.ForeColor = System.Drawing.Color.Maroon;
            this.labFiveRatioB.Location = new System.Drawing.Point(0, 63);
            this.labFiveRatioB.Name = "labFiveRatioB";
            this.labFiveRatioB.Size = new System.Drawing.Size(41, 10);
            this.labFiveRatioB.TabIndex = 20;
            // 
            // labFourRatioB
            // 
            this.labFourRatioB.ForeColor = System.Drawing.Color.Maroon;
            this.labFourRatioB.Location = new System.Drawing.Point(0, 49);
            this.labFourRatioB.Name = "labFourRatioB";
            this.labFourRatioB.Size = new System.Drawing.Size(41, 10);
            this.labFourRatioB.TabIndex = 20;
            // 
            // labThreeRatioB
            // 
            this.labThreeRatioB.ForeColor = System.Drawing.Color.Maroon;
            this.labThreeRatioB.Location = new System.Drawing.Point(0, 35);
            this.labThreeRatioB.Name = "labThreeRatioB";
            this.labThreeRatioB.Size = new System.Drawing.Size(41, 10);
            this.labThreeRatioB.TabIndex = 20;
            // 
            // labOneRatioB
            // 
            this.labOneRatioB.ForeColor = System.Drawing.Color.Maroon;
            this.labOneRatioB.Location = new System.Drawing.Point(0, 7);
            this.labOneRatioB.Name = "labOneRatioB";
            this.labOneRatioB.Size = new System.Drawing.Size(41, 10);
            this.labOneRatioB.TabIndex = 20;
            // 
            // labTwoRatioB
            // 
            this.labTwoRatioB.ForeColor = System.Drawing.Color.Maroon;
            this.labTwoRatioB.Location = new System.Drawing.Point(0, 21);
            this.labTwoRatioB.Name = "labTwoRatioB";
            this.labTwoRatioB.Size = new System.Drawing.Size(41, 10);
            this.labTwoRatioB.TabIndex = 20;
            // 
            // labFiveNumB
            // 
            this.labFiveNumB.Location = new System.Drawing.Point(158, 65);
            this.labFiveNumB.Name = "labFiveNumB";
            this.labFiveNumB.Size = new System.Drawing.Size(50, 12);
            this.labFiveNumB.TabIndex = 14;
            this.labFiveNumB.Text = "-";
            this.labFiveNumB.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labFiveNumB.Click += new System.EventHandler(this.labFiveNumB_Click);
            this.labFiveNumB.MouseEnter += new System.EventHandler(this.labFiveS_MouseEnter);
            this.labFiveNumB.MouseLeave += new System.EventHandler(this.labFiveS_MouseLeave);
            // 
            // labFourNumB
            // 
            this.labFourNumB.Location = new System.Drawing.Point(158, 50);
            this.labFourNumB.Name = "labFourNumB";
            this.labFourNumB.Size = new System.Drawing.Size(50, 12);
            this.labFourNumB.TabIndex = 13;
            this.labFourNumB.Text = "-";
            this.labFourNumB.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labFourNumB.Click += new System.EventHandler(this.labFourNumB_Click);
            this.labFourNumB.MouseEnter += new System.EventHandler(this.labFiveS_MouseEnter);
            this.labFourNumB.MouseLeave += new System.EventHandler(this.labFiveS_MouseLeave);
            // 
            // labThreeNumB
            // 
            this.labThreeNumB.Location = new System.Drawing.Point(158, 35);
            this.labThreeNumB.Name = "labThreeNumB";
            this.labThreeNumB.Size = new System.Drawing.Size(50, 12);
            this.labThreeNumB.TabIndex = 12;
            this.labThreeNumB.Text = "-";
            this.labThreeNumB.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labThreeNumB.Click += new System.EventHandler(this.labThreeNumB_Click);
            this.labThreeNumB.MouseEnter += new System.EventHandler(this.labFiveS_MouseEnter);
            this.labThreeNumB.MouseLeave += new System.EventHandler(this.labFiveS_MouseLeave);
            // 
            // labTwoNumB
            // 
            this.labTwoNumB.Location = new System.Drawing.Point(158, 20);
            this.labTwoNumB.Name = "labTwoNumB";
            this.labTwoNumB.Size = new System.Drawing.Size(50, 12);
            this.labTwoNumB.TabIndex = 11;
            this.labTwoNumB.Text = "-";
            this.labTwoNumB.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labTwoNumB.Click += new System.EventHandler(this.labTwoNumB_Click);
            this.labTwoNumB.MouseEnter += new System.EventHandler(this.labFiveS_MouseEnter);
            this.labTwoNumB.MouseLeave += new System.EventHandler(this.labFiveS_MouseLeave);
            // 
            // BtnLockNumB
            // 
            this.BtnLockNumB.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BtnLockNumB.BackgroundImage")));
            this.BtnLockNumB.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.BtnLockNumB.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(217)))), ((int)(((byte)(200)))));
            this.BtnLockNumB.FlatAppearance.BorderSize = 0;
            this.BtnLockNumB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnLockNumB.ForeColor = System.Drawing.Color.Black;
            this.BtnLockNumB.Location = new System.Drawing.Point(61, 27);
            this.BtnLockNumB.Name = "BtnLockNumB";
            this.BtnLockNumB.Size = new System.Drawing.Size(19, 19);
            this.BtnLockNumB.TabIndex = 16;
            this.BtnLockNumB.TabStop = false;
            this.BtnLockNumB.UseVisualStyleBackColor = true;
            this.BtnLockNumB.Visible = false;
            this.BtnLockNumB.Click += new System.EventHandler(this.button2_Click);
            // 
            // labOneNumB
            // 
            this.labOneNumB.Location = new System.Drawing.Point(158, 5);
            this.labOneNumB.Name = "labOneNumB";
            this.labOneNumB.Size = new System.Drawing.Size(50, 12);
            this.labOneNumB.TabIndex = 10;
            this.labOneNumB.Text = "-";
            this.labOneNumB.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labOneNumB.Click += new System.EventHandler(this.labOneNumB_Click);
            this.labOneNumB.MouseEnter += new System.EventHandler(this.labFiveS_MouseEnter);
            this.labOneNumB.MouseLeave += new System.EventHandler(this.labFiveS_MouseLeave);
            // 
            // labFivePriceB
            // 
            this.labFivePriceB.Location = new System.Drawing.Point(30, 65);
            this.labFivePriceB.Name = "labFivePriceB";
            this.labFivePriceB.Size = new System.Drawing.Size(50, 12);
            this.labFivePriceB.TabIndex = 9;
            this.labFivePriceB.Text = "-";
            this.labFivePriceB.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labFivePriceB.Click += new System.EventHandler(this.labFivePriceB_Click);
            this.labFivePriceB.MouseEnter += new System.EventHandler(this.labFiveS_MouseEnter);
            this.labFivePriceB.MouseLeave += new System.EventHandler(this.labFiveS_MouseLeave);
            // 
            // labFourPriceB
            // 
            this.labFourPriceB.Location = new System.Drawing.Point(30, 50);
            this.labFourPriceB.Name = "labFourPriceB";
            this.labFourPriceB.Size = new System.Drawing.Size(50, 12);
            this.labFourPriceB.TabIndex = 8;
            this.labFourPriceB.Text = "-";
            this.labFourPriceB.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labFourPriceB.Click += new System.EventHandler(this.labFourPriceB_Click);
            this.labFourPriceB.MouseEnter += new System.EventHandler(this.labFiveS_MouseEnter);
            this.labFourPriceB.MouseLeave += new System.EventHandler(this.labFiveS_MouseLeave);
            // 
            // labThreePriceB
            // 
            this.labThreePriceB.Location = new System.Drawing.Point(30, 35);
            this.labThreePriceB.Name = "labThreePriceB";
            this.labThreePriceB.Size = new System.Drawing.Size(50, 12);
            this.labThreePriceB.TabIndex = 7;
            this.labThreePriceB.Text = "-";
            this.labThreePriceB.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labThreePriceB.Click += new System.EventHandler(this.labThreePriceB_Click);
            this.labThreePriceB.MouseEnter += new System.EventHandler(this.labFiveS_MouseEnter);
            this.labThreePriceB.MouseLeave += new System.EventHandler(this.labFiveS_MouseLeave);
            // 
            // labTwoPriceB
            // 
            this.labTwoPriceB.Location = new System.Drawing.Point(30, 20);
            this.labTwoPriceB.Name = "labTwoPriceB";
            this.labTwoPriceB.Size = new System.Drawing.Size(50, 12);
            this.labTwoPriceB.TabIndex = 6;
            this.labTwoPriceB.Text = "-";
            this.labTwoPriceB.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labTwoPriceB.Click += new System.EventHandler(this.labTwoPriceB_Click);
            this.labTwoPriceB.MouseEnter += new System.EventHandler(this.labFiveS_MouseEnter);
            this.labTwoPriceB.MouseLeave += new System.EventHandler(this.labFiveS_MouseLeave);
            // 
            // labOnePriceB
            // 
            this.labOnePriceB.Location = new System.Drawing.Point(30, 5);
            this.labOnePriceB.Name = "labOnePriceB";
            this.labOnePriceB.Size = new System.Drawing.Size(50, 12);
            this.labOnePriceB.TabIndex = 5;
            this.labOnePriceB.Text = "-";
            this.labOnePriceB.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labOnePriceB.Click += new System.EventHandler(this.labOnePriceB_Click);
            this.labOnePriceB.MouseEnter += new System.EventHandler(this.labFiveS_MouseEnter);
            this.labOnePriceB.MouseLeave += new System.EventHandler(this.labFiveS_MouseLeave);
            // 
            // lbFiveB
            // 
            this.lbFiveB.AutoSize = true;
            this.lbFiveB.Location = new System.Drawing.Point(1, 65);
            this.lbFiveB.Margin = new System.Windows.Forms.Padding(0);
            this.lbFiveB.Name = "lbFiveB";
            this.lbFiveB.Size = new System.Drawing.Size(29, 12);
            this.lbFiveB.TabIndex = 4;
            this.lbFiveB.Text = "买五";
            this.lbFiveB.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbFourB
            // 
            this.lbFourB.AutoSize = true;
            this.lbFourB.Location = new System.Drawing.Point(1, 50);
            this.lbFourB.Margin = new System.Windows.Forms.Padding(0);
            this.lbFourB.Name = "lbFourB";
            this.lbFourB.Size = new System.Drawing.Size(29, 12);
            this.lbFourB.TabIndex = 3;
            this.lbFourB.Text = "买四";
            this.lbFourB.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbThreeB
            // 
            this.lbThreeB.AutoSize = true;
            this.lbThreeB.Location = new System.Drawing.Point(1, 35);
            this.lbThreeB.Margin = new System.Windows.Forms.Padding(0);
            this.lbThreeB.Name = "lbThreeB";
            this.lbThreeB.Size = new System.Drawing.Size(29, 12);
            this.lbThreeB.TabIndex = 2;
            this.lbThreeB.Text = "买三";
            this.lbThreeB.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbTwoB
            // 
            this.lbTwoB.AutoSize = true;
            this.lbTwoB.Location = new System.Drawing.Point(1, 20);
            this.lbTwoB.Margin = new System.Windows.Forms.Padding(0);
            this.lbTwoB.Name = "lbTwoB";
            this.lbTwoB.Size = new System.Drawing.Size(29, 12);
            this.lbTwoB.TabIndex = 1;
            this.lbTwoB.Text = "买二";
            this.lbTwoB.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbOneB
            // 
            this.lbOneB.AutoSize = true;
            this.lbOneB.Location = new System.Drawing.Point(1, 5);
            this.lbOneB.Margin = new System.Windows.Forms.Padding(0);
            this.lbOneB.Name = "lbOneB";
            this.lbOneB.Size = new System.Drawing.Size(29, 12);
            this.lbOneB.TabIndex = 10;
            this.lbOneB.Text = "买一";
            this.lbOneB.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelIncrease
            // 
            this.panelIncrease.Controls.Add(this.labGrowDegree);
            this.panelIncrease.Controls.Add(this.lbIncrease);
            this.panelIncrease.Controls.Add(this.labNewest);
            this.panelIncrease.Controls.Add(this.lbNewest);
            this.panelIncrease.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelIncrease.Location = new System.Drawing.Point(4, 9);
            this.panelIncrease.Name = "panelIncrease";
            this.panelIncrease.Size = new System.Drawing.Size(209, 1);
            this.panelIncrease.TabIndex = 3;
            // 
            // labGrowDegree
            // 
            this.labGrowDegree.Location = new System.Drawing.Point(158, 0);
            this.labGrowDegree.Name = "labGrowDegree";
            this.labGrowDegree.Size = new System.Drawing.Size(50, 12);
            this.labGrowDegree.TabIndex = 3;
            this.labGrowDegree.Text = "-";
            this.labGrowDegree.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labGrowDegree.MouseEnter += new System.EventHandler(this.labFiveS_MouseEnter);
            this.labGrowDegree.MouseLeave += new System.EventHandler(this.labFiveS_MouseLeave);
            // 
            // lbIncrease
            // 
            this.lbIncrease.AutoSize = true;
            this.lbIncrease.Location = new System.Drawing.Point(127, 0);
            this.lbIncrease.Margin = new System.Windows.Forms.Padding(0);
            this.lbIncrease.Name = "lbIncrease";
            this.lbIncrease.Size = new System.Drawing.Size(29, 12);
            this.lbIncrease.TabIndex = 2;
            this.lbIncrease.Text = "现量";
            this.lbIncrease.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labNewest
            // 
            this.labNewest.Location = new System.Drawing.Point(30, 0);
            this.labNewest.Name = "labNewest";
            this.labNewest.Size = new System.Drawing.Size(50, 12);
            this.labNewest.TabIndex = 1;
            this.labNewest.Text = "-";
            this.labNewest.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labNewest.Click += new System.EventHandler(this.labNewest_Click);
            this.labNewest.MouseEnter += new System.EventHandler(this.labFiveS_MouseEnter);
            this.labNewest.MouseLeave += new System.EventHandler(this.labFiveS_MouseLeave);
            // 
            // lbNewest
            // 
            this.lbNewest.AutoSize = true;
            this.lbNewest.Location = new System.Drawing.Point(0, 0);
            this.lbNewest.Margin = new System.Windows.Forms.Padding(0);
            this.lbNewest.Name = "lbNewest";
            this.lbNewest.Size = new System.Drawing.Size(29, 12);
            this.lbNewest.TabIndex = 10;
            this.lbNewest.Text = "最新";
            this.lbNewest.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelUpAndDown
            // 
            this.panelUpAndDown.Controls.Add(this.labGrowStop);
            this.panelUpAndDown.Controls.Add(this.labDownStop);
            this.panelUpAndDown.Controls.Add(this.lbDownStop);
            this.panelUpAndDown.Controls.Add(this.lbUpStop);
            this.panelUpAndDown.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelUpAndDown.Location = new System.Drawing.Point(4, 15);
            this.panelUpAndDown.Name = "panelUpAndDown";
            this.panelUpAndDown.Size = new System.Drawing.Size(209, 1);
            this.panelUpAndDown.TabIndex = 4;
            // 
            // labGrowStop
            // 
            this.labGrowStop.Location = new System.Drawing.Point(32, 0);
            this.labGrowStop.Name = "labGrowStop";
            this.labGrowStop.Size = new System.Drawing.Size(48, 12);
            this.labGrowStop.TabIndex = 3;
            this.labGrowStop.Text = "-";
            this.labGrowStop.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labGrowStop.Click += new System.EventHandler(this.labGrowStop_Click);
            this.labGrowStop.MouseEnter += new System.EventHandler(this.labFiveS_MouseEnter);
            this.labGrowStop.MouseLeave += new System.EventHandler(this.labFiveS_MouseLeave);
            // 
            // labDownStop
            // 
            this.labDownStop.Location = new System.Drawing.Point(158, 0);
            this.labDownStop.Name = "labDownStop";
            this.labDownStop.Size = new System.Drawing.Size(50, 12);
            this.labDownStop.TabIndex = 2;
            this.labDownStop.Text = "-";
            this.labDownStop.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labDownStop.Click += new System.EventHandler(this.labDownStop_Click);
            this.labDownStop.MouseEnter += new System.EventHandler(this.labFiveS_MouseEnter);
            this.labDownStop.MouseLeave += new System.EventHandler(this.labFiveS_MouseLeave);
            // 
            // lbDownStop
            // 
            this.lbDownStop.AutoSize = true;
            this.lbDownStop.Location = new System.Drawing.Point(127, 0);
            this.lbDownStop.Margin = new System.Windows.Forms.Padding(0);
            this.lbDownStop.Name = "lbDownStop";
            this.lbDownStop.Size = new System.Drawing.Size(29, 12);
            this.lbDownStop.TabIndex = 1;
            this.lbDownStop.Text = "跌停";
            this.lbDownStop.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbUpStop
            // 
            this.lbUpStop.AutoSize = true;
            this.lbUpStop.Location = new System.Drawing.Point(1, 0);
            this.lbUpStop.Margin = new System.Windows.Forms.Padding(0);
            this.lbUpStop.Name = "lbUpStop";
            this.lbUpStop.Size = new System.Drawing.Size(29, 12);
            this.lbUpStop.TabIndex = 10;
            this.lbUpStop.Text = "涨停";
            this.lbUpStop.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labMaxNum
            // 
            this.labMaxNum.AutoSize = true;
            this.labMaxNum.ForeColor = System.Drawing.Color.Red;
            this.labMaxNum.Location = new System.Drawing.Point(8, 137);
            this.labMaxNum.Name = "labMaxNum";
            this.labMaxNum.Size = new System.Drawing.Size(53, 12);
            this.labMaxNum.TabIndex = 5;
            this.labMaxNum.Text = "可买数量";
            // 
            // labNumB
            // 
            this.labNumB.AutoSize = true;
            this.labNumB.ForeColor = System.Drawing.Color.Red;
            this.labNumB.Location = new System.Drawing.Point(8, 162);
            this.labNumB.Name = "labNumB";
            this.labNumB.Size = new System.Drawing.Size(53, 12);
            this.labNumB.TabIndex = 6;
            this.labNumB.Text = "买入数量";
            // 
            // labPriceB
            // 
            this.labPriceB.AutoSize = true;
            this.labPriceB.ForeColor = System.Drawing.Color.Red;
            this.labPriceB.Location = new System.Drawing.Point(8, 112);
            this.labPriceB.Name = "labPriceB";
            this.labPriceB.Size = new System.Drawing.Size(53, 12);
            this.labPriceB.TabIndex = 4;
            this.labPriceB.Text = "买入价格";
            // 
            // labComNameB
            // 
            this.labComNameB.AutoSize = true;
            this.labComNameB.ForeColor = System.Drawing.Color.Red;
            this.labComNameB.Location = new System.Drawing.Point(8, 87);
            this.labComNameB.Name = "labComNameB";
            this.labComNameB.Size = new System.Drawing.Size(53, 12);
            this.labComNameB.TabIndex = 3;
            this.labComNameB.Text = "商品名称";
            // 
            // labComCodeB
            // 
            this.labComCodeB.AutoSize = true;
            this.labComCodeB.ForeColor = System.Drawing.Color.Red;
            this.labComCodeB.Location = new System.Drawing.Point(8, 62);
            this.labComCodeB.Name = "labComCodeB";
            this.labComCodeB.Size = new System.Drawing.Size(53, 12);
            this.labComCodeB.TabIndex = 1;
            this.labComCodeB.Text = "商品代码";
            // 
            // panelB
            // 
            this.panelB.Controls.Add(this.BtnRefresh);
            this.panelB.Controls.Add(this.lbHoldFunds);
            this.panelB.Controls.Add(this.lbEnableUseFund);
            this.panelB.Controls.Add(this.lbSumFunds);
            this.panelB.Controls.Add(this.lbSumFund);
            this.panelB.Controls.Add(this.lbEnableFunds);
            this.panelB.Controls.Add(this.lbEnableFund);
            this.panelB.Controls.Add(this.lbEnableUseFunds);
            this.panelB.Controls.Add(this.lbHoldFund);
            this.panelB.Controls.Add(this.labComOrderB);
            this.panelB.Controls.Add(this.BtnB);
            this.panelB.Controls.Add(this.BtnReset);
            this.panelB.Controls.Add(this.gbTimeFlag);
            this.panelB.Controls.Add(this.NudAssignPrice);
            this.panelB.Controls.Add(this.lbAssignPrice);
            this.panelB.Controls.Add(this.radPrePayS);
            this.panelB.Controls.Add(this.radPrePayB);
            this.panelB.Controls.Add(this.cobComNameB);
            this.panelB.Controls.Add(this.cobComCodeB);
            this.panelB.Controls.Add(this.NudNumB);
            this.panelB.Controls.Add(this.NudPriceB);
            this.panelB.Controls.Add(this.labComCodeB);
            this.panelB.Controls.Add(this.labComNameB);
            this.panelB.Controls.Add(this.labPriceB);
            this.panelB.Controls.Add(this.labNumB);
            this.panelB.Controls.Add(this.labMaxNum);
            this.panelB.Location = new System.Drawing.Point(3, 3);
            this.panelB.Name = "panelB";
            this.panelB.Size = new System.Drawing.Size(332, 215);
            this.panelB.TabIndex = 10;
            this.panelB.Paint += new System.Windows.Forms.PaintEventHandler(this.panelB_Paint);
            this.panelB.Enter += new System.EventHandler(this.panel2_Click);
            // 
            // BtnRefresh
            // 
            this.BtnRefresh.BackColor = System.Drawing.SystemColors.Control;
            this.BtnRefresh.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BtnRefresh.BackgroundImage")));
            this.BtnRefresh.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.BtnRefresh.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.BtnRefresh.FlatAppearance.BorderSize = 0;
            this.BtnRefresh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnRefresh.Location = new System.Drawing.Point(210, 185);
            this.BtnRefresh.Margin = new System.Windows.Forms.Padding(0, 1, 1, 1);
            this.BtnRefresh.Name = "BtnRefresh";
            this.BtnRefresh.Size = new System.Drawing.Size(64, 21);
            this.BtnRefresh.TabIndex = 21;
            this.BtnRefresh.Text = "刷新";
            this.BtnRefresh.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.BtnRefresh.UseVisualStyleBackColor = false;
            this.BtnRefresh.Click += new System.EventHandler(this.BtnRefresh_Click);
            // 
            // lbHoldFunds
            // 
            this.lbHoldFunds.AutoSize = true;
            this.lbHoldFunds.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lbHoldFunds.Location = new System.Drawing.Point(237, 73);
            this.lbHoldFunds.Name = "lbHoldFunds";
            this.lbHoldFunds.Size = new System.Drawing.Size(29, 12);
            this.lbHoldFunds.TabIndex = 29;
            this.lbHoldFunds.Text = "0.00";
            // 
            // lbEnableUseFund
            // 
            this.lbEnableUseFund.AutoSize = true;
            this.lbEnableUseFund.Location = new System.Drawing.Point(178, 37);
            this.lbEnableUseFund.Name = "lbEnableUseFund";
            this.lbEnableUseFund.Size = new System.Drawing.Size(53, 12);
            this.lbEnableUseFund.TabIndex = 22;
            this.lbEnableUseFund.Text = "可用资金";
            // 
            // lbSumFunds
            // 
            this.lbSumFunds.AutoSize = true;
            this.lbSumFunds.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lbSumFunds.Location = new System.Drawing.Point(237, 139);
            this.lbSumFunds.Name = "lbSumFunds";
            this.lbSumFunds.Size = new System.Drawing.Size(29, 12);
            this.lbSumFunds.TabIndex = 27;
            this.lbSumFunds.Text = "0.00";
            // 
            // lbSumFund
            // 
            this.lbSumFund.AutoSize = true;
            this.lbSumFund.Location = new System.Drawing.Point(178, 139);
            this.lbSumFund.Name = "lbSumFund";
            this.lbSumFund.Size = new System.Drawing.Size(53, 12);
            this.lbSumFund.TabIndex = 23;
            this.lbSumFund.Text = "总 资 产";
            // 
            // lbEnableFunds
            // 
            this.lbEnableFunds.AutoSize = true;
            this.lbEnableFunds.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lbEnableFunds.Location = new System.Drawing.Point(237, 108);
            this.lbEnableFunds.Name = "lbEnableFunds";
            this.lbEnableFunds.Size = new System.Drawing.Size(29, 12);
            this.lbEnableFunds.TabIndex = 28;
            this.lbEnableFunds.Text = "0.00";
            // 
            // lbEnableFund
            // 
            this.lbEnableFund.AutoSize = true;
            this.lbEnableFund.Location = new System.Drawing.Point(178, 109);
            this.lbEnableFund.Name = "lbEnableFund";
            this.lbEnableFund.Size = new System.Drawing.Size(53, 12);
            this.lbEnableFund.TabIndex = 24;
            this.lbEnableFund.Text = "可取资金";
            // 
            // lbEnableUseFunds
            // 
            this.lbEnableUseFunds.AutoSize = true;
            this.lbEnableUseFunds.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lbEnableUseFunds.Location = new System.Drawing.Point(237, 37);
            this.lbEnableUseFunds.Name = "lbEnableUseFunds";
            this.lbEnableUseFunds.Size = new System.Drawing.Size(29, 12);
            this.lbEnableUseFunds.TabIndex = 26;
            this.lbEnableUseFunds.Text = "0.00";
            // 
            // lbHoldFund
            // 
            this.lbHoldFund.AutoSize = true;
            this.lbHoldFund.Location = new System.Drawing.Point(178, 73);
            this.lbHoldFund.Name = "lbHoldFund";
            this.lbHoldFund.Size = new System.Drawing.Size(53, 12);
            this.lbHoldFund.TabIndex = 25;
            this.lbHoldFund.Text = "存货价值";
            // 
            // BtnB
            // 
            this.BtnB.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BtnB.BackgroundImage")));
            this.BtnB.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.BtnB.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.BtnB.FlatAppearance.BorderSize = 0;
            this.BtnB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnB.Location = new System.Drawing.Point(110, 182);
            this.BtnB.Name = "BtnB";
            this.BtnB.Size = new System.Drawing.Size(69, 28);
            this.BtnB.TabIndex = 4;
            this.BtnB.Text = "买入";
            this.BtnB.UseVisualStyleBackColor = false;
            this.BtnB.Click += new System.EventHandler(this.BtnB_Click);
            this.BtnB.KeyUp += new System.Windows.Forms.KeyEventHandler(this.BtnB_KeyUp);
            // 
            // BtnReset
            // 
            this.BtnReset.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BtnReset.BackgroundImage")));
            this.BtnReset.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.BtnReset.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.BtnReset.FlatAppearance.BorderSize = 0;
            this.BtnReset.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnReset.Location = new System.Drawing.Point(10, 182);
            this.BtnReset.Name = "BtnReset";
            this.BtnReset.Size = new System.Drawing.Size(69, 28);
            this.BtnReset.TabIndex = 5;
            this.BtnReset.Text = "重填";
            this.BtnReset.UseVisualStyleBackColor = true;
            this.BtnReset.Click += new System.EventHandler(this.BtnReset_Click);
            // 
            // gbTimeFlag
            // 
            this.gbTimeFlag.Controls.Add(this.rbHistoryS);
            this.gbTimeFlag.Controls.Add(this.rbTodayS);
            this.gbTimeFlag.Location = new System.Drawing.Point(10, 184);
            this.gbTimeFlag.Name = "gbTimeFlag";
            this.gbTimeFlag.Size = new System.Drawing.Size(155, 22);
            this.gbTimeFlag.TabIndex = 20;
            this.gbTimeFlag.TabStop = false;
            this.gbTimeFlag.Visible = false;
            // 
            // rbHistoryS
            // 
            this.rbHistoryS.AutoSize = true;
            this.rbHistoryS.Location = new System.Drawing.Point(84, 3);
            this.rbHistoryS.Name = "rbHistoryS";
            this.rbHistoryS.Size = new System.Drawing.Size(71, 16);
            this.rbHistoryS.TabIndex = 1;
            this.rbHistoryS.TabStop = true;
            this.rbHistoryS.Text = "隔日卖出";
            this.rbHistoryS.UseVisualStyleBackColor = true;
            // 
            // rbTodayS
            // 
            this.rbTodayS.AutoSize = true;
            this.rbTodayS.Checked = true;
            this.rbTodayS.Location = new System.Drawing.Point(6, 3);
            this.rbTodayS.Name = "rbTodayS";
            this.rbTodayS.Size = new System.Drawing.Size(71, 16);
            this.rbTodayS.TabIndex = 0;
            this.rbTodayS.TabStop = true;
            this.rbTodayS.Text = "当日卖出";
            this.rbTodayS.UseVisualStyleBackColor = true;
            // 
            // NudAssignPrice
            // 
            this.NudAssignPrice.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.NudAssignPrice.Location = new System.Drawing.Point(66, 185);
            this.NudAssignPrice.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.NudAssignPrice.Name = "NudAssignPrice";
            this.NudAssignPrice.Size = new System.Drawing.Size(99, 21);
            this.NudAssignPrice.TabIndex = 19;
            this.NudAssignPrice.Visible = false;
            // 
            // lbAssignPrice
            // 
            this.lbAssignPrice.AutoSize = true;
            this.lbAssignPrice.ForeColor = System.Drawing.Color.Red;
            this.lbAssignPrice.Location = new System.Drawing.Point(8, 190);
            this.lbAssignPrice.Name = "lbAssignPrice";
            this.lbAssignPrice.Size = new System.Drawing.Size(53, 12);
            this.lbAssignPrice.TabIndex = 18;
            this.lbAssignPrice.Text = "指定价格";
            this.lbAssignPrice.Visible = false;
            // 
            // radPrePayS
            // 
            this.radPrePayS.AutoSize = true;
            this.radPrePayS.Location = new System.Drawing.Point(92, 36);
            this.radPrePayS.Name = "radPrePayS";
            this.radPrePayS.Size = new System.Drawing.Size(71, 16);
            this.radPrePayS.TabIndex = 14;
            this.radPrePayS.Text = "预埋卖出";
            this.radPrePayS.UseVisualStyleBackColor = true;
            this.radPrePayS.CheckedChanged += new System.EventHandler(this.radPrePayS_CheckedChanged);
            // 
            // radPrePayB
            // 
            this.radPrePayB.AutoSize = true;
            this.radPrePayB.Checked = true;
            this.radPrePayB.Location = new System.Drawing.Point(12, 36);
            this.radPrePayB.Name = "radPrePayB";
            this.radPrePayB.Size = new System.Drawing.Size(71, 16);
            this.radPrePayB.TabIndex = 13;
            this.radPrePayB.TabStop = true;
            this.radPrePayB.Text = "预埋买入";
            this.radPrePayB.UseVisualStyleBackColor = true;
            this.radPrePayB.CheckedChanged += new System.EventHandler(this.radPrePayB_CheckedChanged);
            // 
            // cobComNameB
            // 
            this.cobComNameB.ArrowColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.cobComNameB.FormattingEnabled = true;
            this.cobComNameB.Location = new System.Drawing.Point(67, 81);
            this.cobComNameB.Name = "cobComNameB";
            this.cobComNameB.Size = new System.Drawing.Size(99, 20);
            this.cobComNameB.TabIndex = 1;
            this.cobComNameB.TextChanged += new System.EventHandler(this.cobComNameB_TextChanged);
            this.cobComNameB.Enter += new System.EventHandler(this.cobComNameB_Enter);
            this.cobComNameB.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cobComNameB_KeyDown);
            this.cobComNameB.Leave += new System.EventHandler(this.cobComNameB_Leave);
            // 
            // cobComCodeB
            // 
            this.cobComCodeB.ArrowColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.cobComCodeB.FormattingEnabled = true;
            this.cobComCodeB.Location = new System.Drawing.Point(67, 58);
            this.cobComCodeB.Name = "cobComCodeB";
            this.cobComCodeB.Size = new System.Drawing.Size(99, 20);
            this.cobComCodeB.TabIndex = 1;
            this.cobComCodeB.DropDown += new System.EventHandler(this.cobComCodeB_DropDown);
            this.cobComCodeB.SelectedIndexChanged += new System.EventHandler(this.cobComCodeB_SelectedIndexChanged);
            this.cobComCodeB.TextChanged += new System.EventHandler(this.cobComCodeB_TextChanged);
            this.cobComCodeB.Enter += new System.EventHandler(this.cobComCodeB_Enter);
            this.cobComCodeB.Leave += new System.EventHandler(this.cobComCodeB_Leave);
            // 
            // NudNumB
            // 
            this.NudNumB.ArrowColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.NudNumB.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.NudNumB.Location = new System.Drawing.Point(65, 158);
            this.NudNumB.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.NudNumB.Name = "NudNumB";
            this.NudNumB.Size = new System.Drawing.Size(101, 21);
            this.NudNumB.TabIndex = 3;
            this.NudNumB.Click += new System.EventHandler(this.NudNumB_Click);
            this.NudNumB.Enter += new System.EventHandler(this.NudNumB_Enter);
            // 
            // NudPriceB
            // 
            this.NudPriceB.ArrowColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.NudPriceB.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.NudPriceB.Location = new System.Drawing.Point(66, 107);
            this.NudPriceB.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            0});
            this.NudPriceB.Name = "NudPriceB";
            this.NudPriceB.Size = new System.Drawing.Size(100, 21);
            this.NudPriceB.TabIndex = 2;
            this.NudPriceB.ValueChanged += new System.EventHandler(this.NudPriceB_ValueChanged);
            this.NudPriceB.Click += new System.EventHandler(this.NudPriceB_Click);
            this.NudPriceB.Enter += new System.EventHandler(this.NudPriceB_Enter);
            this.NudPriceB.KeyUp += new System.Windows.Forms.KeyEventHandler(this.NudPriceB_KeyUp);
            // 
            // panelS
            // 
            this.panelS.Controls.Add(this.BtnS);
            this.panelS.Controls.Add(this.BtnLockNumS);
            this.panelS.Controls.Add(this.BtnResetS);
            this.panelS.Controls.Add(this.BtnLockPriceS);

            this.panelS.Controls.Add(this.cobComNameS);
            this.panelS.Controls.Add(this.CobComCodeS);
            this.panelS.Controls.Add(this.labComOrderS);
            this.panelS.Controls.Add(this.NudNumS);
            this.panelS.Controls.Add(this.NudPriceS);
            this.panelS.Controls.Add(this.labComCodeS);
            this.panelS.Controls.Add(this.labComNameS);
            this.panelS.Controls.Add(this.labPriceS);
            this.panelS.Controls.Add(this.labNumS);
            this.panelS.Controls.Add(this.labMaxNumS);
            this.panelS.Controls.Add(this.gbTimeFlagR);
            this.panelS.Controls.Add(this.lbAssignPriceS);
            this.panelS.Controls.Add(this.NudAssignPriceS);
            this.panelS.Location = new System.Drawing.Point(416, 207);
            this.panelS.Name = "panelS";
            this.panelS.Size = new System.Drawing.Size(190, 11);
            this.panelS.TabIndex = 11;
            this.panelS.Paint += new System.Windows.Forms.PaintEventHandler(this.panelS_Paint);
            this.panelS.Enter += new System.EventHandler(this.panel6_Click);
            // 
            // BtnS
            // 
            this.BtnS.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BtnS.BackgroundImage")));
            this.BtnS.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.BtnS.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.BtnS.FlatAppearance.BorderSize = 0;
            this.BtnS.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnS.Location = new System.Drawing.Point(94, 162);
            this.BtnS.Name = "BtnS";
            this.BtnS.Size = new System.Drawing.Size(68, 25);
            this.BtnS.TabIndex = 4;
            this.BtnS.Text = "卖出";
            this.BtnS.UseVisualStyleBackColor = false;
            this.BtnS.Click += new System.EventHandler(this.BtnS_Click);
            this.BtnS.KeyUp += new System.Windows.Forms.KeyEventHandler(this.BtnS_KeyUp);
            this.BtnS.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonReset_MouseDown);
            this.BtnS.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonReset_MouseUp);
            // 
            // BtnLockNumS
            // 
            this.BtnLockNumS.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BtnLockNumS.BackgroundImage")));
            this.BtnLockNumS.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.BtnLockNumS.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(217)))), ((int)(((byte)(200)))));
            this.BtnLockNumS.FlatAppearance.BorderSize = 0;
            this.BtnLockNumS.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnLockNumS.ForeColor = System.Drawing.Color.Black;
            this.BtnLockNumS.Location = new System.Drawing.Point(161, 134);
            this.BtnLockNumS.Name = "BtnLockNumS";
            this.BtnLockNumS.Size = new System.Drawing.Size(19, 19);
            this.BtnLockNumS.TabIndex = 17;
            this.BtnLockNumS.UseVisualStyleBackColor = true;
            this.BtnLockNumS.Visible = false;
            this.BtnLockNumS.Click += new System.EventHandler(this.button4_Click);
            // 
            // BtnResetS
            // 
            this.BtnResetS.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BtnResetS.BackgroundImage")));
            this.BtnResetS.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.BtnResetS.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.BtnResetS.FlatAppearance.BorderSize = 0;
            this.BtnResetS.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnResetS.Location = new System.Drawing.Point(10, 162);
            this.BtnResetS.Name = "BtnResetS";
            this.BtnResetS.Size = new System.Drawing.Size(68, 25);
            this.BtnResetS.TabIndex = 5;
            this.BtnResetS.Text = "重填";
            this.BtnResetS.UseVisualStyleBackColor = false;
            this.BtnResetS.Click += new System.EventHandler(this.BtnResetS_Click);
            // 
            // BtnLockPriceS
            // 
            this.BtnLockPriceS.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BtnLockPriceS.BackgroundImage")));
            this.BtnLockPriceS.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.BtnLockPriceS.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(217)))), ((int)(((byte)(200)))));
            this.BtnLockPriceS.FlatAppearance.BorderSize = 0;
            this.BtnLockPriceS.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnLockPriceS.ForeColor = System.Drawing.Color.Black;
            this.BtnLockPriceS.Location = new System.Drawing.Point(160, 86);
            this.BtnLockPriceS.Name = "BtnLockPriceS";
            this.BtnLockPriceS.Size = new System.Drawing.Size(19, 19);
            this.BtnLockPriceS.TabIndex = 0;
            this.BtnLockPriceS.UseVisualStyleBackColor = true;
            this.BtnLockPriceS.Visible = false;
            this.BtnLockPriceS.Click += new System.EventHandler(this.button3_Click);
            // 
            // cobComNameS
            // 
            this.cobComNameS.ArrowColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.cobComNameS.FormattingEnabled = true;
            this.cobComNameS.Location = new System.Drawing.Point(64, 58);
            this.cobComNameS.Name = "cobComNameS";
            this.cobComNameS.Size = new System.Drawing.Size(99, 20);
            this.cobComNameS.TabIndex = 1;
            this.cobComNameS.TextChanged += new System.EventHandler(this.cobComNameS_TextChanged);
            this.cobComNameS.Enter += new System.EventHandler(this.cobComNameS_Enter);
            this.cobComNameS.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cobComNameS_KeyDown);
            this.cobComNameS.Leave += new System.EventHandler(this.cobComNameS_Leave);
            // 
            // CobComCodeS
            // 
            this.CobComCodeS.ArrowColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.CobComCodeS.FormattingEnabled = true;
            this.CobComCodeS.Location = new System.Drawing.Point(64, 35);
            this.CobComCodeS.Name = "CobComCodeS";
            this.CobComCodeS.Size = new System.Drawing.Size(99, 20);
            this.CobComCodeS.TabIndex = 1;
            this.CobComCodeS.DropDown += new System.EventHandler(this.cobComCodeB_DropDown);
            this.CobComCodeS.SelectedIndexChanged += new System.EventHandler(this.cobComCodeB_SelectedIndexChanged);
            this.CobComCodeS.TextChanged += new System.EventHandler(this.CobComCodeS_TextChanged);
            this.CobComCodeS.Enter += new System.EventHandler(this.CobComCodeS_Enter);
            this.CobComCodeS.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CobComCodeS_KeyDown);
            this.CobComCodeS.Leave += new System.EventHandler(this.cobComCodeB_Leave);
            // 
            // labComOrderS
            // 
            this.labComOrderS.AutoSize = true;
            this.labComOrderS.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labComOrderS.ForeColor = System.Drawing.Color.Blue;
            this.labComOrderS.Location = new System.Drawing.Point(5, 9);
            this.labComOrderS.Name = "labComOrderS";
            this.labComOrderS.Size = new System.Drawing.Size(89, 19);
            this.labComOrderS.TabIndex = 0;
            this.labComOrderS.Text = "卖出商品";
            // 
            // NudNumS
            // 
            this.NudNumS.ArrowColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.NudNumS.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.NudNumS.Location = new System.Drawing.Point(64, 133);
            this.NudNumS.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            0});
            this.NudNumS.Name = "NudNumS";
            this.NudNumS.Size = new System.Drawing.Size(99, 21);
            this.NudNumS.TabIndex = 3;
            this.NudNumS.Click += new System.EventHandler(this.NudNumB_Click);
            this.NudNumS.Enter += new System.EventHandler(this.NudNumS_Enter);
            // 
            // NudPriceS
            // 
            this.NudPriceS.ArrowColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.NudPriceS.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.NudPriceS.Location = new System.Drawing.Point(64, 85);
            this.NudPriceS.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            0});
            this.NudPriceS.Name = "NudPriceS";
            this.NudPriceS.Size = new System.Drawing.Size(98, 21);
            this.NudPriceS.TabIndex = 2;
            this.NudPriceS.ValueChanged += new System.EventHandler(this.NudPriceS_ValueChanged);
            this.NudPriceS.Click += new System.EventHandler(this.NudPriceB_Click);
            this.NudPriceS.Enter += new System.EventHandler(this.NudPriceS_Enter);
            this.NudPriceS.KeyUp += new System.Windows.Forms.KeyEventHandler(this.NudPriceB_KeyUp);
            // 
            // labComCodeS
            // 
            this.labComCodeS.AutoSize = true;
            this.labComCodeS.ForeColor = System.Drawing.Color.Blue;
            this.labComCodeS.Location = new System.Drawing.Point(5, 38);
            this.labComCodeS.Name = "labComCodeS";
            this.labComCodeS.Size = new System.Drawing.Size(53, 12);
            this.labComCodeS.TabIndex = 1;
            this.labComCodeS.Text = "商品代码";
            // 
            // labComNameS
            // 
            this.labComNameS.AutoSize = true;
            this.labComNameS.ForeColor = System.Drawing.Color.Blue;
            this.labComNameS.Location = new System.Drawing.Point(5, 63);
            this.labComNameS.Name = "labComNameS";
            this.labComNameS.Size = new System.Drawing.Size(53, 12);
            this.labComNameS.TabIndex = 3;
            this.labComNameS.Text = "商品名称";
            // 
            // labPriceS
            // 
            this.labPriceS.AutoSize = true;
            this.labPriceS.ForeColor = System.Drawing.Color.Blue;
            this.labPriceS.Location = new System.Drawing.Point(5, 88);
            this.labPriceS.Name = "labPriceS";
            this.labPriceS.Size = new System.Drawing.Size(53, 12);
            this.labPriceS.TabIndex = 4;
            this.labPriceS.Text = "卖出价格";
            // 
            // labNumS
            // 
            this.labNumS.AutoSize = true;
            this.labNumS.ForeColor = System.Drawing.Color.Blue;
            this.labNumS.Location = new System.Drawing.Point(5, 138);
            this.labNumS.Name = "labNumS";
            this.labNumS.Size = new System.Drawing.Size(53, 12);
            this.labNumS.TabIndex = 6;
            this.labNumS.Text = "卖出数量";
            // 
            // labMaxNumS
            // 
            this.labMaxNumS.AutoSize = true;
            this.labMaxNumS.ForeColor = System.Drawing.Color.Blue;
            this.labMaxNumS.Location = new System.Drawing.Point(5, 113);
            this.labMaxNumS.Name = "labMaxNumS";
            this.labMaxNumS.Size = new System.Drawing.Size(53, 12);
            this.labMaxNumS.TabIndex = 5;
            this.labMaxNumS.Text = "可卖数量";
            // 
            // gbTimeFlagR
            // 
            this.gbTimeFlagR.Controls.Add(this.rbHistorySR);
            this.gbTimeFlagR.Controls.Add(this.rbTodaySR);
            this.gbTimeFlagR.Location = new System.Drawing.Point(9, 185);
            this.gbTimeFlagR.Name = "gbTimeFlagR";
            this.gbTimeFlagR.Size = new System.Drawing.Size(176, 25);
            this.gbTimeFlagR.TabIndex = 23;
            this.gbTimeFlagR.TabStop = false;
            this.gbTimeFlagR.Visible = false;
            // 
            // rbHistorySR
            // 
            this.rbHistorySR.AutoSize = true;
            this.rbHistorySR.Location = new System.Drawing.Point(101, 3);
            this.rbHistorySR.Name = "rbHistorySR";
            this.rbHistorySR.Size = new System.Drawing.Size(71, 16);
            this.rbHistorySR.TabIndex = 1;
            this.rbHistorySR.TabStop = true;
            this.rbHistorySR.Text = "隔日卖出";
            this.rbHistorySR.UseVisualStyleBackColor = true;
            this.rbHistorySR.Visible = false;
            // 
            // rbTodaySR
            // 
            this.rbTodaySR.AutoSize = true;
            this.rbTodaySR.Location = new System.Drawing.Point(0, 3);
            this.rbTodaySR.Name = "rbTodaySR";
            this.rbTodaySR.Size = new System.Drawing.Size(71, 16);
            this.rbTodaySR.TabIndex = 0;
            this.rbTodaySR.TabStop = true;
            this.rbTodaySR.Text = "当日卖出";
            this.rbTodaySR.UseVisualStyleBackColor = true;
            this.rbTodaySR.Visible = false;
            // 
            // lbAssignPriceS
            // 
            this.lbAssignPriceS.AutoSize = true;
            this.lbAssignPriceS.ForeColor = System.Drawing.Color.Blue;
            this.lbAssignPriceS.Location = new System.Drawing.Point(5, 166);
            this.lbAssignPriceS.Name = "lbAssignPriceS";
            this.lbAssignPriceS.Size = new System.Drawing.Size(53, 12);
            this.lbAssignPriceS.TabIndex = 21;
            this.lbAssignPriceS.Text = "指定价格";
            this.lbAssignPriceS.Visible = false;
            // 
            // NudAssignPriceS
            // 
            this.NudAssignPriceS.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.NudAssignPriceS.Location = new System.Drawing.Point(64, 160);
            this.NudAssignPriceS.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.NudAssignPriceS.Name = "NudAssignPriceS";
            this.NudAssignPriceS.Size = new System.Drawing.Size(99, 21);
            this.NudAssignPriceS.TabIndex = 22;
            this.NudAssignPriceS.Visible = false;
            // 
            // contextMenuStripLock
            // 
            this.contextMenuStripLock.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TsmNotLock,
            this.TsmOne,
            this.TsmTwo,
            this.TsmThree,
            this.TsmFour,
            this.TsmFive,
            this.TsmUpStop});
            this.contextMenuStripLock.Name = "contextMenuStrip1";
            this.contextMenuStripLock.Size = new System.Drawing.Size(137, 158);
            // 
            // TsmNotLock
            // 
            this.TsmNotLock.Checked = true;
            this.TsmNotLock.CheckState = System.Windows.Forms.CheckState.Checked;
            this.TsmNotLock.Name = "TsmNotLock";
            this.TsmNotLock.Size = new System.Drawing.Size(136, 22);
            this.TsmNotLock.Text = "不锁定";
            this.TsmNotLock.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // TsmOne
            // 
            this.TsmOne.Name = "TsmOne";
            this.TsmOne.Size = new System.Drawing.Size(136, 22);
            this.TsmOne.Text = "锁定卖一价";
            this.TsmOne.Click += new System.EventHandler(this.toolStripMenuItem2_Click);
            // 
            // TsmTwo
            // 
            this.TsmTwo.Name = "TsmTwo";
            this.TsmTwo.Size = new System.Drawing.Size(136, 22);
            this.TsmTwo.Text = "锁定卖二价";
            this.TsmTwo.Click += new System.EventHandler(this.toolStripMenuItem3_Click);
            // 
            // TsmThree
            // 
            this.TsmThree.Name = "TsmThree";
            this.TsmThree.Size = new System.Drawing.Size(136, 22);
            this.TsmThree.Text = "锁定卖三价";
            this.TsmThree.Click += new System.EventHandler(this.toolStripMenuItem4_Click);
            // 
            // TsmFour
            // 
            this.TsmFour.Name = "TsmFour";
            this.TsmFour.Size = new System.Drawing.Size(136, 22);
            this.TsmFour.Text = "锁定卖四价";
            this.TsmFour.Click += new System.EventHandler(this.toolStripMenuItem5_Click);
            // 
            // TsmFive
            // 
            this.TsmFive.Name = "TsmFive";
            this.TsmFive.Size = new System.Drawing.Size(136, 22);
            this.TsmFive.Text = "锁定卖五价";
            this.TsmFive.Click += new System.EventHandler(this.toolStripMenuItem6_Click);
            // 
            // TsmUpStop
            // 
            this.TsmUpStop.Name = "TsmUpStop";
            this.TsmUpStop.Size = new System.Drawing.Size(136, 22);
            this.TsmUpStop.Text = "锁定涨停价";
            this.TsmUpStop.Click += new System.EventHandler(this.toolStripMenuItem7_Click);
            // 
            // contextMenuStripNum
            // 
            this.contextMenuStripNum.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TsmNumNotLock,
            this.TsmNumFull,
            this.TsmNumHalf,
            this.TsmNumThird,
            this.TsmNumQuarter,
            this.TsmNumFifth,
            this.TsmNumSixth,
            this.TsmNumDefine});
            this.contextMenuStripNum.Name = "contextMenuStripNum";
            this.contextMenuStripNum.Size = new System.Drawing.Size(113, 180);
            this.contextMenuStripNum.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStripNum_ItemClicked);
            // 
            // TsmNumNotLock
            // 
            this.TsmNumNotLock.Checked = true;
            this.TsmNumNotLock.CheckState = System.Windows.Forms.CheckState.Checked;
            this.TsmNumNotLock.Name = "TsmNumNotLock";
            this.TsmNumNotLock.Size = new System.Drawing.Size(112, 22);
            this.TsmNumNotLock.Text = "不锁定";
            // 
            // TsmNumFull
            // 
            this.TsmNumFull.Name = "TsmNumFull";
            this.TsmNumFull.Size = new System.Drawing.Size(112, 22);
            this.TsmNumFull.Text = "全仓";
            // 
            // TsmNumHalf
            // 
            this.TsmNumHalf.Name = "TsmNumHalf";
            this.TsmNumHalf.Size = new System.Drawing.Size(112, 22);
            this.TsmNumHalf.Text = "1/2";
            // 
            // TsmNumThird
            // 
            this.TsmNumThird.Name = "TsmNumThird";
            this.TsmNumThird.Size = new System.Drawing.Size(112, 22);
            this.TsmNumThird.Text = "1/3";
            // 
            // TsmNumQuarter
            // 
            this.TsmNumQuarter.Name = "TsmNumQuarter";
            this.TsmNumQuarter.Size = new System.Drawing.Size(112, 22);
            this.TsmNumQuarter.Text = "1/4";
            // 
            // TsmNumFifth
            // 
            this.TsmNumFifth.Name = "TsmNumFifth";
            this.TsmNumFifth.Size = new System.Drawing.Size(112, 22);
            this.TsmNumFifth.Text = "1/5";
            // 
            // TsmNumSixth
            // 
            this.TsmNumSixth.Name = "TsmNumSixth";
            this.TsmNumSixth.Size = new System.Drawing.Size(112, 22);
            this.TsmNumSixth.Text = "1/6";
            // 
            // TsmNumDefine
            // 
            this.TsmNumDefine.Name = "TsmNumDefine";
            this.TsmNumDefine.Size = new System.Drawing.Size(112, 22);
            this.TsmNumDefine.Text = "自定义";
            // 
            // contextMenuStripLockS
            // 
            this.contextMenuStripLockS.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TsmNotLockS,
            this.TsmOneS,
            this.TsmTwoS,
            this.TsmThreeS,
            this.TsmFourS,
            this.TsmFiveS,
            this.TsmUpStopS});
            this.contextMenuStripLockS.Name = "contextMenuStrip1";
            this.contextMenuStripLockS.Size = new System.Drawing.Size(137, 158);
            // 
            // TsmNotLockS
            // 
            this.TsmNotLockS.Checked = true;
            this.TsmNotLockS.CheckState = System.Windows.Forms.CheckState.Checked;
            this.TsmNotLockS.Name = "TsmNotLockS";
            this.TsmNotLockS.Size = new System.Drawing.Size(136, 22);
            this.TsmNotLockS.Text = "不锁定";
            this.TsmNotLockS.Click += new System.EventHandler(this.toolStripMenuItem16_Click);
            // 
            // TsmOneS
            // 
            this.TsmOneS.Name = "TsmOneS";
            this.TsmOneS.Size = new System.Drawing.Size(136, 22);
            this.TsmOneS.Text = "锁定卖一价";
            this.TsmOneS.Click += new System.EventHandler(this.toolStripMenuItem17_Click);
            // 
            // TsmTwoS
            // 
            this.TsmTwoS.Name = "TsmTwoS";
            this.TsmTwoS.Size = new System.Drawing.Size(136, 22);
            this.TsmTwoS.Text = "锁定卖二价";
            this.TsmTwoS.Click += new System.EventHandler(this.toolStripMenuItem18_Click);
            // 
            // TsmThreeS
            // 
            this.TsmThreeS.Name = "TsmThreeS";
            this.TsmThreeS.Size = new System.Drawing.Size(136, 22);
            this.TsmThreeS.Text = "锁定卖三价";
            this.TsmThreeS.Click += new System.EventHandler(this.toolStripMenuItem19_Click);
            // 
            // TsmFourS
            // 
            this.TsmFourS.Name = "TsmFourS";
            this.TsmFourS.Size = new System.Drawing.Size(136, 22);
            this.TsmFourS.Text = "锁定卖四价";
            this.TsmFourS.Click += new System.EventHandler(this.toolStripMenuItem20_Click);
            // 
            // TsmFiveS
            // 
            this.TsmFiveS.Name = "TsmFiveS";
            this.TsmFiveS.Size = new System.Drawing.Size(136, 22);
            this.TsmFiveS.Text = "锁定卖五价";
            this.TsmFiveS.Click += new System.EventHandler(this.toolStripMenuItem21_Click);
            // 
            // TsmUpStopS
            // 
            this.TsmUpStopS.Name = "TsmUpStopS";
            this.TsmUpStopS.Size = new System.Drawing.Size(136, 22);
            this.TsmUpStopS.Text = "锁定涨停价";
            this.TsmUpStopS.Click += new System.EventHandler(this.toolStripMenuItem22_Click);
            // 
            // contextMenuStripNumS
            // 
            this.contextMenuStripNumS.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TsmNumNotLockS,
            this.TsmNumFullS,
            this.TsmNumHalfS,
            this.TsmNumThirdS,
            this.TsmNumQuarterS,
            this.TsmNumFifthS,
            this.TsmNumSixthS,
            this.TsmNumDefineS});
            this.contextMenuStripNumS.Name = "contextMenuStripNum";
            this.contextMenuStripNumS.Size = new System.Drawing.Size(113, 180);
            this.contextMenuStripNumS.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStripNumS_ItemClicked_1);
            // 
            // TsmNumNotLockS
            // 
            this.TsmNumNotLockS.Checked = true;
            this.TsmNumNotLockS.CheckState = System.Windows.Forms.CheckState.Checked;
            this.TsmNumNotLockS.Name = "TsmNumNotLockS";
            this.TsmNumNotLockS.Size = new System.Drawing.Size(112, 22);
            this.TsmNumNotLockS.Text = "不锁定";
            // 
            // TsmNumFullS
            // 
            this.TsmNumFullS.Name = "TsmNumFullS";
            this.TsmNumFullS.Size = new System.Drawing.Size(112, 22);
            this.TsmNumFullS.Text = "全仓";
            // 
            // TsmNumHalfS
            // 
            this.TsmNumHalfS.Name = "TsmNumHalfS";
            this.TsmNumHalfS.Size = new System.Drawing.Size(112, 22);
            this.TsmNumHalfS.Text = "1/2";
            // 
            // TsmNumThirdS
            // 
            this.TsmNumThirdS.Name = "TsmNumThirdS";
            this.TsmNumThirdS.Size = new System.Drawing.Size(112, 22);
            this.TsmNumThirdS.Text = "1/3";
            // 
            // TsmNumQuarterS
            // 
            this.TsmNumQuarterS.Name = "TsmNumQuarterS";
            this.TsmNumQuarterS.Size = new System.Drawing.Size(112, 22);
            this.TsmNumQuarterS.Text = "1/4";
            // 
            // TsmNumFifthS
            // 
            this.TsmNumFifthS.Name = "TsmNumFifthS";
            this.TsmNumFifthS.Size = new System.Drawing.Size(112, 22);
            this.TsmNumFifthS.Text = "1/5";
            // 
            // TsmNumSixthS
            // 
            this.TsmNumSixthS.Name = "TsmNumSixthS";
            this.TsmNumSixthS.Size = new System.Drawing.Size(112, 22);
            this.TsmNumSixthS.Text = "1/6";
            // 
            // TsmNumDefineS
            // 
            this.TsmNumDefineS.Name = "TsmNumDefineS";
            this.TsmNumDefineS.Size = new System.Drawing.Size(112, 22);
            this.TsmNumDefineS.Text = "自定义";
            // 
            // timerRefreshHQ
            // 
            this.timerRefreshHQ.Tick += new System.EventHandler(this.timerRefreshHQ_Tick);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(200)))), ((int)(((byte)(224)))));
            this.label1.Location = new System.Drawing.Point(337, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(5, 216);
            this.label1.TabIndex = 19;
            // 
            // OrderInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(243)))), ((int)(((byte)(246)))));
            this.Controls.Add(this.label1);
            this.Controls.Add(this.panelB);
            this.Controls.Add(this.TlpOrderData);
            this.Controls.Add(this.panelS);
            this.Name = "OrderInfo";
            this.Size = new System.Drawing.Size(338, 219);
            this.Tag = "10";
            this.Load += new System.EventHandler(this.OrderInfo_Load);
            this.TlpOrderData.ResumeLayout(false);
            this.panelDataS.ResumeLayout(false);
            this.panelDataS.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panelBDataB.ResumeLayout(false);
            this.panelBDataB.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panelIncrease.ResumeLayout(false);
            this.panelIncrease.PerformLayout();
            this.panelUpAndDown.ResumeLayout(false);
            this.panelUpAndDown.PerformLayout();
            this.panelB.ResumeLayout(false);
            this.panelB.PerformLayout();
            this.gbTimeFlag.ResumeLayout(false);
            this.gbTimeFlag.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NudAssignPrice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NudNumB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NudPriceB)).EndInit();
            this.panelS.ResumeLayout(false);
            this.panelS.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NudNumS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NudPriceS)).EndInit();
            this.gbTimeFlagR.ResumeLayout(false);
            this.gbTimeFlagR.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NudAssignPriceS)).EndInit();
            this.contextMenuStripLock.ResumeLayout(false);
            this.contextMenuStripNum.ResumeLayout(false);
            this.contextMenuStripLockS.ResumeLayout(false);
            this.contextMenuStripNumS.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
