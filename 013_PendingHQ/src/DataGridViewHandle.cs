/*
 * Configures the paged buy and sell grids. SetDgvStyle sets fonts, colours, row heights,
 * scrollbars and page size, and connects the page's navigation events to the buy or the sell
 * handlers on MainForm. To build columns, GetDataGridViewColumnInfo first turns config strings of
 * the form "width;format;sortID;dataType;displayType;align[;sortField]" into ColItemInfo objects.
 * InitDataGridViewColumn then creates one column per entry, using GetColumnFormat and
 * GetColumnType to translate the numeric codes. The methods keep no state of their own and read
 * their settings from Config, SysColors, FormStyleConfig and ControlLayout.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using OwnDrawControl.Zenvovel.Control.MyDataGridView;
using OwnDrawControl.Zenvovel.Control.MyScrollH;
using OwnDrawControl.Zenvovel.Control.MyScrollV;
using ToolsLibrary.Handle;
using TradeInterface.Zenvovel.ISSUE.Interface;
using ToolsLibrary.util;


namespace PendingHQ
{
    class DataGridViewHandle
    {
        /// <summary>
        /// 设置报价DataGridViewPage样式
        /// </summary>
        /// <param name="dgvPage"></param>
        public static void SetDgvStyle(MyDataGridViewPage dgvPage, MainForm reportForm, int buSell)
        {
            // Uses Config.PerPage, so the page size is 15 unless InitConfig loaded another value
            // first.
            dgvPage.NumPerPage = Config.PerPage;
            dgvPage.Font = FormStyleConfig.FirmFont;
            dgvPage.BtnMouseOverColor = SysColors.DgvBtnMoveForeColor;
            dgvPage.BackColor = SysColors.DgvBackColor;
            dgvPage.ForeColor = SysColors.ForeColor;
            //订阅事件（两个买卖dgvpage如果统一订阅时间，会执行两次，所以要区分）
            if (buSell == 1)
            {
                // Calling this twice on the same page attaches each handler again, so one click
                // would run it twice.
                dgvPage.FirstPage_Clicks += new MyDataGridViewPage.FirstPage_Click(reportForm.btnFirstPage_Click);
                dgvPage.LastPage_Clicks += new MyDataGridViewPage.LastPage_Click(reportForm.btnLastPage_Click);
                dgvPage.NextPage_Clicks += new MyDataGridViewPage.NextPage_Click(reportForm.btnNextPage_Click);
                dgvPage.EndPage_Clicks += new MyDataGridViewPage.EndPage_Click(reportForm.btnEndPage_Click);
                dgvPage.Go_Clicks += new MyDataGridViewPage.Go_Click(reportForm.btnGo_Click);
                dgvPage.Search += new MyDataGridViewPage.SearchDeegate(reportForm.Search);
            }
            else
            {
                dgvPage.FirstPage_Clicks += new MyDataGridViewPage.FirstPage_Click(reportForm.btnFirstPageSell_Click);
                dgvPage.LastPage_Clicks += new MyDataGridViewPage.LastPage_Click(reportForm.btnLastPageSell_Click);
                dgvPage.NextPage_Clicks += new MyDataGridViewPage.NextPage_Click(reportForm.btnNextPageSell_Click);
                dgvPage.EndPage_Clicks += new MyDataGridViewPage.EndPage_Click(reportForm.btnEndPageSell_Click);
                dgvPage.Go_Clicks += new MyDataGridViewPage.Go_Click(reportForm.btnGoSell_Click);
                dgvPage.Search += new MyDataGridViewPage.SearchDeegate(reportForm.SearchSell);
            }
            //dgv样式设置
            MyDataGridView dgvDefine = dgvPage.dgvDefine;
            DataGridViewCellStyle dgvHeaderStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle dgvItemStyle = new DataGridViewCellStyle();

            dgvDefine.BackgroundColor = SysColors.DgvBackColor;
            //变动行数，列宽
            dgvDefine.AllowUserToDeleteRows = false;
            // Rows are added by code only (MainForm.QueryPending counts Rows as the page's rows), so
            // no new-row placeholder.
            dgvDefine.AllowUserToAddRows = false;
            dgvDefine.AllowUserToResizeRows = false;
            dgvDefine.BorderStyle = BorderStyle.None;
            dgvDefine.CellBorderStyle = DataGridViewCellBorderStyle.Single;
            dgvHeaderStyle.BackColor = SysColors.DgvTitleBackColor;
            dgvHeaderStyle.Font = FormStyleConfig.FirmFont;
            dgvHeaderStyle.ForeColor = SysColors.ForeColor;
            dgvDefine.ColumnHeadersDefaultCellStyle = dgvHeaderStyle;
            dgvDefine.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            // The header and the body rows use the same "Pending"/"TableRowHeight" height, so both
            // come out equal.
            dgvDefine.ColumnHeadersHeight = FormStyleConfig.controlStyleDic["Pending"]["TableRowHeight"].Height;
            dgvDefine.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;

            dgvItemStyle.BackColor = SysColors.DgvBackColor;
            dgvItemStyle.Font = FormStyleConfig.FirmFont;
            dgvItemStyle.ForeColor = SysColors.ForeColor;
            dgvItemStyle.SelectionBackColor = SysColors.DgvRowSelectBackColor;
            dgvItemStyle.SelectionForeColor = SysColors.ForeColor;
            dgvDefine.RowsDefaultCellStyle = dgvItemStyle;
            // The alternating style is the same object as the normal row style, so rows are not
            // banded.
            dgvDefine.AlternatingRowsDefaultCellStyle = dgvItemStyle;
            // With visual styles off, the header BackColor set above is drawn instead of the
            // system theme.
            dgvDefine.EnableHeadersVisualStyles = false;
            // The grid stays editable as a whole. InitDataGridViewColumn marks text columns
            // read-only one by one, so image and check box columns can still be edited.
            dgvDefine.ReadOnly = false;
            dgvDefine.RowHeadersVisible = false;
            dgvDefine.RowTemplate.Height = FormStyleConfig.controlStyleDic["Pending"]["TableRowHeight"].Height;
            dgvDefine.RowTemplate.DividerHeight = 0;
            dgvDefine.GridColor = SysColors.DgvGridColor;
            dgvDefine.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            //自动变化列宽
            dgvDefine.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            //设置样式
            dgvPage.SetColor();
            //dgvPage显示设置
            dgvPage.EnablePerPage = true;
            // The new size is the grid font's Size minus one, read as pixels. Example: a font of
            // size 12 gives the per-page box an 11-pixel font.
            dgvPage.cobPerPage.Font = new Font(dgvPage.Font.Name, dgvPage.Font.Size - 1, dgvPage.Font.Style, GraphicsUnit.Pixel);

            //水平滚动条
            SetScrollHStyle(dgvDefine);
            //垂直滚动条
            SetScrollVStyle(dgvDefine);
        }
        /// <summary>
        /// 水平滚动条的样式
        /// </summary>
        /// <param name="dgv"></param>
        public static void SetScrollHStyle(MyDataGridView dgv)
        {
            // The side buttons are hidden and the thumb keeps one colour whether or not the mouse
            // is over it.
            MyScrollHStyle scrollHStyle = new MyScrollHStyle();
            scrollHStyle.IsLeftRightBtnShow = false;
            scrollHStyle.ScrollBackImage = null;
            scrollHStyle.ScrollBackColor = dgv.BackColor;
            scrollHStyle.ScrollBarBackColor = Color.FromArgb(177, 196, 206);
            scrollHStyle.ScrollBarBackColorOver = Color.FromArgb(177, 196, 206);
            dgv.ScrollHStyle = scrollHStyle;
            //设置显示区域高度
            dgv.scrollH.ScrollShowHeight = ControlLayout.ResizeX(12);
        }

        /// <summary>
        /// 垂直滚动条样式
        /// </summary>
        /// <param name="dgv"></param>
        public static void SetScrollVStyle(MyDataGridView dgv)
        {
            // Matches the horizontal bar, and OtherColor is set to transparent as well.
            MyScrollVStyle scrollVStyle = new MyScrollVStyle();
            scrollVStyle.IsLeftRightBtnShow = false;
            scrollVStyle.ScrollBackImage = null;
            scrollVStyle.ScrollBackColor = dgv.BackColor;
            scrollVStyle.ScrollBarBackColor = Color.FromArgb(177, 196, 206);
            scrollVStyle.ScrollBarBackColorOver = Color.FromArgb(177, 196, 206);
            scrollVStyle.OtherColor = Color.Transparent;
            dgv.ScrollVStyle = scrollVStyle;
            //设置显示区域宽度
            dgv.scrollV.ScrollShowWidth = ControlLayout.ResizeX(12);
        }

        /// <summary>
        /// 获取列信息
        /// </summary>
        /// <param name="dictKeyValues"></param>
        /// <returns></returns>
        internal static Dictionary<string, ColItemInfo> GetDataGridViewColumnInfo(Dictionary<string, string> dictKeyValues)
        {
            try
            {
                // Keys are copied unchanged. They later become the column name, DataPropertyName
                // and resource key for the header text.
                Dictionary<string, ColItemInfo> dictCoItemInfo = new Dictionary<string, ColItemInfo>();
                foreach (KeyValuePair<string, string> colInfo in dictKeyValues)
                {
                    string strColInfo = colInfo.Value;
                    // Example: "80;2;1;2;0;64" gives width 80, format code "2", sort id 1, type 2
                    // (double), visible, right-aligned, and no sort field.
                    string[] coInfoList = strColInfo.Split(';');

                    ColItemInfo colItemInfo = new ColItemInfo();
                    colItemInfo.Width = Tools.StrToInt(coInfoList[0]);
                    colItemInfo.Format = coInfoList[1];
                    colItemInfo.SortID = Tools.StrToShort(coInfoList[2]);
                    colItemInfo.DataType = Tools.StrToShort(coInfoList[3]);
                    colItemInfo.DisplayType = Tools.StrToShort(coInfoList[4]);
                    colItemInfo.Align=Tools.StrToInt(coInfoList[5]);
                    // The seventh field is optional. Without it, SortField stays null.
                    if (coInfoList.Length >= 7)
                    {
                        colItemInfo.SortField = coInfoList[6].ToString();
                    }
                    dictCoItemInfo.Add(colInfo.Key, colItemInfo);
                }
                return dictCoItemInfo;
            }
            catch (Exception)
            {
                // A value with fewer than six fields makes indexing throw, so the whole call
                // returns null rather than the entries already parsed. Passing that null to
                // InitDataGridViewColumn throws inside its try and adds no columns.
                return null;
            }
        }

        /// <summary>
        /// 初始化DataGridView的列
        /// </summary>
        /// <param name="dgv"></param>
        /// <param name="dictCoItemInfo"></param>
        internal static void InitDataGridViewColumn(DataGridView dgv, Dictionary<string, ColItemInfo> dictCoItemInfo)
        {
            try
            {
                // Columns come only from the column info, so a bound data source adds no columns
                // of its own. Its properties fill the columns whose DataPropertyName matches.
                dgv.AutoGenerateColumns = false;
                // Columns are added in the dictionary's enumeration order.
                foreach (KeyValuePair<string, ColItemInfo> coInfos in dictCoItemInfo)
                {
                    DataGridViewColumn col;
                    ColItemInfo colItemInfo = coInfos.Value;
                    if (colItemInfo.DataType == 5)
                    {
                        col = new DataGridViewImageColumn();
                        col.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    }
                    else if (colItemInfo.DataType == 6)
                    {
                        col = new DataGridViewCheckBoxColumn();
                        col.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    }
                    else
                    {
                        col = new DataGridViewTextBoxColumn();
                        //设置对齐方式
                        switch (colItemInfo.Align)
                        {
                            case 16:
                                col.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                                break;
                            case 32:
                                col.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                                break;
                            case 64:
                                col.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                                break;
                            default:
                                col.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                                break;
                        }
                        col.ReadOnly = true;
                    }
                    col.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    col.Name = coInfos.Key;
                    // The header text is looked up in the resource file under the column key.
                    col.HeaderText = Config.resourceManager.GetString(coInfos.Key);
                    // A scale of 0 counts as 1. Example: width 80 at scale 1.25 gives 100. Minimum
                    // width is set to the same value, so Fill mode can widen a column but not
                    // shrink it below its configured width. A result below 2 is raised to 2, the
                    // smallest minimum width the grid accepts, and the width with it.
                    col.MinimumWidth = Math.Max(2, (int)(colItemInfo.Width * (ControlLayout.controlScaleX == 0 ? 1d : ControlLayout.controlScaleX)));
                    // The fill weight comes from the same scaled width, so spare space in Fill
                    // mode is shared in proportion to the configured widths. Its floor is 1 rather
                    // than 2.
                    col.FillWeight = Math.Max(1, (int)(colItemInfo.Width * (ControlLayout.controlScaleX == 0 ? 1d : ControlLayout.controlScaleX)));
                    col.Width = Math.Max(2, (int)(colItemInfo.Width * (ControlLayout.controlScaleX == 0 ? 1d : ControlLayout.controlScaleX)));
                    // Example: format code "1" becomes "C2", so 3.5 is shown as currency with two
                    // decimals.
                    col.DefaultCellStyle.Format = DataGridViewHandle.GetColumnFormat(colItemInfo.Format);
                    col.SortMode = DataGridViewColumnSortMode.NotSortable;
                    // A type code outside 0–6 gives null here.
                    col.ValueType = DataGridViewHandle.GetColumnType(colItemInfo.DataType);
                    if (colItemInfo.DisplayType == 0)
                    {
                        col.Visible = true;
                    }
                    else
                    {
                        col.Visible = false;
                    }
                    col.DataPropertyName = coInfos.Key;
                    int refindex = dgv.Columns.Add(col);
                }
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// 获取列信息转换格式字符串
        /// </summary>
        /// <param name="strFormat"></param>
        /// <returns></returns>
        internal static string GetColumnFormat(string strFormat)
        {
            // A code outside "0"–"4" returns the empty string, which leaves cell values
            // unformatted.
            string columnFormat = string.Empty;
            switch (strFormat)
            {
                case("0"):
                    columnFormat = "F2";
                    break;
                case ("1"):
                    columnFormat = "C2";
                    break;
                case ("2"):
                    columnFormat = "N2";
                    break;
                case ("3"):
                    columnFormat = "E";
                    break;
                case ("4"):
                    columnFormat = "D";
                    break;
                default:break;
            }
            return columnFormat;
        }

        internal static Type GetColumnType(short strType)
        {
            // Codes outside 0–6 fall through and return null.
            Type type = null;
            switch (strType)
            {
                case (0):
                    type = typeof(string);
                    break;
                case (1):
                    type = typeof(long);
                    break;
                case (2):
                    type = typeof(double);
                    break;
                case (3):
                    type = typeof(int);
                    break;
                case (4):
                    type = typeof(Int16);
                    break;
                case (5):
                    type = typeof(Image);
                    break;
                case (6):
                    type = typeof(bool);
                    break;
            }
            return type;
        }
    }
}
