/*
 * Shows a quote card for one commodity: a title strip with three image buttons above a content
 * area of sell and buy caption/value label pairs. Public properties hold prices, counts, fonts,
 * colours and images, and their setters push each value straight into the matching designer label
 * or picture box. Mouse movement and double-clicks over any content label or panel go to two
 * shared handlers. These map the cursor into pnlContent and test it against the x1..x4/y1..y2
 * rectangles to pick buy (2), sell (1) or neither (3). The picture-box clicks and the double-click
 * reach the host only through the public delegate fields, each called with the card itself.
 */
namespace OwnDrawControl.Zenvovel.Control.QuoteCard {
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.Windows.Forms;

	/// <summary>
	/// 商品行情卡
	/// </summary>
	[Description("商品行情卡")]
	public partial class QuoteCardHQ :UserControl {
		/// <summary>
		/// Only stored and returned by TopRightState; nothing in this control reads it for drawing
		/// or behaviour.
		/// </summary>
		private Int16 topRightState = 0;

		/// <summary>
		/// Backing values for the *Location properties; each setter moves a caption label here and
		/// then places its value label just to the right of it.
		/// </summary>
		private Point sellLowPriceLocation;
		private Point buyLowPriceLocation;
		private Point sellHighPriceLocation;
		private Point buyHighPriceLocation;
		private Point sellCountLocation;
		private Point buyCountLocation;
		private Point buyHighPriceCountLocation;
		private Point sellLowPriceCountLocation;

		/// <summary>
		/// 顶部信息的高度
		/// </summary>
		private int topHeight = 30;
		/// <summary>
		/// 顶部的Padding值
		/// </summary>
		private Padding topPad = new Padding(2);
		/// <summary>
		/// 顶部的背景颜色
		/// </summary>
		private Color topBackColor = Color.White;
		/// <summary>
		/// 前景颜色
		/// </summary>
		private Color topForeColor = Color.Black;
		/// <summary>
		/// 顶部标签的字体
		/// </summary>
		private Font nameFont = new Font("微软雅黑", 10f);
		/// <summary>
		/// 顶部商品名称
		/// </summary>
		private string commodityName = "--";

		/// <summary>
		/// 卖出最低报价
		/// </summary>
		private string sellLowPrice = "--";
		/// <summary>
		/// 买入最低报价
		/// </summary>
		private string buyLowPrice = "--";
		/// <summary>
		/// 卖出最高报价
		/// </summary>
		private string sellHighPrice = "--";
		/// <summary>
		/// 买入最高报价
		/// </summary>
		private string buyHighPrice = "--";
		/// <summary>
		/// 买入挂牌量
		/// </summary>
		private string buyCount = "--";
		/// <summary>
		/// 卖出挂牌量
		/// </summary>
		private string sellCount = "--";
		/// <summary>
		/// 买入最高报价量
		/// </summary>
		private string buyHighPriceCount = "--";
		/// <summary>
		/// 卖出最低报价量
		/// </summary>
		private string sellLowPriceCount = "--";

		/// <summary>
		/// 最低报价的字体
		/// </summary>
		private Font lowPriceFont = new Font("微软雅黑", 10f);
		/// <summary>
		/// 最高报价的字体
		/// </summary>
		private Font highPriceFont = new Font("微软雅黑", 10f);
		/// <summary>
		/// 挂牌量的体
		/// </summary>
		private Font countFont = new Font("微软雅黑", 10f);
		/// <summary>
		/// 最低（最高）报价量的字体
		/// </summary>
		private Font priceCountFont = new Font("微软雅黑", 10f);
		/// <summary>
		/// 最低报价的颜色
		/// </summary>
		private Color lowPriceColor = Color.Red;
		/// <summary>
		/// 最高报价的颜色
		/// </summary>
		private Color highPriceColor = Color.Green;

		/// <summary>
		/// 右上角的状态
		/// </summary>
		[Browsable(true)]
		[Description("右上角的状态")]
		public Int16 TopRightState { get { return this.topRightState; } set { this.topRightState = value; } }
		/// <summary>
		/// 买入是否显示
		/// </summary>
		public bool IsBuyEnable = false;
		
		/// <summary>
		/// 右上角的背景图
		/// </summary>
		private Image topLeftBackgroundImage = null;
		/// <summary>
		/// 右上角鼠标进入的背景图
		/// </summary>
		private Image topLeftMouseMoveImage = null;
		/// <summary>
		/// 右上角的商品详情背景图
		/// </summary>
		private Image topLeftDetailBackgroundImage = null;
		/// <summary>
		/// 右上角鼠标进入的商品详情背景图
		/// </summary>
		private Image topLeftDetailMouseMoveImage = null;
		/// <summary>
		/// 右上角的查询历史数据背景图
		/// </summary>
		private Image topLeftPopHQBackgroundImage = null;
		/// <summary>
		/// 右上角鼠标进入的查询历史数据背景图
		/// </summary>
		private Image topLeftPopHQMouseMoveImage = null;

		/// <summary>
		/// 顶部背景控件的背景图
		/// </summary>
		private Image topBackgroundImage = null;
		/// <summary>
		/// 是否显示查询历史价格按钮
		/// </summary>
		private bool isShowPopHQ = true;
		/// <summary>
		/// 鼠标进入买入界面时展示的背景图（支持买卖）
		/// </summary>
		private Image buyMouseMoveImage = null;
		/// <summary>
		/// 鼠标进入卖出界面时展示的背景图（支持买卖）
		/// </summary>
		private Image sellMouseMoveImage = null;
		/// <summary>
		/// 鼠标进入卖出界面时展示的背景图
		/// </summary>
		private Image sellPnlMouseMoveImage = null;
		/// <summary>
		/// 默认展示的背景图
		/// </summary>
		private Image startBackImage = null;

		/// <summary>
		/// Free-form identifier the host can attach to the card; the control itself never reads it.
		/// </summary>
		public string CommodityID = "--";

		/// <summary>
		/// Bounds of the two hit-test rectangles in pnlContent coordinates: x1..x2 is the buy area
		/// and x3..x4 the sell area, both spanning y1..y2. ScaleX and ScaleY rewrite these in
		/// place, and ScaleY also sizes pnlBuy and pnlSell from them.
		/// </summary>
		private int x1 = 10;
		private int x2 = 165;
		private int x3 = 175;
		private int x4 = 329;
		private int y1 = 10;
		private int y2 = 130;

		/// <summary>
		/// 1 = sell area, 2 = buy area, 3 = outside both; starts at -1 until the mouse first moves
		/// over the content.
		/// </summary>
		private Int16 currentSelected = -1;
		private double scaleX = 1.0;
		private double scaleY = 1.0;

		/// <summary>
		/// 1：卖
		/// 2：买
		/// </summary>
		public short currentBS = 2;


		/// <summary>
		/// Double buffering here plus the composited style from CreateParams keeps the transparent
		/// labels from flickering over the background image.
		/// </summary>
		public QuoteCardHQ() {
			this.InitializeComponent();
			this.DoubleBuffered = true;
		}

		public override string ToString() {
			return "QuoteCardHQ";
		}

		/// <summary>
		/// 计算字符串所占宽度
		/// </summary>
		/// <param name="str"></param>
		/// <param name="font"></param>
		/// <param name="graphic"></param>
		/// <returns></returns>
		public static int CalculateWidth(string str, Font font, Graphics graphic) {
			// MeasureString returns a float and the cast truncates, so a measured width of 64.8
			// becomes 64.
			return (int)graphic.MeasureString(str, font).Width;
		}

		/// <summary>
		/// 计算控件的高度
		/// </summary>
		/// <param name="control"></param>
		/// <param name="height"></param>
		/// <returns></returns>
		public static int CalculateY(Control control, int height) {
			// Returns the Y that vertically centres an item of the given height on the control.
			// Example: a caption at Y=53 with Height 12 and a value label 16 high gives 53 -
			// (16-12)/2 = 51; the division is integer, so an odd difference of 5 rounds down to 2.
			return control.Location.Y - (height - control.Height) / 2;
		}

		#region 公共属性

		/// <summary>
		/// 控件的顶部高度
		/// </summary>
		[Browsable(true)]
		[Description("顶部信息的高度")]
		public int TopHeight {
			get { return this.topHeight; }
			// pnlTop is docked Top, so changing its height also moves the Fill-docked pnlContent
			// down and shrinks it.
			set {
				this.topHeight = value;
				this.pnlTop.Height = this.topHeight;
			}
		}

		/// <summary>
		/// 顶部的Padding属性
		/// </summary>
		[Browsable(true)]
		[Description("顶部的Padding值")]
		public Padding TopPad {
			get { return this.topPad; }
			set {
				this.topPad = value;
				this.pnlTop.Padding = this.topPad;
			}
		}

		/// <summary>
		/// 顶部的背景颜色
		/// </summary>
		[Browsable(true)]
		[Description("顶部的背景颜色")]
		public Color TopBackColor {
			get { return topBackColor; }
			set {
				topBackColor = value;
				this.pnlTop.BackColor = this.topBackColor;
			}
		}
		/// <summary>
		/// 前景颜色
		/// </summary>
		[Browsable(true)]
		[Description("顶部的前景颜色")]
		public Color TopForeColor {
			get { return topForeColor; }
			set {
				this.topForeColor = value;
				this.lbName.ForeColor = topForeColor;
			}
		}
		/// <summary>
		/// 顶部标签的字体
		/// </summary>
		[Browsable(true)]
		[Description("顶部标签的字体")]
		public Font NameFont {
			get { return nameFont; }
			set { 
				nameFont = value;
				lbName.Font = nameFont;
			}
		}
		/// <summary>
		/// 顶部商品名称
		/// </summary>
		[Browsable(true)]
		[Description("顶部商品名称")]
		public string CommodityName {
			get { return commodityName; }
			set {
				commodityName = value; 
				this.lbName.Text = this.commodityName;
			}
		}
		
		[Browsable(true)]
		[Description("卖出最低报价")]
		public string SellLowPrice {
			get { return this.sellLowPrice; }
			set {
				this.sellLowPrice = value;
				this.lbSellLowPriceValue.Text = this.sellLowPrice;
			}
		}
		[Browsable(true)]
		[Description("买入最低报价")]
		public string BuyLowPrice {
			get { return this.buyLowPrice; }
			set {
				this.buyLowPrice = value;
				this.lbBuyLowPriceValue.Text = this.buyLowPrice;
			}
		}
		[Browsable(true)]
		[Description("卖出最高报价")]
		public string SellHighPrice {
			get { return this.sellHighPrice; }
			set {
				this.sellHighPrice = value;
				this.lbSellHighPriceValue.Text = this.sellHighPrice;
			}
		}
		[Browsable(true)]
		[Description("买入最高报价")]
		public string BuyHighPrice {
			get { return this.buyHighPrice; }
			set {
				this.buyHighPrice = value;
				this.lbBuyHighPriceValue.Text = this.buyHighPrice;
			}
		}
		[Browsable(true)]
		[Description("卖出挂牌量")]
		public string SellCount {
			get { return this.sellCount; }
			set {
				this.sellCount = value;
				this.lbSellCountValue.Text = this.sellCount;
			}
		}
		[Browsable(true)]
		[Description("买入挂牌量")]
		public string BuyCount {
			get { return this.buyCount; }
			set {
				this.buyCount = value;
				this.lbBuyCountValue.Text = this.buyCount;
			}
		}
		[Browsable(true)]
		[Description("卖出最低报价量")]
		public string SellLowPriceCount {
			get { return this.sellLowPriceCount; }
			set {
				this.sellLowPriceCount = value;
				this.lbSellLowPriceCountValue.Text = this.sellLowPriceCount;
			}
		}
		[Browsable(true)]
		[Description("买入最高报价量")]
		public string BuyHighPriceCount {
			get { return this.buyHighPriceCount; }
			set {
				this.buyHighPriceCount = value;
				this.lbBuyHighPriceCountValue.Text = this.buyHighPriceCount;
			}
		}
		[Browsable(true)]
		[Description("最低报价的字体")]
		public Font LowPriceFont {
			get { return this.lowPriceFont; }
			set {
				this.lowPriceFont = value;
				this.lbSellLowPriceValue.Font = this.lowPriceFont;
				this.lbBuyLowPriceValue.Font = this.lowPriceFont;
			}
		}
		[Browsable(true)]
		[Description("最高报价的字体")]
		public Font HighPriceFont {
			get { return this.highPriceFont; }
			set {
				this.highPriceFont = value;
				this.lbSellHighPriceValue.Font = this.highPriceFont;
				this.lbBuyHighPriceValue.Font = this.highPriceFont;
			}
		}
		[Browsable(true)]
		[Description("挂牌量的字体")]
		public Font CountFont {
			get { return this.countFont; }
			set {
				this.countFont = value;
				this.lbSellCountValue.Font = this.countFont;
				this.lbBuyCountValue.Font = this.countFont;
			}
		}
		[Browsable(true)]
		[Description("最低（最高）报价量的字体")]
		public Font PriceCountFont {
			get { return this.priceCountFont; }
			set {
				this.priceCountFont = value;
				this.lbSellLowPriceCountValue.Font = this.priceCountFont;
				this.lbBuyHighPriceCountValue.Font = this.priceCountFont;
			}
		}

		[Browsable(true)]
		[Description("最低报价的前景色")]
		public Color LowPriceColor {
			get { return lowPriceColor; }
			set {
				this.lowPriceColor = value;
				this.lbSellLowPriceValue.ForeColor = this.lowPriceColor;
				this.lbBuyLowPriceValue.ForeColor = this.lowPriceColor;
			}
		}

		[Browsable(true)]
		[Description("最高报价的前景色")]
		public Color HighPriceColor {
			get { return highPriceColor; }
			set {
				this.highPriceColor = value;
				this.lbSellHighPriceValue.ForeColor = this.highPriceColor;
				this.lbBuyHighPriceValue.ForeColor = this.highPriceColor;
			}
		}

		public override Image BackgroundImage {
			get {
				return base.BackgroundImage;
			}
			// pnlContent fills the card under the title strip, so it is made transparent to let
			// the new card background show through it.
			set {
				base.BackgroundImage = value;
				this.pnlContent.BackColor = Color.Transparent;
			}
		}

		[Browsable(true)]
		[Description("右上角的背景图")]
		public Image TopLeftBackgroundImage {
			get { return this.topLeftBackgroundImage; }
			set {
				this.topLeftBackgroundImage = value;
				this.picAdd.BackgroundImage = this.topLeftBackgroundImage;
				this.picAdd.BackgroundImageLayout = ImageLayout.Zoom;
			}
		}
		[Browsable(true)]
		[Description("右上角鼠标进入的背景图")]
		public Image TopLeftMouseMoveImage {
			get { return this.topLeftMouseMoveImage; }
			set { this.topLeftMouseMoveImage = value; }
		}

		[Browsable(true)]
		[Description("右上角的商品详情背景图")]
		public Image TopLeftDetailBackgroundImage {
			get { return this.topLeftDetailBackgroundImage; }
			set {
				this.topLeftDetailBackgroundImage = value;
				this.picDetail.BackgroundImage = this.topLeftDetailBackgroundImage;
				this.picDetail.BackgroundImageLayout = ImageLayout.Zoom;
			}
		}
		[Browsable(true)]
		[Description("右上角鼠标进入的商品详情背景图")]
		public Image TopLeftDetailMouseMoveImage {
			get { return this.topLeftDetailMouseMoveImage; }
			set { this.topLeftDetailMouseMoveImage = value; }
		}

		[Browsable(true)]
		[Description("右上角的查询历史数据背景图")]
		public Image TopLeftPopHQBackgroundImage {
			get { return this.topLeftPopHQBackgroundImage; }
			set {
				this.topLeftPopHQBackgroundImage = value;
				this.picPopHQ.BackgroundImage = this.topLeftPopHQBackgroundImage;
				this.picPopHQ.BackgroundImageLayout = ImageLayout.Zoom;
			}
		}
		[Browsable(true)]
		[Description("右上角鼠标进入的查询历史数据背景图")]
		public Image TopLeftPopHQMouseMoveImage {
			get { return this.topLeftPopHQMouseMoveImage; }
			set { this.topLeftPopHQMouseMoveImage = value; }
		}

		/// <summary>
		/// 处理当前控件的背景色
		/// </summary>
		public Image TopBackgroundImage {
			get { return this.topBackgroundImage; }
			// Only stores the image; the visible effect is that pnlTop turns transparent, so the
			// card's own BackgroundImage shows behind the title strip.
			set {
				this.topBackgroundImage = value;
				this.pnlTop.BackColor = Color.Transparent;
			}
		}

		[Browsable(true)]
		[Description("是否显示查询历史价格按钮")]
		public bool IsShowPopHQ {
			get { return this.isShowPopHQ; }
			// picPopHQ is docked Right, so hiding it lets lbName (docked Fill) widen into the
			// freed 32 pixels.
			set {
				this.isShowPopHQ = value;
				this.picPopHQ.Visible=value; 
			}
		}
		/// <summary>
		/// 鼠标进入买入界面时展示的背景图（支持买卖）
		/// </summary>
		[Browsable(true)]
		[Description("鼠标进入买入界面时展示的背景图（支持买卖）")]
		public Image BuyMouseMoveImage {
			get { return this.buyMouseMoveImage; }
			set { this.buyMouseMoveImage = value; }
		}
		/// <summary>
		/// 鼠标进入卖出界面时展示的背景图（支持买卖）
		/// </summary>
		[Browsable(true)]
		[Description("鼠标进入卖出界面时展示的背景图（支持买卖）")]
		public Image SellMouseMoveImage {
			get { return this.sellMouseMoveImage; }
			set { this.sellMouseMoveImage = value; }
		}
		/// <summary>
		/// 鼠标进入卖出界面时展示的背景图
		/// </summary>
		[Browsable(true)]
		[Description("鼠标进入卖出界面时展示的背景图")]
		public Image SellPnlMouseMoveImage {
			get { return this.sellPnlMouseMoveImage; }
			set { this.sellPnlMouseMoveImage = value; }
		}
		/// <summary>
		/// 默认展示的背景图
		/// </summary>
		[Browsable(true)]
		[Description("默认展示的背景图")]
		public Image StartBackImage {
			get { return this.startBackImage; }
			set { this.startBackImage = value; }
		}

		[Browsable(true)]
		[Description("卖出最低报价的位置")]
		public Point SellLowPriceLocation {
			get { return sellLowPriceLocation; }
			// The value label is positioned from the caption's current text and font, so changing
			// the caption text or LabelFont afterwards leaves the value label where it was until
			// this property is set again.
			set {
				sellLowPriceLocation = value;
				this.lbSellLowPrice.Location = this.sellLowPriceLocation;
				// Measures the caption text with a fresh Graphics of this control, giving the
				// pixel width used to place the value label after it.
				int widthLb = CalculateWidth(this.lbSellLowPrice.Text, this.lbSellLowPrice.Font, this.CreateGraphics());
				// Value X = caption X + 2-pixel gap + caption width, e.g. 28 + 2 + 65 = 95; Y
				// centres the value label on the caption via CalculateY.
				this.lbSellLowPriceValue.Location = new Point(this.lbSellLowPrice.Location.X + 2 + widthLb, CalculateY(this.lbSellLowPrice, this.lbSellLowPriceValue.Height));
			}
		}
		[Browsable(true)]
		[Description("买入最低报价的位置")]
		public Point BuyLowPriceLocation {
			get { return buyLowPriceLocation; }
			set {
				buyLowPriceLocation = value;
				this.lbBuyLowPrice.Location = this.buyLowPriceLocation;
				int widthLb = CalculateWidth(this.lbBuyLowPrice.Text, this.lbBuyLowPrice.Font, this.CreateGraphics());
				this.lbBuyLowPriceValue.Location = new Point(this.lbBuyLowPrice.Location.X + 2 + widthLb, CalculateY(this.lbBuyLowPrice, this.lbBuyLowPriceValue.Height));
			}
		}
		[Browsable(true)]
		[Description("卖出最高报价的位置")]
		public Point SellHighPriceLocation {
			get { return sellHighPriceLocation; }
			set {
				sellHighPriceLocation = value;
				this.lbSellHighPrice.Location = this.sellHighPriceLocation;
				int widthLb = CalculateWidth(this.lbSellHighPrice.Text, this.lbSellHighPrice.Font, this.CreateGraphics());
				this.lbSellHighPriceValue.Location = new Point(this.lbSellHighPrice.Location.X + 2 + widthLb, CalculateY(this.lbSellHighPrice, this.lbSellHighPriceValue.Height));
			}
		}
		[Browsable(true)]
		[Description("买入最高报价的位置")]
		public Point BuyHighPriceLocation {
			get { return buyHighPriceLocation; }
			set {
				buyHighPriceLocation = value;
				this.lbBuyHighPrice.Location = this.buyHighPriceLocation;
				int widthLb = CalculateWidth(this.lbBuyHighPrice.Text, this.lbBuyHighPrice.Font, this.CreateGraphics());
				this.lbBuyHighPriceValue.Location = new Point(this.lbBuyHighPrice.Location.X + 2 + widthLb, CalculateY(this.lbBuyHighPrice, this.lbBuyHighPriceValue.Height));
			}
		}
		[Browsable(true)]
		[Description("卖出挂牌量的位置")]
		public Point SellCountLocation {
			get { return sellCountLocation; }
			set {
				sellCountLocation = value;
				this.lbSellCount.Location = this.sellCountLocation;
				int widthLb = CalculateWidth(this.lbSellCount.Text, this.lbSellCount.Font, this.CreateGraphics());
				this.lbSellCountValue.Location = new Point(this.lbSellCount.Location.X + 2 + widthLb, CalculateY(this.lbSellCount, this.lbSellCountValue.Height));
			}
		}
		[Browsable(true)]
		[Description("买入挂牌量的位置")]
		public Point BuyCountLocation {
			get { return buyCountLocation; }
			set {
				buyCountLocation = value;
				this.lbBuyCount.Location = this.buyCountLocation;
				int widthLb = CalculateWidth(this.lbBuyCount.Text, this.lbBuyCount.Font, this.CreateGraphics());
				this.lbBuyCountValue.Location = new Point(this.lbBuyCount.Location.X + 2 + widthLb, CalculateY(this.lbBuyCount, this.lbBuyCountValue.Height));
			}
		}
		[Browsable(true)]
		[Description("卖出最低报价量的位置")]
		public Point SellLowPriceCountLocation {
			get { return sellLowPriceCountLocation; }
			set {
				sellLowPriceCountLocation = value;
				this.lbSellLowPriceCount.Location = this.sellLowPriceCountLocation;
				int widthLb = CalculateWidth(this.lbSellLowPriceCount.Text, this.lbSellLowPriceCount.Font, this.CreateGraphics());
				this.lbSellLowPriceCountValue.Location = new Point(this.lbSellLowPriceCount.Location.X + 2 + widthLb, CalculateY(this.lbSellLowPriceCount, this.lbSellLowPriceCountValue.Height));
			}
		}
		[Browsable(true)]
		[Description("买入挂牌量的位置")]
		public Point BuyHighPriceCountLocation {
			get { return buyHighPriceCountLocation; }
			set {
				buyHighPriceCountLocation = value;
				this.lbBuyHighPriceCount.Location = this.buyHighPriceCountLocation;
				int widthLb = CalculateWidth(this.lbBuyHighPriceCount.Text, this.lbBuyHighPriceCount.Font, this.CreateGraphics());
				this.lbBuyHighPriceCountValue.Location = new Point(this.lbBuyHighPriceCount.Location.X + 2 + widthLb, CalculateY(this.lbBuyHighPriceCount, this.lbBuyHighPriceCountValue.Height));
			}
		}
		
		[Browsable(true)]
		[Description("设置lb的字体")]
		public Font LabelFont {
			// Write-only; it changes the caption labels only, so set it before the *Location
			// properties if the value labels should line up with the new widths.
			set {
				this.lbSellCount.Font = value;
				this.lbBuyCount.Font = value;
				this.lbSellHighPrice.Font = value;
				this.lbBuyHighPrice.Font = value;
				this.lbSellLowPrice.Font = value;
				this.lbBuyLowPrice.Font = value;
				this.lbBuyHighPriceCount.Font = value;
				this.lbSellLowPriceCount.Font = value;
			}
		}
		#endregion


		/// <summary>
		/// Leaving the content area resets the selection to 3 directly through the field, bypassing
		/// the CurrentSelected setter.
		/// </summary>
		private void pnlContent_MouseLeave(object sender, EventArgs e) {
			this.currentSelected = 3;
		}

		#region 顶部事件
		/// <summary>
		/// Mouse enter/leave on each top button swaps between its normal and hover image; if the
		/// hover image is null the button shows no image while hovered.
		/// </summary>
		private void picAdd_MouseLeave(object sender, EventArgs e) {
			this.picAdd.BackgroundImage = this.topLeftBackgroundImage;
		}
		private void picAdd_MouseEnter(object sender, EventArgs e) {
			this.picAdd.BackgroundImage = this.topLeftMouseMoveImage;
		}

		private void picDetail_MouseEnter(object sender, EventArgs e) {
			this.picDetail.BackgroundImage = this.topLeftDetailMouseMoveImage;
		}
		private void picDetail_MouseLeave(object sender, EventArgs e) {
			this.picDetail.BackgroundImage = this.topLeftDetailBackgroundImage;
		}

		/// <summary>
		/// The host supplies the add/remove behaviour through ownCommodityOperate; with no delegate
		/// assigned the click does nothing.
		/// </summary>
		private void picAdd_Click(object sender, EventArgs e) {
			if (this.ownCommodityOperate != null) {
				this.ownCommodityOperate(this);
			}
		}
		#endregion

		public Int16 CurrentSelected {
			get { return this.currentSelected; }
			set {
				// Assigning the same value is a no-op; nothing else is triggered on change.
				if (this.currentSelected != value) {
					this.currentSelected = value;
				}
			}
		}

		/// <summary>
		/// Each set multiplies the current x bounds rather than the original ones, so setting 0.5
		/// turns x1..x4 from 10/165/175/329 into 5/82/87/164, and setting 0.5 again halves those
		/// once more.
		/// </summary>
		public double ScaleX {
			get { return this.scaleX; }
			set {
				this.scaleX = value;
				this.x1 = (int)((double)this.x1 * scaleX);
				this.x2 = (int)((double)this.x2 * scaleX);
				this.x3 = (int)((double)this.x3 * scaleX);
				this.x4 = (int)((double)this.x4 * scaleX);
			}
		}

		/// <summary>
		/// Reads x1..x4 when laying out the panels, so ScaleX must be set before ScaleY for the
		/// panels to use the scaled widths; like ScaleX, repeated sets compound on y1 and y2.
		/// </summary>
		public double ScaleY {
			get { return this.scaleY; }
			set {
				this.scaleY = value;
				this.y1 = (int)((double)this.y1 * scaleY);
				this.y2 = (int)((double)this.y2 * scaleY);
				// With buying enabled, pnlBuy covers the buy rectangle and pnlSell the sell
				// rectangle; with defaults at scale 1, pnlBuy gets Location (10,10) and Size
				// (155,120), pnlSell Location (175,10) and Size (154,120).
				if (this.IsBuyEnable) {
					this.pnlBuy.Location = new Point(x1, y1);
					this.pnlBuy.Size = new Size(x2 - x1, y2 - y1);
					this.pnlSell.Location = new Point(x3, y1);
					this.pnlSell.Size = new Size(x4 - x3, y2 - y1);
					this.pnlSell.Visible = true;
				} else {
					// Without buying, pnlSell is given the content area minus a 10-pixel margin (a
					// 305x135 pnlContent gives 285x115) and hidden, so only the labels and the
					// card background remain visible.
					this.pnlSell.Location = new Point(10, 10);
					this.pnlSell.Size = new Size(this.pnlContent.Width - 20, this.pnlContent.Height - 20);
					this.pnlSell.Visible = false;
				}
			}
		}

		/// <summary>
		/// Shared MouseMove handler for pnlContent, every content label and both side panels, as
		/// wired in InitializeComponent.
		/// </summary>
		private void lbBuyHighPriceCountValue_MouseMove(object sender, MouseEventArgs e) {
			// With buying disabled the whole card counts as the sell area, so the hand cursor
			// shows everywhere and no rectangle test is made.
			if (!IsBuyEnable) {
				Cursor.Current = Cursors.Hand;
				this.CurrentSelected = 1;
				return;
			}
			// Uses the global MousePosition converted to pnlContent coordinates rather than
			// e.Location, because e is relative to whichever label or panel raised the event and
			// the rectangles are in pnlContent space.
			Point p = this.pnlContent.PointToClient(MousePosition);
			// Comparisons are strict, so a point exactly on a boundary, e.g. X = 10 with x1 = 10,
			// falls into the neither case.
			if (p.X > x1 && p.X < x2 && p.Y > y1 && p.Y < y2) {
				this.CurrentSelected = 2;
				Cursor.Current = Cursors.Hand;
			} else if (p.X > x3 && p.X < x4 && p.Y > y1 && p.Y < y2) {
				this.CurrentSelected = 1;
				Cursor.Current = Cursors.Hand;
			} else {
				// The 10-pixel gap between x2 (165) and x3 (175) at default scale, and any point
				// outside y1..y2, lands here with the arrow cursor.
				this.CurrentSelected = 3;
				Cursor.Current = Cursors.Arrow;
			}
		}

		private void lbBuyHighPriceCountValue_MouseClick(object sender, MouseEventArgs e) {
		}

		/// <summary>
		/// Maps the selection codes used by CurrentSelected to a card background: 1 shows the sell
		/// hover image, 2 the buy hover image, and 3 or any other value the default image.
		/// Assigning BackgroundImage goes through the override, which also makes pnlContent
		/// transparent.
		/// </summary>
		private void ChangeBackImage(int index) {
			switch (index) {
				case 1:
					this.BackgroundImage = this.sellMouseMoveImage;
					break;
				case 2:
					this.BackgroundImage = this.buyMouseMoveImage;
					break;
				case 3:
				default:
					this.BackgroundImage = this.startBackImage;
					break;
			}
			
		}

		/// <summary>
		/// The callback delegate types below all receive the card that raised them, so one handler
		/// can serve many cards and read CommodityID, currentBS or the price properties from it.
		/// </summary>
		public delegate void OwnCommodityOperate(QuoteCardHQ hqCard);
		/// <summary>
		/// 自选商品（添加、删除）,由使用者自行实现其功能
		/// </summary>
		public OwnCommodityOperate ownCommodityOperate = null;


		public delegate void PopHQClick(QuoteCardHQ hqCard);
		/// <summary>
		/// 查询历史价格功能,由使用者自行实现其功能
		/// </summary>
		public PopHQClick popHQClick = null;

		public delegate void DetailClick(QuoteCardHQ hqCard);
		/// <summary>
		/// 查看商品详情功能,由使用者自行实现其功能
		/// </summary>
		public DetailClick detailClick = null;

		private void picDetail_Click(object sender, EventArgs e) {
			if (this.detailClick != null) {
				this.detailClick(this);
			}
		}

		private void picPopHQ_Click(object sender, EventArgs e) {
			if (this.popHQClick != null) {
				this.popHQClick(this);
			}
		}

		private void picPopHQ_MouseEnter(object sender, EventArgs e) {
			this.picPopHQ.BackgroundImage = this.topLeftPopHQMouseMoveImage;
		}

		private void picPopHQ_MouseLeave(object sender, EventArgs e) {
			this.picPopHQ.BackgroundImage = topLeftPopHQBackgroundImage;
		}
		/// <summary>
		/// Called by lbSell_MouseDoubleClick only after currentBS has been set, so the handler can
		/// read it to know which side was double-clicked.
		/// </summary>
		public delegate void CommodityDoubleClick(QuoteCardHQ hqCard);
		/// <summary>
		/// 双击商品，进入交易界面
		/// </summary>
		public CommodityDoubleClick commodityDoubleClick = null;

		protected override CreateParams CreateParams {
			get {
				CreateParams cp = base.CreateParams;
				// 0x02000000 is the Win32 WS_EX_COMPOSITED extended style, which paints the
				// control and all its child controls together in one double-buffered pass.
				cp.ExStyle |= 0x02000000; //use double buffer
				return cp;
			}
		}

		/// <summary>
		/// Shared double-click handler, located the same way as the MouseMove handler. With buying
		/// enabled, a double-click outside both areas returns without calling the delegate. With
		/// buying disabled, currentBS is set to 1 (sell) and the delegate fires
		/// anywhere on the card.
		/// </summary>
		private void lbSell_MouseDoubleClick(object sender, MouseEventArgs e) {
			// As in the MouseMove handler, the cursor is mapped into pnlContent because the sender
			// may be any of the labels or panels sharing this handler.
			Point p = this.pnlContent.PointToClient(MousePosition);
			if (this.IsBuyEnable) {
				if (p.X > x1 && p.X < x2 && p.Y > y1 && p.Y < y2) {
					this.currentBS = 2;
				} else if (p.X > x3 && p.X < x4 && p.Y > y1 && p.Y < y2) {
					this.currentBS = 1;
				} else {
					return;
				}
			} else {
				this.currentBS = 1;
			}
			// The delegate is optional; with none assigned, the double-click only updates
			// currentBS.
			if (this.commodityDoubleClick != null) {
				this.commodityDoubleClick(this);
			}
		}
	}
}
