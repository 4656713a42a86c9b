using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Xunit;

// The server tests share the working folder (Environment.CurrentDirectory) and the static
// Configuration.ConfigFile, so no two tests run at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Zenvovel.Tests
{
    /// <summary>
    /// Starts the stand-in trading server (bin/TradeServer.exe, stubs/TradeServer/seed.xml) on a free
    /// loopback port, writes a config folder from the host's config files (001_.../config, the port
    /// 16888 in them replaced by the server's) and makes it the working folder. One server serves
    /// every test class in the "Server" collection: [Collection("Server")] and take ServerFixture.
    /// </summary>
    public class ServerFixture : IDisposable
    {
        public static readonly string Root = Path.GetFullPath(Path.Combine(
            Path.GetDirectoryName(new Uri(typeof(ServerFixture).Assembly.CodeBase).LocalPath), "..", ".."));
        public readonly int Port;
        public readonly string ConfigDir;
        private Process server;

        public ServerFixture()
        {
            Port = FreePort();
            ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + Path.Combine(Root, "bin", "TradeServer.exe") + "\" "
                + Port + " \"" + Path.Combine(Root, "stubs", "TradeServer", "seed.xml") + "\"");
            start.UseShellExecute = false;
            server = Process.Start(start);
            for (int i = 0; i < 100 && !Listening(Port); i++)
            {
                Thread.Sleep(100);
            }
            ConfigDir = WriteConfig(Port);
            Environment.CurrentDirectory = ConfigDir;
        }

        /// <summary>A port that nothing listens on now.</summary>
        public static int FreePort()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        private static bool Listening(int port)
        {
            try
            {
                using (TcpClient client = new TcpClient())
                {
                    client.Connect(IPAddress.Loopback, port);
                    return true;
                }
            }
            catch (SocketException)
            {
                return false;
            }
        }

        /// <summary>A new config folder whose files name the given port.</summary>
        public static string WriteConfig(int port)
        {
            string dir = Path.Combine(Path.GetTempPath(), "zenvovel-" + port + "-" + Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            foreach (string file in Directory.GetFiles(Path.Combine(Root, "001_SysFrameZenvovelUIFormsPromptFor", "config")))
            {
                string target = Path.Combine(dir, Path.GetFileName(file));
                if (file.EndsWith(".xml"))
                {
                    File.WriteAllText(target, File.ReadAllText(file).Replace("16888", port.ToString()));
                }
                else
                {
                    File.Copy(file, target);
                }
            }
            return dir;
        }

        public string Url(string path)
        {
            return "http://127.0.0.1:" + Port + "/" + path;
        }

        public void Dispose()
        {
            if (!server.HasExited)
            {
                server.Kill();
            }
        }
    }

    [CollectionDefinition("Server")]
    public class ServerCollection : ICollectionFixture<ServerFixture>
    {
    }
}
