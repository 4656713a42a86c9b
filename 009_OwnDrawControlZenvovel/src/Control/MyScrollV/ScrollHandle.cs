/*
 * Keeps a self-drawn vertical scroll bar in step with a bound control. Subclasses express rows,
 * items or pixels as Total, Page and First. The buttons and the wheel call ScrollBy, which clamps
 * the new first unit and then refreshes. RefreshScroll writes the si range fields and a ScrollInfo
 * back to the bar before calling SetScrollProperty. A dragged position comes back through
 * BindingData. Events hooked in the constructors refresh the thumb when the control scrolls or its
 * content changes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace OwnDrawControl.Zenvovel.Control.MyScrollV
{
    /// <summary>
    /// 垂直滚动条与所绑定控件之间的处理类。子类给出总单位数、一页的单位数和首个显示单位，
    /// 这里据此算出滑块位置（RefreshScroll），并把拖动后的 si.nPos 交给控件（BindingData）。
    /// </summary>
    abstract class ScrollHandle
    {
        protected System.Windows.Forms.Control control;
        protected MyScrollV scroll;

        protected ScrollHandle(System.Windows.Forms.Control control, MyScrollV scroll)
        {
            this.control = control;
            this.scroll = scroll;
            // 控件显示出来后按当时的内容重新计算
            control.VisibleChanged += delegate { RefreshScroll(); };
        }

        /// <summary>内容的总单位数（行、项或像素）</summary>
        protected abstract int Total { get; }
        /// <summary>一页能显示的单位数</summary>
        protected abstract int Page { get; }
        /// <summary>首个显示的单位</summary>
        protected abstract int First { get; set; }

        internal virtual void BtnTop_MouseClick(object sender, MouseEventArgs e)
        {
            // Each end button moves one unit: one row, one item or one pixel, depending on the
            // subclass.
            ScrollBy(-1);
        }

        internal virtual void BtnBottom_MouseClick(object sender, MouseEventArgs e)
        {
            ScrollBy(1);
        }

        /// <summary>
        /// 控件自己滚动滚轮，之后刷新滑块；滚轮落在滚动条上时由这里滚动控件
        /// </summary>
        internal virtual void Control_MouseWheel(object sender, MouseEventArgs e)
        {
            if (sender == control)
            {
                // Deferred so the refresh runs after the control has finished its own wheel
                // scroll.
                control.BeginInvoke((MethodInvoker)RefreshScroll);
            }
            else
            {
                // One notch up gives Delta 120, so with 3 lines per notch this moves -3 units. A
                // Delta smaller than 120 in size divides to 0 and does nothing.
                ScrollBy(-e.Delta / 120 * SystemInformation.MouseWheelScrollLines);
            }
        }

        internal virtual void Control_KeyDown(object sender, KeyEventArgs e)
        {
            control.BeginInvoke((MethodInvoker)RefreshScroll);
        }

        internal void ScrollBy(int units)
        {
            SetFirst(First + units);
            RefreshScroll();
        }

        private void SetFirst(int first)
        {
            // For example, with 100 rows and a page of 20, first is kept within 0..80. When Total
            // is less than Page the upper bound is negative, and Max lifts it to 0.
            first = Math.Max(0, Math.Min(first, Total - Page));
            if (first != First)
            {
                First = first;
            }
        }

        public virtual void RefreshScroll()
        {
            int total = Total, page = Page, first = First;
            scroll.si.nMin = 0;
            scroll.si.nMax = Math.Max(total - 1, 0);
            scroll.si.nPage = (uint)Math.Max(page, 0);
            scroll.si.nPos = first;

            ScrollInfo info = scroll.scrollInfo;
            info.isVisible = control.Visible && total > page;
            // The bar sits inside the control's right edge, scroll.Width wide, level with the
            // control's top.
            info.controlPos = new Point(control.Right - scroll.Width, control.Top);
            info.controlHeight = control.Height;
            // The end buttons are taken out of the track only when isLeftRightBtnShow is set.
            info.pnlBarHeight = control.Height - (scroll.isLeftRightBtnShow ? 2 * MyScrollV.btnLength : 0);
            // Thumb height scales with the visible share: track 200, page 20 and total 100 give
            // 40.
            info.scrollBarHeight = total > 0 ? info.pnlBarHeight * Math.Min(page, total) / total : info.pnlBarHeight;
            // Continuing that example, first 80 gives 80 * 200 / 100 = 160, which equals the cap
            // 200 - 40, so the thumb ends at the track bottom.
            info.scrollBarPos = total > 0 ? Math.Min(first * info.pnlBarHeight / total, info.pnlBarHeight - info.scrollBarHeight) : 0;
            // ScrollInfo is a struct, so the changed copy must be assigned back.
            scroll.scrollInfo = info;
            scroll.SetScrollProperty();
        }

        internal virtual void BindingData()
        {
            SetFirst(scroll.si.nPos);
        }
    }

    class DataGridViewScrollHandle : ScrollHandle
    {
        private DataGridView dgv;

        public DataGridViewScrollHandle(System.Windows.Forms.Control control, MyScrollV scroll) : base(control, scroll)
        {
            dgv = (DataGridView)control;
            // Refreshes when the grid scrolls or rows are added or removed.
            dgv.Scroll += delegate { RefreshScroll(); };
            dgv.RowsAdded += delegate { RefreshScroll(); };
            dgv.RowsRemoved += delegate { RefreshScroll(); };
        }

        protected override int Total { get { return dgv.Rows.GetRowCount(DataGridViewElementStates.Visible); } }
        /// <summary>
        /// Passing false counts only rows that are fully shown.
        /// </summary>
        protected override int Page { get { return dgv.DisplayedRowCount(false); } }
        protected override int First
        {
            // The grid can report -1 when it shows no row; Max turns that into 0.
            get { return Math.Max(dgv.FirstDisplayedScrollingRowIndex, 0); }
            set { dgv.FirstDisplayedScrollingRowIndex = value; }
        }
    }

    class ListBoxScrollHandle : ScrollHandle
    {
        private ListBox listBox;

        public ListBoxScrollHandle(System.Windows.Forms.Control control, MyScrollV scroll) : base(control, scroll)
        {
            listBox = (ListBox)control;
        }

        protected override int Total { get { return listBox.Items.Count; } }
        /// <summary>
        /// Counts whole items per page, with item height guarded against 0. For example, 200 / 16
        /// gives 12.
        /// </summary>
        protected override int Page { get { return listBox.ClientSize.Height / Math.Max(listBox.ItemHeight, 1); } }
        protected override int First
        {
            get { return listBox.TopIndex; }
            set { listBox.TopIndex = value; }
        }
    }

    /// <summary>
    /// 面板按像素滚动（AutoScrollPosition）
    /// </summary>
    class PanelScrollHandle : ScrollHandle
    {
        private ScrollableControl panel;

        public PanelScrollHandle(System.Windows.Forms.Control control, MyScrollV scroll) : base(control, scroll)
        {
            panel = (ScrollableControl)control;
        }

        protected override int Total { get { return panel.DisplayRectangle.Height; } }
        protected override int Page { get { return panel.ClientSize.Height; } }
        protected override int First
        {
            // AutoScrollPosition reads as negative once scrolled, so negating it gives the
            // positive pixel offset.
            get { return -panel.AutoScrollPosition.Y; }
            // The current X is negated because AutoScrollPosition is set with positive values.
            set { panel.AutoScrollPosition = new Point(-panel.AutoScrollPosition.X, value); }
        }
    }
}
