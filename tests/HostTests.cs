using System.IO;
using PluginInterface;
using Xunit;

namespace Zenvovel.Tests
{
    public class HostTests
    {
        [Fact]
        public void ConfigurationReadsSectionsAndGivesNullForAMissingOne()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            string file = Path.Combine(dir, "Config.xml");
            File.WriteAllText(file, "<Config><Systems><CurServer>1</CurServer></Systems></Config>");
            string old = Configuration.ConfigFile;
            Configuration.ConfigFile = file;
            try
            {
                Configuration conf = new Configuration();
                Assert.Equal("1", conf.getSection("Systems")["CurServer"]);
                Assert.Null(conf.getSection("Trade"));
            }
            finally
            {
                Configuration.ConfigFile = old;
            }
        }
    }
}
