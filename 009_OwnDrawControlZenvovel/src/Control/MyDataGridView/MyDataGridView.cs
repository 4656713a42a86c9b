/*
 * Attaches one horizontal and one vertical custom scroll bar to a grid. Both bars are bound
 * whenever the grid gets a non-null parent and refreshed on every resize. They are restyled
 * through two write-only style properties, which copy settings and then call InitWinForm.
 */
using System;
using System.Windows.Forms;
using OwnDrawControl.Zenvovel.Control.MyScrollH;
using OwnDrawControl.Zenvovel.Control.MyScrollV;

namespace OwnDrawControl.Zenvovel.Control.MyDataGridView
{
    /// <summary>
    /// 带自绘水平、垂直滚动条的表格；滚动条在表格有了父控件后绑定
    /// </summary>
    public class MyDataGridView : DataGridView
    {
        /// <summary>
        /// Public and created along with the grid, so callers can reach the bars before binding.
        /// </summary>
        public MyScrollH.MyScrollH scrollH = new MyScrollH.MyScrollH();
        public MyScrollV.MyScrollV scrollV = new MyScrollV.MyScrollV();

        public MyDataGridView()
        {
            this.ParentChanged += new EventHandler(MyDataGridView_ParentChanged);
            this.Resize += new EventHandler(MyDataGridView_Resize);
        }

        private void MyDataGridView_ParentChanged(object sender, EventArgs e)
        {
            // Removal from a parent skips binding; each later non-null parent binds both bars
            // again.
            if (Parent == null)
            {
                return;
            }
            scrollV.Binding(this);
            scrollH.Binding(this);
        }

        private void MyDataGridView_Resize(object sender, EventArgs e)
        {
            scrollH.RefreshScroll();
            scrollV.RefreshScroll();
        }

        /// <summary>
        /// Write-only: it copies the style's fields into the bar and reinitialises it, keeping no
        /// copy of the style itself.
        /// </summary>
        public MyScrollHStyle ScrollHStyle
        {
            set
            {
                scrollH.isLeftRightBtnShow = value.IsLeftRightBtnShow;
                scrollH.ScrollBarBackImage = value.ScrollBarBackImage;
                scrollH.ScrollBarBackImageOver = value.ScrollBarBackImageOver;
                scrollH.ScrollBackImage = value.ScrollBackImage;
                scrollH.ScrollBackColor = value.ScrollBackColor;
                scrollH.ScrollBarBackColor = value.ScrollBarBackColor;
                scrollH.ScrollBarBackColorOver = value.ScrollBarBackColorOver;
                scrollH.InitWinForm();
            }
        }

        public MyScrollVStyle ScrollVStyle
        {
            set
            {
                scrollV.isLeftRightBtnShow = value.IsLeftRightBtnShow;
                scrollV.ScrollBarBackImage = value.ScrollBarBackImage;
                scrollV.ScrollBarBackImageOver = value.ScrollBarBackImageOver;
                scrollV.ScrollBackImage = value.ScrollBackImage;
                scrollV.ScrollBackColor = value.ScrollBackColor;
                scrollV.ScrollBarBackColor = value.ScrollBarBackColor;
                scrollV.ScrollBarBackColorOver = value.ScrollBarBackColorOver;
                // Only the vertical bar receives OtherColor; the horizontal setter has no such
                // line.
                scrollV.OtherColor = value.OtherColor;
                scrollV.InitWinForm();
            }
        }
    }
}
