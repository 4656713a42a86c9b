/*
 * A grid panel that shows report rows filtered by commodity. The constructor registers
 * ReportInfoFill as the query operation's fill callback and subscribes to the commodity-list
 * event. Each pushed DataTable is marshalled onto the UI thread, bound to the grid, and the column
 * headers are configured the first time only. Choosing a commodity, clicking refresh or clicking a
 * header each send a request back to the operation. Selection changes start queries only after the
 * commodity list has been filled once.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading;
using System.Windows.Forms;

using FuturesTrade.Zenvovel.BLL.Manager;
using FuturesTrade.Zenvovel.BLL.Query.QueryTradeOperation;
using FuturesTrade.Zenvovel.Library;
using MELNOTOR.Log;
using System.Drawing;


namespace FuturesTrade.Zenvovel.UI.Modules.Query
{
	public class ReportInfo : UserControl
	{
		private OperationManager m_operationManager = OperationManager.GetInstance();
		/// <summary>
		/// Set after the first binding, so column widths, captions, formats and visibility are
		/// applied only once for the life of the control.
		/// </summary>
		private bool isReportInfoHeaderLoad = false;
		/// <summary>
		/// Remains true until SetComboCommodityIDList finishes, so selection changes made while the
		/// list is first filled do not start a query.
		/// </summary>
		private bool isFirstLoad = true;
		private ReportInfoItemInfo reportInfoItemInfo = new ReportInfoItemInfo();

		private delegate void FillReportInfo(DataTable dt);
		private FillReportInfo fillReportInfo;

		private System.ComponentModel.IContainer components = null;
		private GroupBox groupBoxF11;
		private Button buttonSelF11;
		private ComboBox comboCommodityF11;
		private Label labelCommodityF11;
		internal DataGridView dgReportInfo;

		public ReportInfo()
		{
			InitializeComponent();
			m_operationManager.queryReportInfoOperation.ReportInfoFill =
				new QueryReportInfoOperation.ReportInfoFillCallBack(ReportInfoFill);
			m_operationManager.SetComboCommodityEvent +=
				new OperationManager.SetComboCommodityCallBack(this.SetComboCommodityIDList);

			// Forces the window handle to exist so Invoke can run even before the control is
			// shown.
			this.CreateHandle();
		}

		private void ReportInfoFill(DataTable dTable)
		{
			try
			{
				fillReportInfo = new FillReportInfo(dsReportInfoFill);
				// Waits until the handle exists or the control is disposed; the Invoke that
				// follows is synchronous, so the calling thread waits until binding completes.
				this.HandleCreated();
				this.Invoke(fillReportInfo, new object[] { dTable });
			}
			catch (Exception ex)
			{
				Logger.wirte(MsgType.Error, ex.StackTrace + ex.Message);
			}
		}

		public void HandleCreated()
		{
			while (!this.IsHandleCreated && !this.IsDisposed) { Thread.Sleep(100); }
		}

		private void dsReportInfoFill(DataTable dt)
		{
			dgReportInfo.DataSource = dt;

			SetDataGridViewHeader();
		}

		private void SetDataGridViewHeader()
		{
			if (!isReportInfoHeaderLoad)
			{
				for (int i = 0; i < dgReportInfo.Columns.Count; i++)
				{
					// Columns with no entry in the table keep their default settings.
					ColItemInfo colItemInfo = (ColItemInfo)reportInfoItemInfo.m_htItemInfo[dgReportInfo.Columns[i].Name];
					if (colItemInfo != null)
					{
						dgReportInfo.Columns[i].MinimumWidth = colItemInfo.width;
						dgReportInfo.Columns[i].FillWeight = (float)colItemInfo.width;

						dgReportInfo.Columns[i].HeaderText = colItemInfo.name;
						dgReportInfo.Columns[i].DefaultCellStyle.Format = colItemInfo.format;
						dgReportInfo.Columns[i].DefaultCellStyle.FormatProvider = Global.MyNumberFormatInfo;

						if (colItemInfo.sortID == 1)
						{
							dgReportInfo.Columns[i].SortMode = DataGridViewColumnSortMode.Automatic;
						}
						else
						{
							dgReportInfo.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
						}

						// Columns that have an entry but are not listed in m_strItems are hidden.
						if (!reportInfoItemInfo.m_strItems.Contains(dgReportInfo.Columns[i].Name))
						{
							dgReportInfo.Columns[i].Visible = false;
						}

						if (i == 0)
						{
							dgReportInfo.Columns[i].ReadOnly = false;
						}
						else
						{
							dgReportInfo.Columns[i].ReadOnly = true;
						}
					}
				}

				isReportInfoHeaderLoad = true;
			}
		}

		private void comboCommodityF11_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (!isFirstLoad)
			{
				string strSQL = ReportInfoSql();
				m_operationManager.queryReportInfoOperation.ReportInfoScreen(strSQL);
			}
		}

		private string ReportInfoSql()
		{
			// The always-true base lets optional conditions be appended with " and ". Index 0
			// leaves " 1=1 "; choosing cu1 gives " 1=1  and CommodityID = 'cu1'", with any quote
			// doubled.
			string strSQL = " 1=1 ";

			if (comboCommodityF11.SelectedIndex != 0)
			{
				strSQL = strSQL + " and CommodityID = '" + comboCommodityF11.Text.ToString().Replace("'", "''") + "'";
			}
			return strSQL;
		}

		public void SetComboCommodityIDList(List<string> commodityIDList)
		{
			this.comboCommodityF11.Items.Clear();
			this.comboCommodityF11.Items.AddRange(commodityIDList.ToArray());
			// After Clear the index is -1, so this assignment fires SelectedIndexChanged. On the
			// first fill isFirstLoad is still true and no query runs; on later fills it does.
			this.comboCommodityF11.SelectedIndex = 0;

			isFirstLoad = false;
		}

		private void buttonSelF11_Click(object sender, EventArgs e)
		{
			// The flag is set before the load call so it is already in place when the load runs.
			m_operationManager.queryReportInfoOperation.ButtonRefreshFlag = 1;
			m_operationManager.queryReportInfoOperation.QueryReportInfoLoad();
			m_operationManager.IdleRefreshButton = 0;
		}

		private void ReportInfo_Load(object sender, EventArgs e)
		{
			SetControlText();
		}

		private void SetControlText()
		{
			// Resource strings replace the designer captions at load time.
			groupBoxF11.Text = Global.M_ResourceManager.GetString("TradeStr_groupBoxF11");
			labelCommodityF11.Text = Global.M_ResourceManager.GetString("TradeStr_labelCommodityF11");
			buttonSelF11.TextAlign = System.Drawing.ContentAlignment.TopCenter;
		}

		private void dgReportInfo_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			//规避对checkbox单元列排序时出现未将对象引用设置到对象的实例的异常
			if (e.ColumnIndex == 0)
			{
				return;
			}
			// The operation receives the column Name, not the header text set from the item table.
			m_operationManager.queryReportInfoOperation.ReportInfoSort(this.dgReportInfo.Columns[e.ColumnIndex].Name.ToString());
		}

		private void dgReportInfo_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
		{
			// Runs after every binding, including each new DataTable from the fill callback.
			Global.BSAlign(dgReportInfo);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			DataGridViewCellStyle headerCellStyle = new DataGridViewCellStyle();
			this.groupBoxF11 = new GroupBox();
			this.buttonSelF11 = new Button();
			this.comboCommodityF11 = new ComboBox();
			this.labelCommodityF11 = new Label();
			this.dgReportInfo = new DataGridView();
			this.groupBoxF11.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgReportInfo)).BeginInit();
			this.SuspendLayout();
			// 
			// groupBoxF11
			// 
			this.groupBoxF11.Controls.Add(this.buttonSelF11);
			this.groupBoxF11.Controls.Add(this.comboCommodityF11);
			this.groupBoxF11.Controls.Add(this.labelCommodityF11);
			this.groupBoxF11.Controls.Add(this.dgReportInfo);
			this.groupBoxF11.Dock = DockStyle.Fill;
			this.groupBoxF11.Location = new Point(0, 0);
			this.groupBoxF11.Name = "groupBoxF11";
			this.groupBoxF11.Size = new Size(700, 195);
			this.groupBoxF11.TabIndex = 1;
			this.groupBoxF11.TabStop = false;
			this.groupBoxF11.Text = "中立仓申报信息";
			// 
			// buttonSelF11
			// 
			this.buttonSelF11.ImeMode = ImeMode.NoControl;
			this.buttonSelF11.Location = new Point(296, 12);
			this.buttonSelF11.Name = "buttonSelF11";
			this.buttonSelF11.Size = new Size(57, 20);
			this.buttonSelF11.TabIndex = 15;
			this.buttonSelF11.TabStop = false;
			this.buttonSelF11.Text = "刷新";
			this.buttonSelF11.UseVisualStyleBackColor = true;
			this.buttonSelF11.Click += new EventHandler(this.buttonSelF11_Click);
			// 
			// comboCommodityF11
			// 
			this.comboCommodityF11.FormattingEnabled = true;
			this.comboCommodityF11.Location = new Point(90, 13);
			this.comboCommodityF11.Name = "comboCommodityF11";
			this.comboCommodityF11.Size = new Size(121, 20);
			this.comboCommodityF11.TabIndex = 2;
			this.comboCommodityF11.SelectedIndexChanged += new EventHandler(this.comboCommodityF11_SelectedIndexChanged);
			// 
			// labelCommodityF11
			// 
			this.labelCommodityF11.AutoSize = true;
			this.labelCommodityF11.Location = new Point(19, 18);
			this.labelCommodityF11.Name = "labelCommodityF11";
			this.labelCommodityF11.Size = new Size(65, 12);
			this.labelCommodityF11.TabIndex = 1;
			this.labelCommodityF11.Text = "商品代码：";
			// 
			// dgReportInfo
			// 
			this.dgReportInfo.AllowUserToAddRows = false;
			this.dgReportInfo.AllowUserToDeleteRows = false;
			this.dgReportInfo.AllowUserToOrderColumns = true;
			this.dgReportInfo.AllowUserToResizeRows = false;
			this.dgReportInfo.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
				| AnchorStyles.Left)
				| AnchorStyles.Right)));
			this.dgReportInfo.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			this.dgReportInfo.BackgroundColor = Color.White;
			headerCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			headerCellStyle.BackColor = SystemColors.Control;
			headerCellStyle.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
			headerCellStyle.ForeColor = SystemColors.WindowText;
			headerCellStyle.SelectionBackColor = SystemColors.Highlight;
			headerCellStyle.SelectionForeColor = SystemColors.HighlightText;
			headerCellStyle.WrapMode = DataGridViewTriState.True;
			this.dgReportInfo.ColumnHeadersDefaultCellStyle = headerCellStyle;
			this.dgReportInfo.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.dgReportInfo.Location = new Point(4, 39);
			this.dgReportInfo.Name = "dgReportInfo";
			this.dgReportInfo.ReadOnly = true;
			this.dgReportInfo.RowHeadersVisible = false;
			this.dgReportInfo.RowTemplate.Height = 23;
			this.dgReportInfo.Size = new Size(694, 149);
			this.dgReportInfo.TabIndex = 0;
			this.dgReportInfo.TabStop = false;
			this.dgReportInfo.ColumnHeaderMouseClick += new DataGridViewCellMouseEventHandler(this.dgReportInfo_ColumnHeaderMouseClick);
			this.dgReportInfo.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(this.dgReportInfo_DataBindingComplete);
			// 
			// ReportInfo
			// 
			this.AutoScaleDimensions = new SizeF(6F, 12F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.groupBoxF11);
			this.Name = "ReportInfo";
			this.Size = new Size(700, 195);
			this.Load += new EventHandler(this.ReportInfo_Load);
			this.groupBoxF11.ResumeLayout(false);
			this.groupBoxF11.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgReportInfo)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
