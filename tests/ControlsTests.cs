/*
 * Checks owner-drawn controls on their own, outside any host window. The controls covered are a
 * grid paged by its custom vertical bar, a text box that filters keystrokes by its data type, a
 * row scroll bar that reports moves through a callback, a polyline chart that writes pixel
 * positions back into its data points, and a panel that sizes itself to a report. Each test builds
 * the control and feeds it input through public or reflected members. It then asserts on the
 * geometry or text that results. All chart drawing goes through DrawPolyline.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using OwnDrawControl.Zenvovel.Control.MyDataGridView;
using OwnDrawControl.Zenvovel.Control.MyPanel;
using OwnDrawControl.Zenvovel.Control.MyTextBox;
using OwnDrawControl.Zenvovel.ReportControl.MyPolylineChart;
using Xunit;

namespace Zenvovel.Tests
{
    public class ControlsTests
    {
        [Fact]
        public void WheelOnTheCustomScrollBarMovesTheBoundGridDown()
        {
            // The grid needs a shown form so that it gets a handle and a layout. DoEvents runs the
            // pending layout, and only then is the bar's visibility known: 60 rows cannot fit in
            // 300 pixels.
            using (Form form = new Form())
            {
                form.Size = new Size(300, 300);
                MyDataGridView grid = new MyDataGridView();
                grid.Dock = DockStyle.Fill;
                grid.Columns.Add("a", "A");
                for (int i = 0; i < 60; i++)
                {
                    grid.Rows.Add(new object[] { i });
                }
                form.Controls.Add(grid);
                form.Show();
                Application.DoEvents();

                Assert.True(grid.scrollV.Visible);
                // A delta of -120 is one wheel notch down. With a wheel setting of 3 lines, the
                // first shown row must become index 3.
                grid.scrollV.MyScrollV_MouseWheel(grid.scrollV, new MouseEventArgs(MouseButtons.None, 0, 0, 0, -120));

                Assert.Equal(SystemInformation.MouseWheelScrollLines, grid.FirstDisplayedScrollingRowIndex);
            }
        }

        /// <summary>
        /// Mimics typing by raising OnKeyPress for each character. A character that the box's
        /// handler marks Handled is dropped, and any other is appended, as a real edit would insert
        /// it.
        /// </summary>
        private class TypedBox : MyTextBox
        {
            public string Type(string keys)
            {
                foreach (char c in keys)
                {
                    KeyPressEventArgs e = new KeyPressEventArgs(c);
                    OnKeyPress(e);
                    if (!e.Handled)
                    {
                        AppendText(c.ToString());
                    }
                }
                return Text;
            }
        }

        [Fact]
        public void TextBoxKeepsOnlyTheCharactersItsDataTypeAllows()
        {
            // For Integer, both the dot and the letter are refused, so "12.3a4" gives "1234". For
            // Decimal, the first dot is kept but the second dot and the letter are refused, so
            // "12.3a.4" gives "12.34".
            Assert.Equal("1234", new TypedBox { DataType = DataType.Integer }.Type("12.3a4"));
            Assert.Equal("12.34", new TypedBox { DataType = DataType.Decimal }.Type("12.3a.4"));
        }

        [Fact]
        public void ARowScrollBarThatIsSetAgainAfterScrollingLeavesItsHostOnTheSameRows()
        {
            Scroll.ScrollV bar = new Scroll.ScrollV();
            int rows = 0;
            // The callback adds up every reported NewValue, so rows holds the net number of rows
            // the host was told to move.
            bar.callBack = (sender, e) => rows += e.NewValue;
            bar.SetPosition(1000, 20, 200, 0);
            for (int i = 0; i < 5; i++)
            {
                // The down button's click handler is private, so it is invoked by reflection.
                typeof(Scroll.ScrollV).GetMethod("pbDown_Click", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(bar, new object[] { null, System.EventArgs.Empty });
            }
            int scrolled = rows;
            Assert.True(scrolled > 0);

            // Setting the same position again must report no further move, or the host would jump
            // away from the rows it already shows.
            bar.SetPosition(1000, 20, 200, 0);

            Assert.Equal(scrolled, rows);
        }

        [Fact]
        public void PolylineChartDrawsAHigherValueHigher()
        {
            PolylineDataVO high = new PolylineDataVO { X = "2024-03-01", Y = 4 };
            PolylineDataVO zero = new PolylineDataVO { X = "2024-03-11", Y = 0 };
            PolylineDataVO low = new PolylineDataVO { X = "2024-03-21", Y = -2 };
            // Pixel Y grows downward, so the values 4, 0 and -2 must give increasing LocalY. The
            // zero and the negative value put the axis across zero.
            DrawPolyline(EXBarType.Date, high, zero, low);

            Assert.True(high.LocalY < zero.LocalY && zero.LocalY < low.LocalY);
        }

        /// <summary>Draws the points as one series on a 400 x 280 chart, on a thread of its own so that a drawing that never ends fails.</summary>
        private static void DrawPolyline(EXBarType type, params PolylineDataVO[] points)
        {
            // The chart writes LocalX and LocalY into these same point objects, which is how the
            // callers read the result.
            Dictionary<string, List<PolylineDataVO>> series = new Dictionary<string, List<PolylineDataVO>>();
            series.Add("C002", new List<PolylineDataVO>(points));
            System.Threading.Thread draw = new System.Threading.Thread(() =>
            {
                using (Bitmap bitmap = new Bitmap(400, 280))
                using (Graphics graphics = Graphics.FromImage(bitmap))
                {
                    new DrawPolylineChart().DrawPolylineCharts(graphics, new Rectangle(0, 0, 400, 280), series, type);
                }
            });
            // As a background thread, a drawing that never ends cannot keep the test process alive
            // after Join gives up.
            draw.IsBackground = true;
            draw.Start();
            Assert.True(draw.Join(10000), "the chart was not drawn");
        }

        [Fact]
        public void PolylineChartPlacesNumberAxisPointsLeftToRightAndKeepsSeriesWithoutSpreadInside()
        {
            PolylineDataVO first = new PolylineDataVO { X = "0", Y = 1 };
            PolylineDataVO second = new PolylineDataVO { X = "40", Y = 2 };
            DrawPolyline(EXBarType.Double, first, second);
            // Number-axis points must land strictly inside the 400-pixel width, with X "0" to the
            // left of X "40".
            Assert.True(first.LocalX > 0 && first.LocalX < second.LocalX && second.LocalX < 400);

            // One X for every point, one day for every date, and a constant Y far from zero.
            PolylineDataVO sameX = new PolylineDataVO { X = "5", Y = 50 };
            // Two identical points give the X axis and the Y axis a range of zero. The chart must
            // still place Y inside the bitmap, between 1 and 279.
            DrawPolyline(EXBarType.Double, sameX, new PolylineDataVO { X = "5", Y = 50 });
            Assert.InRange(sameX.LocalY, 1, 279);
            PolylineDataVO sameDay = new PolylineDataVO { X = "2024-03-01", Y = 1 };
            DrawPolyline(EXBarType.Date, sameDay, new PolylineDataVO { X = "2024-03-01", Y = 1 });
            Assert.InRange(sameDay.LocalY, 1, 279);
        }

        [Fact]
        public void FundsDetailPanelGrowsToHoldItsLastRow()
        {
            FundsDetailPanel panel = new FundsDetailPanel();
            Dictionary<string, Dictionary<string, string>> data = new Dictionary<string, Dictionary<string, string>>();
            data.Add("远期交易", new Dictionary<string, string> { { "当前权益", "101250.00" } });
            data.Add("直供交易", new Dictionary<string, string> { { "当前权益", "49600.00" } });
            panel.DrawReport("资金明细", data);

            // The table's height is what is left of the panel after the top padding, TableTop, the
            // bottom padding and two borders.
            int tableHeight = panel.Height - panel.Padding.Top - panel.TableTop - panel.Padding.Bottom - 2 * panel.BorderWidth;
            // The test expects two UnitHeight units per block, so two blocks give 4 × UnitHeight.
            Assert.Equal(2 * 2 * panel.UnitHeight, tableHeight);
        }

        [Fact]
        public void FundsDetailPanelIsWideEnoughForTheColumnsThatAllBlocksShare()
        {
            FundsDetailPanel panel = new FundsDetailPanel();
            Dictionary<string, Dictionary<string, string>> data = new Dictionary<string, Dictionary<string, string>>();
            // The blocks have different keys. The long values sit in the first column of one block
            // and the second column of the other, so each column's width has to come from a
            // different block.
            data.Add("远期交易", new Dictionary<string, string> { { "当前权益", "123456789012345.00" }, { "可用", "1" } });
            data.Add("直供交易", new Dictionary<string, string> { { "权益", "1" }, { "可用资金", "987654321098765.00" } });
            panel.DrawReport("资金明细", data);

            using (Graphics graphics = panel.CreateGraphics())
            {
                int first = (int)graphics.MeasureString("123456789012345.00", panel.Font).Width + 10;
                int second = (int)graphics.MeasureString("987654321098765.00", panel.Font).Width + 10;
                // The last text ends after the left padding, the border, the first column, and
                // both value widths, each measured width plus 10. That end must not pass the inner
                // right edge.
                int lastTextEnd = panel.Padding.Left + panel.BorderWidth + panel.FirstColumnWidth + first + second;
                Assert.True(lastTextEnd <= panel.Width - panel.Padding.Right - panel.BorderWidth, lastTextEnd + " > " + panel.Width);
            }
        }
    }
}
