/*
 * Checks that ChooseLine falls back to the standby line file when every address in the main file
 * fails, one by a refused connection and one by an unresolvable host name. WriteBuf encodes both
 * line files the way LoadFile expects.
 */
using System.IO;
using System.Net;
using System.Net.Sockets;
using PreventAttack;
using Xunit;

namespace Zenvovel.Tests
{
    public class PreventAttackTests
    {
        /// <summary>Writes a line file in the form LoadFile reads: each character shifted as its Deciphering undoes.</summary>
        public static void WriteBuf(string path, string text)
        {
            char[] chars = new char[text.Length];
            for (int i = 0; i < text.Length; i++)
            {
                // Character i is shifted by 12 - 2i, so 'a' at index 0 becomes 'm' and at index 6
                // stays 'a'.
                chars[i] = (char)(text[i] + 12 - i * 2);
            }
            using (BinaryWriter writer = new BinaryWriter(File.Create(path)))
            {
                // BinaryWriter writes the string with a length prefix ahead of its bytes.
                writer.Write(new string(chars));
            }
        }

        [Fact]
        public void ChooseLineSkipsARefusedAddressAndAnUnknownHostForTheStandbyLine()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            try
            {
                int port = ((IPEndPoint)listener.LocalEndpoint).Port;
                string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
                Directory.CreateDirectory(dir);
                WriteBuf(Path.Combine(dir, "IpConfig.buf"), "127.0.0.2;no-such-host.invalid;");
                WriteBuf(Path.Combine(dir, "StandbyIpConfig.buf"), "127.0.0.1;");
                ChooseLine line = new ChooseLine();
                line.Initialization(Path.Combine(dir, "IpConfig.buf"), Path.Combine(dir, "StandbyIpConfig.buf"), port);
                Assert.Equal("127.0.0.1", line.GainLine());
            }
            finally
            {
                listener.Stop();
            }
        }
    }
}
