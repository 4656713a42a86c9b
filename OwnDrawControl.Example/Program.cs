/*
 * Runs a demo window that lays out the library's drawn controls side by side with sample trading
 * data. It shows a pie chart with nested slices, two kinds of line charts, fund detail and sum
 * panels, a quote card inside a pending panel, a bordered panel, and a button that opens a tip and
 * a context menu. The constructor builds everything once. After that, the button's click handler
 * and the draw panel's paint handler do the remaining work; the paint handler redraws the
 * multi-series chart from the series dictionary on every paint. Slice, Node and Values are small
 * builders for the sample data.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using OwnDrawControl.Zenvovel.Control.MyButton;
using OwnDrawControl.Zenvovel.Control.MyContextMenuStrip;
using OwnDrawControl.Zenvovel.Control.MyPanel;
using OwnDrawControl.Zenvovel.Control.MyRoundTip;
using OwnDrawControl.Zenvovel.Control.QuoteCard;
using OwnDrawControl.Zenvovel.ReportControl.MyPieChart;
using OwnDrawControl.Zenvovel.ReportControl.MyPolylineChart;

namespace OwnDrawControl.Example
{
    /// <summary>
    /// The library's example: one window holding each 009 control that no window of the program uses,
    /// each given a few values through its own public members.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Windows Forms needs a single-threaded COM apartment on the UI thread.
        /// </summary>
        [STAThread]
        public static void Main()
        {
            // Visual styles must be enabled before the first window is created to take effect.
            Application.EnableVisualStyles();
            Application.Run(new ExampleForm());
        }
    }

    public class ExampleForm : Form
    {
        private ButtonEx button = new ButtonEx();
        private MyRoundTip tip = new MyRoundTip();
        private MyContextMenuStrip menu = new MyContextMenuStrip();
        private Panel drawPanel = new Panel();
        private DrawPolylineChart drawChart = new DrawPolylineChart();
        /// <summary>
        /// Maps each series name to its points. DrawPanel_Paint reads it on every paint, so it is
        /// filled in the constructor before the panel is first shown.
        /// </summary>
        private Dictionary<string, List<PolylineDataVO>> series = new Dictionary<string, List<PolylineDataVO>>();

        public ExampleForm()
        {
            Text = "OwnDrawControl example";
            ClientSize = new Size(1240, 740);

            // The pie chart lays itself out when DataList is set, so its size comes first.
            MyPieChart pie = new MyPieChart();
            pie.SetBounds(10, 10, 400, 280);
            Controls.Add(pie);
            pie.DataList = new List<DataVO>
            {
                Slice("现货", 30, Slice("大豆", 20), Slice("玉米", 10)),
                Slice("远期", 50, Slice("白银", 30), Slice("铜", 20)),
                Slice("直供", 20, Slice("棉花", 20))
            };

            MyPolylineChart line = new MyPolylineChart();
            line.SetBounds(420, 10, 400, 280);
            line.XName = "日期";
            line.YName = "收益率";
            line.DataList = new List<PolylineDataVO>
            {
                Node("2024-03-01", 1.5), Node("2024-03-04", -0.8), Node("2024-03-05", 2.4),
                Node("2024-03-06", 3.1), Node("2024-03-07", 0.6), Node("2024-03-08", 4.2)
            };
            Controls.Add(line);

            // DrawPolylineChart is no control: it draws its series on the panel's paint.
            drawChart.PointR = 3;
            drawChart.LineWidth = 2;
            series.Add("大豆", new List<PolylineDataVO> { Node("2024-03-01", 1), Node("2024-03-11", 4), Node("2024-03-21", 2.5) });
            series.Add("白银", new List<PolylineDataVO> { Node("2024-03-01", -2), Node("2024-03-11", -0.5), Node("2024-03-21", 3) });
            drawPanel.SetBounds(830, 10, 400, 280);
            // The plain panel draws nothing itself; all of its content comes from this handler.
            drawPanel.Paint += new PaintEventHandler(DrawPanel_Paint);
            Controls.Add(drawPanel);

            FundsDetailPanel detail = new FundsDetailPanel();
            detail.Location = new Point(10, 300);
            detail.TitleText = "资金明细";
            detail.BorderColor = Color.Gray;
            Controls.Add(detail);
            Dictionary<string, Dictionary<string, string>> detailData = new Dictionary<string, Dictionary<string, string>>();
            detailData.Add("远期交易", Values("期初权益", "100000.00", "当前权益", "101250.00", "可用资金", "80000.00"));
            detailData.Add("直供交易", Values("期初权益", "50000.00", "当前权益", "49600.00", "可用资金", "42000.00"));
            // The report title is passed as one semicolon-joined string of three parts. Each key
            // of detailData is one trading system with its own name-value pairs.
            detail.DrawReport("资金明细;交易日 2024-03-08;单位 元", detailData);

            FundsSumPanel sum = new FundsSumPanel();
            sum.SetBounds(620, 300, 600, 100);
            sum.TableBorderColor = Color.Gray;
            // totalData is replaced with a new dictionary, but systemData is filled in place. So
            // systemData must already exist when the panel is created.
            sum.totalData = Values("总权益", "150850.00", "总可用", "122000.00", "总盈亏", "850.00");
            sum.systemData.Add("远期交易", Values("权益", "101250.00", "可用", "80000.00"));
            sum.systemData.Add("直供交易", Values("权益", "49600.00", "可用", "42000.00"));
            Controls.Add(sum);

            QuoteCardHQ card = new QuoteCardHQ();
            card.CommodityName = "C002 大豆";
            card.SellLowPrice = "4520";
            card.SellHighPrice = "4580";
            card.SellLowPriceCount = "30";
            card.SellCount = "120";
            card.BuyLowPrice = "4450";
            card.BuyHighPrice = "4515";
            card.BuyHighPriceCount = "20";
            card.BuyCount = "90";
            PendingPanel pending = new PendingPanel();
            pending.SetBounds(10, 530, 330, 200);
            pending.BackColor = Color.White;
            // The count and card size are set by hand to match the single card added below.
            pending.cardCount = 1;
            pending.CardSize = card.Size;
            pending.Controls.Add(card);
            Controls.Add(pending);

            MyPanel panel = new MyPanel();
            panel.SetBounds(360, 530, 250, 120);
            panel.BackColor = Color.White;
            panel.BorderColor = Color.SteelBlue;
            panel.BorderWidth = 2;
            panel.Controls.Add(new Label { Text = "持仓 C002 大豆  10", Location = new Point(12, 15), AutoSize = true });
            panel.Controls.Add(new Label { Text = "持仓均价  4500.00", Location = new Point(12, 45), AutoSize = true });
            panel.Controls.Add(new Label { Text = "浮动盈亏  200.00", Location = new Point(12, 75), AutoSize = true });
            Controls.Add(panel);

            menu.ForeColor = Color.White;
            menu.BackColor = Color.FromArgb(60, 60, 60);
            menu.BorderColor = Color.SteelBlue;
            menu.MouseOverColor = Color.SteelBlue;
            menu.SplitColor = Color.Gray;
            menu.Items.Add("买入");
            menu.Items.Add("卖出");
            menu.Items.Add("撤单");
            ((ToolStripMenuItem)menu.Items[0]).Checked = true;

            button.Text = "提示与菜单";
            button.BackColor = Color.LightSteelBlue;
            button.SetBounds(640, 530, 110, 30);
            // The button, tip and menu are fields rather than locals so that the click handler can
            // reach them.
            button.Click += new EventHandler(Button_Click);
            Controls.Add(button);
        }

        private void Button_Click(object sender, EventArgs e)
        {
            // The menu opens just below the button's bottom-left corner; the point is given in the
            // button's own coordinates.
            tip.ShowTip(button, "C002 大豆：卖 4520，买 4515");
            menu.Show(button, new Point(0, button.Height));
        }

        private void DrawPanel_Paint(object sender, PaintEventArgs e)
        {
            // The whole client area is handed over on each paint, so the chart follows the panel's
            // size.
            drawChart.DrawPolylineCharts(e.Graphics, drawPanel.ClientRectangle, series, EXBarType.Date);
        }

        private static DataVO Slice(string name, double value, params DataVO[] subData)
        {
            // subData is always a new list, empty when no children are given, so a leaf slice
            // never has a null subData.
            return new DataVO { Name = name, value = value, subData = new List<DataVO>(subData) };
        }

        private static PolylineDataVO Node(string x, double y)
        {
            return new PolylineDataVO { X = x, Y = y };
        }

        private static Dictionary<string, string> Values(params string[] pairs)
        {
            Dictionary<string, string> values = new Dictionary<string, string>();
            // Arguments are read two at a time as key then value. For example, ("权益", "101250.00",
            // "可用", "80000.00") gives two entries. An odd count throws IndexOutOfRangeException at
            // the last key, and a repeated key throws ArgumentException from Add.
            for (int i = 0; i < pairs.Length; i += 2)
            {
                values.Add(pairs[i], pairs[i + 1]);
            }
            return values;
        }
    }
}
