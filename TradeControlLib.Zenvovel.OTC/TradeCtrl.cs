/*
 * Defines a custom-painted quote tile and the TradeMenu values it reports. The setters only store
 * price and name strings, and OnPaint draws them. Left clicks on the price band and the context
 * menu's items both go through Raise, which fires TradeRefreashed with the menu value, CommodityID
 * and the side. InitTradeCtrl must run before the tile is shown: it sets the size and builds the
 * menu that the other menu methods index into. The arrow images are static and shared by every
 * tile.
 */
using System;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

namespace TradeControlLib.Zenvovel.OTC
{
    /// <summary>
    /// What a quote tile asks the window to do.
    /// </summary>
    public enum TradeMenu
    {
        BUY,
        FIXPRICEBUY,
        CLOSE,
        /// <summary>
        /// These aliases have the same values as the first three members, so OpenMenu == BUY; a
        /// switch with both as case labels will not compile.
        /// </summary>
        OpenMenu = BUY,
        XOMenu = FIXPRICEBUY,
        CloseMenu = CLOSE
    }

    /// <summary>
    /// A quote tile: the commodity's name, its sell (left) and buy (right) price, high and low.
    /// A click on a price opens a position at market on that side; the context menu opens at
    /// market, at a fixed price, or closes. The price colour and arrow follow the last move.
    /// </summary>
    public class TradeCtrl : UserControl
    {
        /// <summary>
        /// Static, so they apply to every tile, and only to tiles whose InitTradeCtrl runs after a
        /// change.
        /// </summary>
        public static int m_iHeight = 106;
        public static int m_iWidth = 170;
        public delegate void TradeHanlder(TradeMenu tradeMenu, string commodityID, bool isSell);
        public delegate bool ShowMenu(string menuName);
        public event TradeHanlder TradeRefreashed;
        /// <summary>
        /// Asked with "TradeCtrl" each time the menu opens; returning false cancels it, and with no
        /// handler the menu opens.
        /// </summary>
        public event ShowMenu _ShowMenu;
        public ResourceManager m_rm;
        public string CommodityID = string.Empty;
        public Color m_crsText = Color.Black;
        public Image m_imgState;
        private string tradeName = string.Empty;
        /// <summary>
        /// "--" does not parse as a number, so the first real sell price sets no colour or arrow.
        /// </summary>
        private string sellPrice = "--", buyPrice = "--", highPrice = "--", lowPrice = "--";
        private bool showMenu = true;
        private ContextMenuStrip contextMenuStripHQCtrl = new ContextMenuStrip();
        private static readonly Image upImage = Arrow(true), downImage = Arrow(false);

        private static Image Arrow(bool up)
        {
            Bitmap bitmap = new Bitmap(12, 12);
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                // Within the 12×12 bitmap, the up triangle has its point at the top and the down
                // triangle has its point at the bottom.
                Point[] points = up ? new Point[] { new Point(6, 1), new Point(11, 10), new Point(1, 10) } : new Point[] { new Point(1, 1), new Point(11, 1), new Point(6, 10) };
                g.FillPolygon(up ? Brushes.Red : Brushes.Green, points);
            }
            return bitmap;
        }

        /// <summary>
        /// Call once: each call adds three more menu items and another Opening handler.
        /// </summary>
        public void InitTradeCtrl()
        {
            Size = new Size(m_iWidth, m_iHeight);
            BorderStyle = BorderStyle.FixedSingle;
            BackColor = Color.White;
            DoubleBuffered = true;
            contextMenuStripHQCtrl.Items.Add("市价开仓", null, delegate { Raise(TradeMenu.BUY, false); });
            contextMenuStripHQCtrl.Items.Add("限价开仓", null, delegate { Raise(TradeMenu.FIXPRICEBUY, false); });
            contextMenuStripHQCtrl.Items.Add("平仓", null, delegate { Raise(TradeMenu.CLOSE, false); });
            contextMenuStripHQCtrl.Opening += delegate (object sender, System.ComponentModel.CancelEventArgs e)
            {
                // Cancels when SetShowMenu(false) is in force or when a _ShowMenu handler vetoes.
                e.Cancel = !showMenu || (_ShowMenu != null && !_ShowMenu("TradeCtrl"));
            };
            ContextMenuStrip = contextMenuStripHQCtrl;
        }

        private void Raise(TradeMenu menu, bool isSell)
        {
            if (TradeRefreashed != null)
            {
                TradeRefreashed(menu, CommodityID, isSell);
            }
        }

        public void SetTradeNameLable(string name)
        {
            tradeName = name;
        }

        public void SetHightPrice(string price)
        {
            highPrice = price;
        }

        public void SetLowPrice(string price)
        {
            lowPrice = price;
        }

        /// <summary>Sets the sell price; a rise turns the text red with an up arrow, a fall green with a down arrow.</summary>
        public void SetCurrentPriceSell(string price)
        {
            double oldValue, newValue;
            // For example, "10.5" then "10.7" turns the text red with the up arrow. An equal or
            // unparsable value leaves both as they were. The buy price is drawn in this same
            // colour but never changes it.
            if (double.TryParse(sellPrice, out oldValue) && double.TryParse(price, out newValue) && oldValue != newValue)
            {
                m_crsText = newValue > oldValue ? Color.Red : Color.Green;
                m_imgState = newValue > oldValue ? upImage : downImage;
            }
            sellPrice = price;
        }

        public void SetCurrentPriceBuy(string price)
        {
            buyPrice = price;
        }

        /// <summary>Whether the context menu's trade items may be used.</summary>
        public void contextMenuStripHQCtrlEnable(bool enabled)
        {
            // Covers all three items, including the fixed-price one that the parameterless
            // overload hides.
            foreach (ToolStripItem item in contextMenuStripHQCtrl.Items)
            {
                item.Enabled = enabled;
            }
        }

        /// <summary>Hides the fixed-price item (agency logins trade at market only).</summary>
        public void contextMenuStripHQCtrlEnable()
        {
            // Index 1 is the fixed-price item, the second added in InitTradeCtrl; before that call
            // the list is empty and this throws.
            contextMenuStripHQCtrl.Items[1].Visible = false;
        }

        /// <summary>Whether the context menu shows at all (false while the window is locked).</summary>
        public void SetShowMenu(bool show)
        {
            showMenu = show;
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            // With the default 106×170 size, only y from 27 to 78 counts. Clicks with x below 85
            // fall on the sell half, so isSell is true.
            if (e.Button == MouseButtons.Left && e.Y > Height / 4 && e.Y < Height * 3 / 4 && showMenu)
            {
                Raise(TradeMenu.BUY, e.X < Width / 2);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            // The tile is split into bands: the name in the top quarter, labels from h/4 to 3h/8,
            // prices from 3h/8 to 3h/4, and high/low in the bottom quarter.
            int w = Width, h = Height;
            using (Font big = new Font(Font.FontFamily, Font.Size * 1.6f, FontStyle.Bold))
            using (Brush priceBrush = new SolidBrush(m_crsText))
            {
                StringFormat center = new StringFormat();
                center.Alignment = StringAlignment.Center;
                g.DrawString(tradeName, Font, Brushes.Black, new RectangleF(0, 2, w, h / 4), center);
                g.DrawString("卖", Font, Brushes.Gray, new RectangleF(0, h / 4, w / 2, h / 8), center);
                g.DrawString("买", Font, Brushes.Gray, new RectangleF(w / 2, h / 4, w / 2, h / 8), center);
                g.DrawString(sellPrice, big, priceBrush, new RectangleF(0, h * 3 / 8, w / 2, h * 3 / 8), center);
                g.DrawString(buyPrice, big, priceBrush, new RectangleF(w / 2, h * 3 / 8, w / 2, h * 3 / 8), center);
                g.DrawLine(Pens.LightGray, w / 2, h / 4, w / 2, h * 3 / 4);
                g.DrawString("高 " + highPrice + "  低 " + lowPrice, Font, Brushes.Black, new RectangleF(0, h * 3 / 4 + 2, w, h / 4), center);
                if (m_imgState != null)
                {
                    // The 12-pixel arrow sits 4 pixels in from the top-right corner.
                    g.DrawImage(m_imgState, w - 16, 4);
                }
            }
        }
    }
}
