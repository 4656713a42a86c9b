/*
 * Exercises the ISSUE trade library over HTTP against the fixture's server. The cases are a sell
 * filled by a buy at its price, a withdrawal that restores funds, and refusals for short funds or
 * a quantity off the lot size. The constructor gives each test fresh t001 and t003 logons and
 * Dispose logs both off. The server comes from IClassFixture and is shared by the class's tests,
 * so funds are read before each action and compared after it.
 */
using System;
using HttpTrade.Zenvovel.ISSUE.Lib;
using TradeInterface.Zenvovel.ISSUE.DataVO;
using TradeInterface.Zenvovel.ISSUE.Model;
using Xunit;

namespace Zenvovel.Tests
{
    /// <summary>
    /// The ISSUE trade library (HttpTrade.Zenvovel.ISSUE.Lib.TradeLibrary) against a stand-in server
    /// of its own: t001 (firm F001, holds 10 C001) and t003 (firm F002, 500000 available); C001 is
    /// traded in lots of 10.
    /// </summary>
    public class IssueLibraryTests : IClassFixture<ServerFixture>, IDisposable
    {
        private TradeLibrary t001;
        private TradeLibrary t003;

        public IssueLibraryTests(ServerFixture server)
        {
            t001 = Logon(server, "t001", "111111");
            t003 = Logon(server, "t003", "333333");
        }

        private static TradeLibrary Logon(ServerFixture server, string userID, string password)
        {
            TradeLibrary library = new TradeLibrary();
            // Each library talks to the server's "issue" address.
            library.CommunicationUrl = server.Url("issue");
            library.Initialize();
            // Logon must return 0 or the constructor fails, so every test starts with both traders
            // logged on.
            Assert.Equal(0, library.Logon(new LogonRequestVO { UserID = userID, Password = password, LogonType = "pc" }).RetCode);
            return library;
        }

        private static ResponseVO Order(TradeLibrary library, string userID, string commodityID, short buySell, double price, long quantity)
        {
            return library.Order(new OrderRequestVO { UserID = userID, CustomerID = "", CommodityID = commodityID, BuySell = buySell, Price = price, Quantity = quantity });
        }

        private static OrderQueryInfo Listed(TradeLibrary library, string userID, long orderNo)
        {
            // Find returns null when the number isn't listed, so a missing order surfaces as a
            // NullReferenceException at the caller's Status read.
            return library.OrderQuery(new OrderQueryRequestVO { UserID = userID }).OrderInfoList.Find(o => o.OrderNo == orderNo);
        }

        private static long OrderNo(ResponseVO responseVO)
        {
            // Any refusal fails the test here instead of returning an unusable order number.
            Assert.Equal(0, responseVO.RetCode);
            return responseVO.OrderNo;
        }

        [Fact]
        public void ABuyAtAListedSellsPriceFillsItMovingFundsAndHoldings()
        {
            // BuySell 2 sells and 1 buys, as the holdings and funds asserts bear out; a listed,
            // unfilled order reads status 1.
            long sell = OrderNo(Order(t001, "t001", "C001", 2, 5600, 10));
            Assert.Equal(1, Listed(t001, "t001", sell).Status);
            double funds = t003.GetFirmFunds("t003").RealFunds;

            OrderNo(Order(t003, "t003", "C001", 1, 5600, 10));

            // The filled sell reads status 3. The buyer pays price times quantity plus one
            // thousandth of it: 5600 × 10 = 56000, plus 56.
            Assert.Equal(3, Listed(t001, "t001", sell).Status);
            Assert.Equal(funds - 56000 - 56, t003.GetFirmFunds("t003").RealFunds, 2);
            Assert.Equal(10, t003.HoldingQuery(new HoldingQueryRequestVO { UserID = "t003", CommodityID = "C001" }).HoldingInfoList[0].BuyVHolding);
            // The seller's GetSysTime carries exactly one trade message for the fill.
            Assert.Equal(1, t001.GetSysTime(new SysTimeQueryRequestVO { UserID = "t001" }).TradeMessageList.Count);
        }

        [Fact]
        public void AWithdrawalMarksTheOrderWithdrawnAndFreesItsFunds()
        {
            double funds = t003.GetFirmFunds("t003").RealFunds;
            long buy = OrderNo(Order(t003, "t003", "C002", 1, 4000, 10));
            // Placing the buy takes 4000 × 10 = 40000 plus 40, one thousandth, off the real funds.
            Assert.Equal(funds - 40040, t003.GetFirmFunds("t003").RealFunds, 2);

            Assert.Equal(0, t003.WithDrawOrder(new WithDrawOrderRequestVO { UserID = "t003", OrderNo = buy }).RetCode);

            // Withdrawn reads status 4 and every yuan taken comes back; a second withdrawal of the
            // same order returns -1.
            Assert.Equal(4, Listed(t003, "t003", buy).Status);
            Assert.Equal(funds, t003.GetFirmFunds("t003").RealFunds, 2);
            Assert.Equal(-1, t003.WithDrawOrder(new WithDrawOrderRequestVO { UserID = "t003", OrderNo = buy }).RetCode);
        }

        [Fact]
        public void ABuyOverTheFundsOrOffTheLotSizeIsRefused()
        {
            // 200 × 5600 = 1,120,000 plus the charge is beyond t003's 500000; 15 is not a multiple
            // of C001's lot of 10. Neither refused order may show up in the list.
            Assert.Equal("可用资金不足！", Order(t003, "t003", "C001", 1, 5600, 200).RetMessage);
            Assert.Equal("委托数量必须是最小交易量10的整数倍！", Order(t003, "t003", "C001", 1, 5600, 15).RetMessage);
            Assert.Empty(t003.OrderQuery(new OrderQueryRequestVO { UserID = "t003" }).OrderInfoList.FindAll(o => o.Quantity == 200 || o.Quantity == 15));
        }

        public void Dispose()
        {
            t001.Logoff("t001");
            t003.Logoff("t003");
        }
    }
}
