/*
 * Each test loads a fresh IssuePlugin into a fresh PluginHost against the server fixture of the
 * "Server" collection, then puts the trader's credentials into the host's SysLogonInfo and calls
 * the plug-in directly. Results come back three ways: the bool return, the message written into
 * the ref info string, and fields the plug-in fills on the host's logon info. The server keeps its
 * state across tests, so the password test logs on again through a new host and plug-in, and the
 * Dispose test checks the session through a separate TradeLibrary.
 */
using System;
using System.Windows.Forms;
using DelayPlugin;
using HttpTrade.Zenvovel.MEBS.Lib;
using PluginInterface;
using SysFrame.Zenvovel.Common.Library.Global;
using Xunit;

namespace Zenvovel.Tests
{
    /// <summary>
    /// The plug-in "Issue" as the host joins it (PluginHost.Load, then Logon, GetForm, chgPWD, Dispose)
    /// against the stand-in server. Seed traders: t001/111111, t002/222222 (must change password),
    /// t003/333333, t004/444444.
    /// </summary>
    [Collection("Server")]
    public class IssuePluginTests
    {
        private ServerFixture server;
        /// <summary>
        /// xUnit builds a new instance for every fact, so each test starts with its own host and
        /// plug-in; the password test replaces both partway through.
        /// </summary>
        private PluginHost host = new PluginHost();
        private IssuePlugin plugin = new IssuePlugin();

        public IssuePluginTests(ServerFixture server)
        {
            this.server = server;
            // Points the working directory at the fixture's configuration folder before any Load,
            // since the plug-in finds its settings there.
            Environment.CurrentDirectory = server.ConfigDir;
        }

        /// <summary>
        /// Loads the plug-in before every logon, so a test calls only this. Credentials go through
        /// SysLogonInfo rather than as arguments.
        /// </summary>
        private bool Logon(string traderID, string password, ref string info)
        {
            host.Load(plugin);
            host.SysLogonInfo.TraderID = traderID;
            host.SysLogonInfo.Password = password;
            return plugin.Logon(ref info);
        }

        [Fact]
        public void InitializeReadsIssueXmlAndBuildsTheServerUrl()
        {
            host.Load(plugin);
            Assert.True(plugin.IsEnable);
            Assert.Equal("发行申购", plugin.Text);
            Assert.Equal(server.Url("tradeweb/httpXmlServlet"), plugin.CommunicationUrl);
        }

        [Fact]
        public void LogonThenGetFormShowsTheLoggedInPage()
        {
            string info = string.Empty;
            Assert.True(Logon("t001", "111111", ref info));
            Assert.Equal("登录成功！", info);
            // A successful logon writes the last logon address into the host's logon info.
            Assert.Equal("127.0.0.1", host.SysLogonInfo.LastIP);
            // GetForm hands out a new BrowseForm on each call, before and after authentication
            // alike; only the call with true reports the authenticated message.
            Form preLoginForm = Assert.IsType<BrowseForm>(plugin.GetForm(false, ref info));
            Assert.NotSame(preLoginForm, Assert.IsType<BrowseForm>(plugin.GetForm(true, ref info)));
            Assert.Equal("通过身份验证！", info);
        }

        [Fact]
        public void LogonWithAWrongPasswordGivesTheServersMessage()
        {
            string info = string.Empty;
            Assert.False(Logon("t001", "999999", ref info));
            Assert.Equal("密码错误！", info);
        }

        [Fact]
        public void GetFormWithoutLogonIsRefusedWithTheServersMessage()
        {
            host.Load(plugin);
            // t004 is never logged on here, so the server refuses the session and GetForm returns
            // null with the server's reason appended.
            host.SysLogonInfo.TraderID = "t004";
            string info = string.Empty;
            Assert.Null(plugin.GetForm(true, ref info));
            Assert.Equal("没有权限登陆发行申购错误原因：没配权限或登录已超时！用户未登录或登录已超时！", info);
        }

        [Fact]
        public void ChangedPasswordHoldsForTheNextLogon()
        {
            string info = string.Empty;
            Assert.True(Logon("t002", "222222", ref info));
            // ChgPWD is 1 for t002, the trader who must change the password, and 0 once it is
            // changed.
            Assert.Equal(1, host.SysLogonInfo.ChgPWD);
            Assert.True(plugin.chgPWD("202020", "222222", ref info));
            // A new pair, so the next logons do not reuse the session of the first plug-in.
            host = new PluginHost();
            plugin = new IssuePlugin();
            Assert.False(Logon("t002", "222222", ref info));
            Assert.True(Logon("t002", "202020", ref info));
            Assert.Equal(0, host.SysLogonInfo.ChgPWD);
        }

        [Fact]
        public void DisposeLogsTheTraderOff()
        {
            string info = string.Empty;
            Assert.True(Logon("t003", "333333", ref info));
            // A library of its own on the plug-in's URL checks t003's session apart from the
            // plug-in; RetCode 0 means logged on, and any other value after Dispose means logged
            // off.
            TradeLibrary library = new TradeLibrary();
            library.CommunicationUrl = plugin.CommunicationUrl;
            Assert.Equal(0, library.CheckUser("t003").RetCode);
            plugin.Dispose();
            Assert.NotEqual(0, library.CheckUser("t003").RetCode);
        }
    }
}
