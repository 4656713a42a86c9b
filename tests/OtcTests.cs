using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using PluginInterface;
using SysFrame;
using SysFrame.Zenvovel.Common.Library.Global;
using TradeClientApp.Zenvovel.OTC;
using Xunit;

namespace Zenvovel.Tests
{
    /// <summary>
    /// The OTC window (019) opened as the host opens it (OtcWindow.Open, a tab of HostForm, LoadData),
    /// against the stand-in server (seed.otc.xml), where trader t001 is a member (PRIVATE).
    /// </summary>
    [Collection("Server")]
    public class OtcTests : IDisposable
    {
        private HostForm hostForm = new HostForm(new PluginHost());
        private TMainForm form;

        public OtcTests(ServerFixture server)
        {
            string info;
            form = OtcWindow.Open("t001", "111111", out info);
            hostForm.AddForm("OTC", form);
            OtcWindow.LoadData(form);
            hostForm.Show();
        }

        public void Dispose()
        {
            form.CloseMainForm();
            hostForm.Close();
        }

        private static void Pump(Func<bool> done)
        {
            for (int i = 0; i < 100 && !done(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
        }

        [Fact]
        public void TheWindowShowsTheServersQuotesAndF4ShowsTheTrades()
        {
            Pump(() => form.HQ_DataGrid.Rows.Count == 3);
            Assert.Equal(new object[] { "白银", "黄金", "铜" }, form.HQ_DataGrid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["CommodityName"].Value));
            double sell = double.Parse((string)form.HQ_DataGrid.Rows[0].Cells["SellPrice"].Value);
            Assert.Equal(8, double.Parse((string)form.HQ_DataGrid.Rows[0].Cells["BuyPrice"].Value) - sell);

            typeof(Control).GetMethod("OnKeyUp", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(form, new object[] { new KeyEventArgs(Keys.F4) });
            TabControl tabs = (TabControl)form.Controls.Find("tabTMain", true)[0];
            DataGridView trades = (DataGridView)form.Controls.Find("dvgTradeInfo", true)[0];
            Pump(() => trades.Rows.Count == 2);
            Assert.Equal(2, tabs.SelectedIndex);
            Assert.Equal(new object[] { 2L, 1L }, trades.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["TradeNo"].Value));
        }
    }
}
