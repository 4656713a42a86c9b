using System.Drawing;
using System.Windows.Forms;
using OwnDrawControl.Zenvovel.Control.MyDataGridView;
using OwnDrawControl.Zenvovel.Control.MyTextBox;
using Xunit;

namespace Zenvovel.Tests
{
    public class ControlsTests
    {
        [Fact]
        public void WheelOnTheCustomScrollBarMovesTheBoundGridDown()
        {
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
                grid.scrollV.MyScrollV_MouseWheel(grid.scrollV, new MouseEventArgs(MouseButtons.None, 0, 0, 0, -120));

                Assert.Equal(SystemInformation.MouseWheelScrollLines, grid.FirstDisplayedScrollingRowIndex);
            }
        }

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
            Assert.Equal("1234", new TypedBox { DataType = DataType.Integer }.Type("12.3a4"));
            Assert.Equal("12.34", new TypedBox { DataType = DataType.Decimal }.Type("12.3a.4"));
        }
    }
}
