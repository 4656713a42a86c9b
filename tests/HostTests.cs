using System.IO;
using PluginInterface;
using SysFrame;
using SysFrame.Zenvovel.Common.Library.Global;
using Xunit;

namespace Zenvovel.Tests
{
    [Collection("Server")]
    public class HostTests
    {
        public HostTests(ServerFixture server)
        {
            System.Environment.CurrentDirectory = server.ConfigDir;
        }

        [Fact]
        public void LogonShowsEachLoggedInPluginsWindowInATabAndReportsARefusal()
        {
            PluginHost host = new PluginHost();
            host.Load(new DelayPlugin.IssuePlugin());
            HostForm form = new HostForm(host);
            form.Logon("t001", "999999");
            Assert.Empty(form.Tabs.TabPages);
            Assert.Equal("发行申购: 密码错误！", form.Status.Items[0].Text);

            form.Logon("t001", "111111");
            Assert.Equal("发行申购", form.Tabs.TabPages[0].Text);
            Assert.IsType<BrowseForm>(form.Tabs.TabPages[0].Controls[0]);
        }

        [Fact]
        public void ConfigurationGivesNullForAMissingSection()
        {
            Configuration conf = new Configuration();
            Assert.Equal("0", conf.getSection("Systems")["CurServer"]);
            Assert.Null(conf.getSection("NoSuchSection"));
        }
    }
}
