/*
 * Lays out a grid of fixed-size cards that scrolls one row per page, using a self-drawn vertical
 * thumb instead of a system scrollbar. A resize, or a change to CardSize, recomputes the columns,
 * the visible rows and the page count, and keeps the row of the first visible card in view. It
 * raises UpdateForm when the number of card slots changes. Dragging the thumb, the mouse wheel and
 * MoveScrollBar all move the thumb and derive the page from its position. Each assignment to
 * CurrentPage raises UpdateData(false) so the owner can refill the cards.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using OwnDrawControl.Zenvovel.Control.MyScrollV;

namespace OwnDrawControl.Zenvovel.Control.MyPanel
{
    public class PendingPanel : Panel
    {
        /// <summary>
        /// Raised with false each time CurrentPage is assigned.
        /// </summary>
        public delegate void UpdateDataDelegate(bool isCalculate);
        public UpdateDataDelegate UpdateData;

        /// <summary>
        /// Raised from the size handler only when MaxCount differs from its value before the
        /// resize.
        /// </summary>
        public delegate void UpdateFormDelegate();
        public UpdateFormDelegate UpdateForm;

        private IContainer components = null;
        private PictureBox btnScroll;

        private int maxPage = 1;
        private int currentPage = 1;
        private int maxCount = 1;
        /// <summary>
        /// Cards per row, recomputed on every resize and never below 1.
        /// </summary>
        public int countH = 1;
        /// <summary>
        /// Rows in view, counting one extra partially visible row.
        /// </summary>
        public int countV = 1;
        /// <summary>
        /// Total cards; callers set it and then call UpdateScroll so the page count follows.
        /// </summary>
        public int cardCount = 1;
        private Size cardSize = new Size(200, 100);
        private int cardSplit = 10;

        private int scrollTop = 10;
        private int scrollBottom = 10;
        private int scrollBarMinHeight = 25;
        /// <summary>
        /// Pixels of thumb travel per page; only meaningful while MaxPage is above 1.
        /// </summary>
        private double scrollUnitHeight = 1;

        private bool isMoveBar;
        /// <summary>
        /// Grab point in the thumb's own coordinates.
        /// </summary>
        private Point downPoint;

        public PendingPanel()
        {
            this.InitializeComponent();
            this.btnScroll.Visible = false;
            this.MouseWheel += new MouseEventHandler(PendingPanel_MouseWheel);
        }

        public void SetScrollVStyle(MyScrollVStyle vStyle)
        {
            if (vStyle.ScrollBarBackImage != null)
            {
                btnScroll.BackgroundImage = vStyle.ScrollBarBackImage;
                this.btnScroll.BackgroundImageLayout = ImageLayout.Stretch;
            }
            else
            {
                this.btnScroll.BackColor = vStyle.ScrollBarBackColor;
            }
            this.btnScroll.Width = vStyle.ScrollWidth;
            // Pins the thumb to the right edge at the top of its track.
            this.btnScroll.Location = new Point(this.Width - this.btnScroll.Width, scrollTop);
            this.btnScroll.Anchor = AnchorStyles.Right;
        }

        [Browsable(true)]
        [Description("最大页数")]
        public int MaxPage
        {
            get
            {
                return maxPage;
            }
            set
            {
                maxPage = value;
                // With one page the thumb is hidden and the field is reset directly, so UpdateData
                // is not raised here.
                if (maxPage <= 1)
                {
                    btnScroll.Visible = false;
                    currentPage = 1;
                }
                else
                {
                    btnScroll.Visible = true;
                    int scrollH = this.Height - scrollTop - scrollBottom;
                    // The track is shared among the pages, with a 25-pixel floor on the thumb
                    // height. For a 533-pixel panel the track is 513 pixels, so 5 pages give a
                    // 102-pixel thumb and a unit of (513 - 102) / 4 = 102.75.
                    btnScroll.Height = (scrollH / maxPage) < scrollBarMinHeight ? scrollBarMinHeight : (scrollH / maxPage);
                    scrollUnitHeight = (double)(scrollH - btnScroll.Height) / (maxPage - 1);
                    // Keeps the thumb on the current page; page 3 sits at 10 + (int)(2 * 102.75) =
                    // 215.
                    btnScroll.Location = new Point(btnScroll.Location.X, scrollTop + (int)((currentPage - 1) * scrollUnitHeight));
                }
            }
        }

        [Browsable(true)]
        [Description("当前页数")]
        public int CurrentPage
        {
            get
            {
                return currentPage;
            }
            set
            {
                currentPage = value;
                if (UpdateData != null)
                {
                    UpdateData.Invoke(false);
                }
            }
        }

        [Browsable(true)]
        [Description("内部最大的报价牌数量")]
        public int MaxCount
        {
            get
            {
                return maxCount;
            }
            set
            {
                maxCount = value;
            }
        }

        [Browsable(true)]
        [Description("内部报价牌的大小")]
        public Size CardSize
        {
            get
            {
                return cardSize;
            }
            set
            {
                cardSize = value;
                // Re-runs the layout with null arguments, which the handler never reads.
                this.PendingPanel_SizeChanged(null, null);
            }
        }

        [Browsable(true)]
        [Description("报价牌之间的间隔大小")]
        public int CardSplit
        {
            get
            {
                return cardSplit;
            }
            set
            {
                cardSplit = value;
            }
        }

        private void btnScroll_MouseDown(object sender, MouseEventArgs e)
        {
            downPoint = new Point(e.X, e.Y);
            isMoveBar = true;
        }

        private void btnScroll_MouseMove(object sender, MouseEventArgs e)
        {
            if (isMoveBar)
            {
                // The thumb follows the cursor, so e.Y stays near the grab point and this
                // difference is only the step since the last move event.
                int distance = e.Y - downPoint.Y;
                this.MoveScrollBar(distance);
            }
        }
        //指定滚动条的位移
        internal void MoveScrollBar(double distance)
        {
            Point p = this.btnScroll.Location;
            // At either end of the track the thumb snaps there and the page is forced to 1 or to
            // the last page, which raises UpdateData even when the page is unchanged.
            if (p.Y + distance <= scrollTop)
            {
                this.btnScroll.Location = new Point(this.btnScroll.Location.X, scrollTop);
                this.CurrentPage = 1;
            }
            else
            {
                Point p2 = this.btnScroll.Location;
                if (p2.Y + distance + this.btnScroll.Height >= this.Height - scrollBottom)
                {
                    this.btnScroll.Location = new Point(this.btnScroll.Location.X, this.Height - this.btnScroll.Height - scrollBottom);
                    this.CurrentPage = maxPage;
                }
                else
                {
                    this.btnScroll.Location = new Point(this.btnScroll.Location.X, this.btnScroll.Location.Y + (int)distance);
                    // Between the ends, the page is the truncated number of units travelled plus
                    // one. It is assigned only when it differs, so UpdateData is not raised for
                    // every pixel.
                    if (currentPage != (int)((this.btnScroll.Location.Y - scrollTop) / scrollUnitHeight) + 1)
                    {
                        this.CurrentPage = (int)((this.btnScroll.Location.Y - scrollTop) / scrollUnitHeight) + 1;
                    }
                }
            }
        }

        private void btnScroll_MouseUp(object sender, MouseEventArgs e)
        {
            isMoveBar = false;
        }

        private void PendingPanel_MouseWheel(object sender, MouseEventArgs e)
        {
            if (maxPage <= 1)
                return;
            // Only the sign of the delta is used: wheel up moves one page unit toward the top,
            // wheel down one unit toward the bottom.
            int judge = e.Delta / Math.Abs(e.Delta);

            this.MoveScrollBar((-scrollUnitHeight) * judge);
        }

        private void PendingPanel_SizeChanged(object sender, EventArgs e)
        {
            // Skips layout while the panel has no area.
            if (this.Width <= 0 || this.Height <= 0)
                return;
            // 1-based index of the first card shown, since each page advances one row.
            int lastIndex = (CurrentPage - 1) * countH + 1;
            int lastCount = MaxCount;
            if (maxPage <= 1)
            {
                countH = this.Width / (cardSize.Width + cardSplit);
            }
            else
            {
                // The old maxPage decides whether the thumb's width is taken out of the card area.
                countH = (this.Width - btnScroll.Width)/ (cardSize.Width + cardSplit);
            }
            
            if (countH < 1)
            {
                countH = 1;
            }
            countV = this.Height / (cardSize.Height + cardSplit) + 1;
            // Rows needed, rounded up when the fraction is at least 0.1, minus the rows in view,
            // plus 2. For 23 cards in 3 columns, (int)8.57 gives 8 rows, and with countV 5 that
            // makes 8 - 5 + 2 = 5 pages.
            int realMax = (int)(1.0 * cardCount / countH + 0.9) - countV + 2;
            if (realMax <= 0)
            {
                realMax = 1;
            }
            // Picks the page whose top row holds the previous first card, capped at the new page
            // count. Page 4 with 2 columns starts at card 7, which becomes page 3 with 3 columns.
            // This raises UpdateData before MaxPage is updated.
            CurrentPage = ((lastIndex - 1) / countH + 1) > realMax ?

                realMax : (lastIndex - 1) / countH + 1;
            this.CalculateMaxPage();
            // Card slots the owner must fill: every column of every row in view.
            this.MaxCount = countV * countH;
            if (UpdateForm != null && lastCount != MaxCount)
            {
                UpdateForm.Invoke();
            }
        }
        //重新计算MAXPAGE的大小
        public void CalculateMaxPage()
        {
            // Same page formula as the size handler; setting MaxPage resizes and repositions the
            // thumb.
            int realMax = (int)(1.0 * cardCount / countH + 0.9) - countV + 2;
            if (realMax <= 0)
            {
                realMax = 1;
            }
            this.MaxPage = realMax;
        }
        //外界修改Pending大小时对滚动条进行更新
        public void UpdateScroll()
        {
            this.CalculateMaxPage();
        }
        //指出是否存在滚动条
        public bool hasScroll()
        {
            return btnScroll.Visible;
        }

        private void PendingPanel_MouseClick(object sender, MouseEventArgs e)
        {
            // Taking focus lets the panel receive MouseWheel events after a click.
            this.Focus();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the thumb, wires its drag handlers plus the panel's resize and click handlers,
        /// and sets a default panel size.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnScroll = new PictureBox();
            ((ISupportInitialize)(this.btnScroll)).BeginInit();
            this.SuspendLayout();
            // 
            // btnScroll
            // 
            this.btnScroll.BackColor = Color.FromArgb(192, 255, 255);
            this.btnScroll.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnScroll.Location = new Point(0, 0);
            this.btnScroll.Name = "btnScroll";
            this.btnScroll.Size = new Size(75, 20);
            this.btnScroll.TabIndex = 0;
            this.btnScroll.TabStop = false;
            this.btnScroll.MouseDown += new MouseEventHandler(this.btnScroll_MouseDown);
            this.btnScroll.MouseMove += new MouseEventHandler(this.btnScroll_MouseMove);
            this.btnScroll.MouseUp += new MouseEventHandler(this.btnScroll_MouseUp);
            // 
            // PendingPanel
            // 
            this.Controls.Add(this.btnScroll);
            this.Size = new Size(717, 533);
            this.SizeChanged += new EventHandler(this.PendingPanel_SizeChanged);
            this.MouseClick += new MouseEventHandler(this.PendingPanel_MouseClick);
            ((ISupportInitialize)(this.btnScroll)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
