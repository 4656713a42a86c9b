/*
 * Links a self-drawn horizontal scroll bar to a control, measured in pixels. Each subclass reports
 * the content width, the visible width and the left offset. RefreshScroll turns these into the si
 * range fields and a ScrollInfo for the thumb, then calls MyScrollH.SetScrollProperty. BindingData
 * clamps si.nPos and writes it back as the offset. Side buttons move 20 px, key presses refresh
 * once the control has handled them, and each subclass hooks its own control events to refresh.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace OwnDrawControl.Zenvovel.Control.MyScrollH
{
    /// <summary>
    /// 水平滚动条按像素滚动的处理类。子类给出内容总宽、可见宽和左侧偏移，
    /// 这里算出滑块（RefreshScroll）并把拖动后的 si.nPos 交给控件（BindingData）。
    /// </summary>
    abstract class UnitScrollHandle : ScrollHandle
    {
        /// <summary>点一次两侧按钮移动的像素</summary>
        private const int step = 20;
        protected System.Windows.Forms.Control control;
        protected MyScrollH scroll;

        protected UnitScrollHandle(System.Windows.Forms.Control control, MyScrollH scroll)
        {
            this.control = control;
            this.scroll = scroll;
            // 控件显示出来后按当时的内容重新计算
            control.VisibleChanged += delegate { RefreshScroll(); };
        }

        protected abstract int Total { get; }
        protected abstract int Page { get; }
        protected abstract int First { get; set; }

        internal override void BtnLeft_MouseClick(object sender, MouseEventArgs e)
        {
            ScrollBy(-step);
        }

        internal override void BtnRight_MouseClick(object sender, MouseEventArgs e)
        {
            ScrollBy(step);
        }

        internal override void Control_KeyDown(object sender, KeyEventArgs e)
        {
            // BeginInvoke defers the refresh until the key has been processed, so the thumb reads
            // the moved offset.
            control.BeginInvoke((MethodInvoker)RefreshScroll);
        }

        private void ScrollBy(int dis)
        {
            SetFirst(First + dis);
            RefreshScroll();
        }

        private void SetFirst(int first)
        {
            // Clamps the offset to 0..Total - Page; for example, Total 500 and Page 200 caps it at
            // 300. When the content is narrower than the view the bound is negative, and Max lifts
            // it to 0.
            first = Math.Max(0, Math.Min(first, Total - Page));
            // The setter is skipped when the clamped offset equals the current one.
            if (first != First)
            {
                First = first;
            }
        }

        public override void RefreshScroll()
        {
            int total = Total, page = Page, first = First;
            scroll.si.nMin = 0;
            scroll.si.nMax = Math.Max(total - 1, 0);
            scroll.si.nPage = (uint)Math.Max(page, 0);
            scroll.si.nPos = first;

            ScrollInfo info = scroll.scrollInfo;
            // The track is the control width minus the two end buttons.
            int barWidth = control.Width - MyScrollH.btnLength * 2;
            // The bar shows only while the content is wider than the visible area.
            info.isVisible = control.Visible && total > page;
            info.controlPos = new Point(control.Left, control.Bottom - MyScrollH.btnLength);
            info.controlWidth = control.Width;
            info.contentWidth = total;
            // Thumb width scales with the visible share: track 300, page 200 and total 600 give
            // 300 * 200 / 600 = 100. With no content the thumb fills the track.
            info.scrollWidth = total > 0 ? barWidth * Math.Min(page, total) / total : barWidth;
            // The thumb position is the offset scaled to the track, capped so the thumb stays
            // inside it. For example, first 400 gives 400 * 300 / 600 = 200, which equals the cap
            // 300 - 100.
            info.scrollBarPos = total > 0 ? Math.Min(first * barWidth / total, barWidth - info.scrollWidth) : 0;
            // ScrollInfo is a struct, so the changed copy has to be assigned back.
            scroll.scrollInfo = info;
            scroll.SetScrollProperty();
        }

        internal override void BindingData()
        {
            // Applies si.nPos as the new offset through the same clamp the buttons use.
            SetFirst(scroll.si.nPos);
        }
    }

    class DataGridViewScrollHandle : UnitScrollHandle
    {
        private DataGridView dgv;

        public DataGridViewScrollHandle(System.Windows.Forms.Control control, MyScrollH scroll) : base(control, scroll)
        {
            dgv = (DataGridView)control;
            // Refreshes whenever the grid scrolls itself or a column is resized.
            dgv.Scroll += delegate { RefreshScroll(); };
            dgv.ColumnWidthChanged += delegate { RefreshScroll(); };
        }

        protected override int Total
        {
            // Sums the widths of the visible columns, plus the row header width when the header is
            // shown.
            get { return dgv.Columns.GetColumnsWidth(DataGridViewElementStates.Visible) + (dgv.RowHeadersVisible ? dgv.RowHeadersWidth : 0); }
        }
        protected override int Page { get { return dgv.DisplayRectangle.Width; } }
        protected override int First
        {
            get { return dgv.HorizontalScrollingOffset; }
            set { dgv.HorizontalScrollingOffset = value; }
        }
    }

    /// <summary>
    /// 列表框不公开水平偏移，没有可滚动的宽度，滚动条不显示
    /// </summary>
    class ListBoxScrollHandle : UnitScrollHandle
    {
        public ListBoxScrollHandle(System.Windows.Forms.Control control, MyScrollH scroll) : base(control, scroll)
        {
        }

        /// <summary>
        /// With Total 0, total &gt; page is false for any width, so isVisible stays false, and
        /// SetFirst always clamps the offset to 0.
        /// </summary>
        protected override int Total { get { return 0; } }
        protected override int Page { get { return control.ClientSize.Width; } }
        protected override int First
        {
            get { return 0; }
            set { }
        }
    }

    class PanelScrollHandle : UnitScrollHandle
    {
        private ScrollableControl panel;

        public PanelScrollHandle(System.Windows.Forms.Control control, MyScrollH scroll) : base(control, scroll)
        {
            panel = (ScrollableControl)control;
        }

        protected override int Total { get { return panel.DisplayRectangle.Width; } }
        protected override int Page { get { return panel.ClientSize.Width; } }
        protected override int First
        {
            // AutoScrollPosition reads as negative once the panel has scrolled, so negating it
            // gives the positive offset.
            get { return -panel.AutoScrollPosition.X; }
            // AutoScrollPosition is set with positive values, so the current Y is negated to keep
            // the vertical position unchanged.
            set { panel.AutoScrollPosition = new Point(value, -panel.AutoScrollPosition.Y); }
        }
    }
}
