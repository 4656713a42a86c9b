/*
 * Combines a grid with a bottom paging strip that holds labels acting as buttons, a page-size list
 * and a page box. The control tracks pageIndex, totalCount and numPerPage and shows them in one
 * info label. Navigation clicks are only forwarded to subscribers, and pageIndex never moves on
 * its own except a reset to 1. Search fires only on Enter in the page box or on a user change of
 * page size. DisableBtn and EnableBtn switch the navigation labels off and on.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace OwnDrawControl.Zenvovel.Control.MyDataGridView
{
    /// <summary>
    /// 带分页栏的表格：首页、上一页、下一页、尾页、跳转，每页条数选择；
    /// 页码框中回车时以输入的页码触发 Search
    /// </summary>
    public class MyDataGridViewPage : UserControl
    {
        /// <summary>
        /// The navigation delegates all share the EventHandler shape; judging by the labels,
        /// LastPage means the previous page and EndPage means the last one.
        /// </summary>
        public delegate void FirstPage_Click(object sender, EventArgs e);
        public delegate void LastPage_Click(object sender, EventArgs e);
        public delegate void NextPage_Click(object sender, EventArgs e);
        public delegate void EndPage_Click(object sender, EventArgs e);
        public delegate void Go_Click(object sender, EventArgs e);
        public delegate void SearchDeegate(long page);
        public delegate void PerPageRemember(MyDataGridViewPage dgvPage);

        /// <summary>首页</summary>
        public event FirstPage_Click FirstPage_Clicks;
        /// <summary>上一页</summary>
        public event LastPage_Click LastPage_Clicks;
        /// <summary>下一页</summary>
        public event NextPage_Click NextPage_Clicks;
        /// <summary>尾页</summary>
        public event EndPage_Click EndPage_Clicks;
        /// <summary>跳转到页码框中的页</summary>
        public event Go_Click Go_Clicks;
        /// <summary>页码框回车、每页条数改变时查询</summary>
        public event SearchDeegate Search;
        /// <summary>每页条数改变</summary>
        public event PerPageRemember perPageRemember;

        public MyDataGridView dgvDefine = new MyDataGridView();
        public ComboBox cobPerPage = new ComboBox();
        private FlowLayoutPanel pnlPage = new FlowLayoutPanel();
        private Label lbInfo = new Label();
        private Label btnFirst = new Label();
        private Label btnLast = new Label();
        private Label btnNext = new Label();
        private Label btnEnd = new Label();
        private Label btnGo = new Label();
        private TextBox tbPage = new TextBox();

        /// <summary>
        /// Defaults are 15 rows per page, page 1 and no rows; a totalCount of 0 still counts as one
        /// page.
        /// </summary>
        private int numPerPage = 15;
        private long pageIndex = 1;
        private long totalCount;
        private Color btnMouseOverColor = Color.Blue;

        public MyDataGridViewPage()
        {
            pnlPage.Dock = DockStyle.Bottom;
            pnlPage.Height = 26;
            pnlPage.WrapContents = false;
            lbInfo.AutoSize = true;
            lbInfo.Margin = new Padding(3, 6, 3, 0);
            pnlPage.Controls.Add(lbInfo);
            cobPerPage.DropDownStyle = ComboBoxStyle.DropDownList;
            cobPerPage.Width = 48;
            cobPerPage.Items.AddRange(new object[] { "10", "15", "20", "30", "50" });
            cobPerPage.Visible = false;
            cobPerPage.SelectedIndexChanged += cobPerPage_SelectedIndexChanged;
            pnlPage.Controls.Add(cobPerPage);
            // Each label click only raises the matching event if anyone has subscribed; nothing
            // here moves pageIndex.
            AddButton(btnFirst, "首页", delegate(object s, EventArgs e) { if (FirstPage_Clicks != null) FirstPage_Clicks(s, e); });
            AddButton(btnLast, "上一页", delegate(object s, EventArgs e) { if (LastPage_Clicks != null) LastPage_Clicks(s, e); });
            AddButton(btnNext, "下一页", delegate(object s, EventArgs e) { if (NextPage_Clicks != null) NextPage_Clicks(s, e); });
            AddButton(btnEnd, "尾页", delegate(object s, EventArgs e) { if (EndPage_Clicks != null) EndPage_Clicks(s, e); });
            tbPage.Width = 40;
            tbPage.KeyDown += tbPage_KeyDown;
            pnlPage.Controls.Add(tbPage);
            AddButton(btnGo, "跳转", delegate(object s, EventArgs e) { if (Go_Clicks != null) Go_Clicks(s, e); });
            dgvDefine.Dock = DockStyle.Fill;
            Controls.Add(dgvDefine);
            Controls.Add(pnlPage);
            // Going through the setter selects "15" in the list without raising Search, because
            // the setter detaches the handler first.
            NumPerPage = numPerPage;
            ReBinding(true);
        }

        private void AddButton(Label btn, string text, EventHandler click)
        {
            btn.Text = text;
            btn.AutoSize = true;
            btn.Cursor = Cursors.Hand;
            btn.Margin = new Padding(3, 6, 3, 0);
            btn.Click += click;
            // MouseEnter saves the label's colour in Tag and MouseLeave puts it back; MouseLeave
            // does nothing if Tag does not yet hold a Color.
            btn.MouseEnter += delegate { btn.Tag = btn.ForeColor; btn.ForeColor = btnMouseOverColor; };
            btn.MouseLeave += delegate { if (btn.Tag is Color) btn.ForeColor = (Color)btn.Tag; };
            pnlPage.Controls.Add(btn);
        }

        /// <summary>每页条数</summary>
        public int NumPerPage
        {
            get { return numPerPage; }
            set
            {
                numPerPage = value;
                // Detaching the handler stops a programmatic size change from firing
                // perPageRemember and Search. A size not in the list, such as 25, is added and
                // then selected.
                cobPerPage.SelectedIndexChanged -= cobPerPage_SelectedIndexChanged;
                cobPerPage.SelectedItem = value.ToString();
                if (cobPerPage.SelectedIndex < 0)
                {
                    cobPerPage.Items.Add(value.ToString());
                    cobPerPage.SelectedItem = value.ToString();
                }
                cobPerPage.SelectedIndexChanged += cobPerPage_SelectedIndexChanged;
                // Keeps the current page; only a user change in the list resets to page 1.
                ReBinding(false);
            }
        }

        /// <summary>当前页，从 1 开始</summary>
        public long PageIndex
        {
            get { return pageIndex; }
            set { pageIndex = value; ReBinding(false); }
        }

        /// <summary>总条数</summary>
        public long TotalCount
        {
            get { return totalCount; }
            set { totalCount = value; ReBinding(false); }
        }

        /// <summary>总页数，至少 1</summary>
        public long PageCount
        {
            // Ceiling division with a floor of 1: 31 rows at 15 per page gives (31+14)/15 = 3, and
            // 0 rows gives 1.
            get { return Math.Max(1, (totalCount + numPerPage - 1) / numPerPage); }
        }

        /// <summary>页码框中输入的页</summary>
        public string SearchPage
        {
            // Returns the box text unparsed; only the Enter path below parses it.
            get { return tbPage.Text; }
        }

        /// <summary>是否显示每页条数的选择</summary>
        public bool EnablePerPage
        {
            get { return cobPerPage.Visible; }
            set { cobPerPage.Visible = value; }
        }

        /// <summary>鼠标移入分页按钮时的文字颜色</summary>
        public Color BtnMouseOverColor
        {
            get { return btnMouseOverColor; }
            set { btnMouseOverColor = value; }
        }

        /// <summary>
        /// 分页栏取本控件的字体和颜色
        /// </summary>
        public void SetColor()
        {
            pnlPage.BackColor = BackColor;
            // Every child of the strip, including the labels, the list and the page box, takes the
            // control's font and fore colour.
            foreach (System.Windows.Forms.Control c in pnlPage.Controls)
            {
                c.Font = Font;
                c.ForeColor = ForeColor;
            }
            tbPage.BackColor = BackColor;
            cobPerPage.BackColor = BackColor;
        }

        /// <summary>查询期间禁用分页按钮</summary>
        public void DisableBtn()
        {
            // All five labels are disabled, while the page box and the size list stay usable.
            btnFirst.Enabled = btnLast.Enabled = btnNext.Enabled = btnEnd.Enabled = btnGo.Enabled = false;
        }

        /// <summary>按当前页启用分页按钮：第一页不能向前，最后一页不能向后</summary>
        public void EnableBtn()
        {
            // On page 1 of 3, first and previous are off and next and end are on; with a single
            // page, all four are off.
            btnFirst.Enabled = btnLast.Enabled = pageIndex > 1;
            btnNext.Enabled = btnEnd.Enabled = pageIndex < PageCount;
            btnGo.Enabled = true;
        }

        /// <summary>
        /// 刷新分页信息；isFirst 为 true 时回到第一页
        /// </summary>
        public void ReBinding(bool isFirst)
        {
            // Only the page is reset; totalCount stays until a caller sets TotalCount.
            if (isFirst)
            {
                pageIndex = 1;
            }
            // PageCount is recomputed on each call, so the label follows page-size changes; for
            // example, 31 rows at 10 per page reads 共31条 第1/4页.
            lbInfo.Text = string.Format("共{0}条 第{1}/{2}页", totalCount, pageIndex, PageCount);
        }

        private void cobPerPage_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Reads the size from the selected item's text; every list entry is a numeric string,
            // including entries the setter adds.
            numPerPage = int.Parse(cobPerPage.SelectedItem.ToString());
            ReBinding(true);
            // perPageRemember fires before Search, and Search always receives 1 because
            // ReBinding(true) has just reset the page.
            if (perPageRemember != null)
            {
                perPageRemember(this);
            }
            if (Search != null)
            {
                Search(pageIndex);
            }
        }

        private void tbPage_KeyDown(object sender, KeyEventArgs e)
        {
            long page;
            // Enter with text that parses as a long passes that number to Search unchanged;
            // pageIndex is not changed here, and other text or keys do nothing.
            if (e.KeyCode == Keys.Enter && long.TryParse(tbPage.Text, out page) && Search != null)
            {
                Search(page);
            }
        }
    }
}
