// Stand-in for the trading server (the MEBS/ISSUE/OTC trade centre and its web pages) that the
// trade libraries and plug-ins talk to. The real server cannot be had; this small console program
// answers their XML protocols from a seed file and its own in-memory state.
// Run: mono TradeServer.exe [port=16888] [seed file=../stubs/TradeServer/seed.xml beside bin/]
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace TradeServer
{
    /// <summary>
    /// A small HTTP/1.1 listener on 127.0.0.1 (a socket listener, since Mono's HttpListener refuses
    /// the body-less POST that SiteBoard sends): every request is answered by a page of that path,
    /// else, for an XML body, by the protocol that the message names; then the connection closes.
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 16888;
            string seed = args.Length > 1 ? args[1]
                : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "stubs", "TradeServer", "seed.xml");
            Protocols protocols = new Protocols(new State(seed));
            ThreadPool.SetMinThreads(64, 64);
            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("TradeServer listening on http://127.0.0.1:" + port + "/");
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                ThreadPool.QueueUserWorkItem(delegate { Answer(client, protocols); });
            }
        }

        private static string ReadLine(Stream stream)
        {
            StringBuilder line = new StringBuilder();
            int b;
            while ((b = stream.ReadByte()) >= 0 && b != '\n')
            {
                if (b != '\r')
                {
                    line.Append((char)b);
                }
            }
            return b < 0 && line.Length == 0 ? null : line.ToString();
        }

        private static void Answer(TcpClient client, Protocols protocols)
        {
            try
            {
                using (client)
                using (NetworkStream stream = client.GetStream())
                {
                    string requestLine = ReadLine(stream);
                    if (string.IsNullOrEmpty(requestLine))
                    {
                        return;
                    }
                    Dictionary<string, string> headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                    string line;
                    while (!string.IsNullOrEmpty(line = ReadLine(stream)))
                    {
                        int colon = line.IndexOf(':');
                        headers[line.Substring(0, colon).Trim()] = line.Substring(colon + 1).Trim();
                    }
                    string value;
                    if (headers.TryGetValue("Expect", out value) && value.ToLowerInvariant() == "100-continue")
                    {
                        byte[] cont = Encoding.ASCII.GetBytes("HTTP/1.1 100 Continue\r\n\r\n");
                        stream.Write(cont, 0, cont.Length);
                    }
                    int length = headers.TryGetValue("Content-Length", out value) ? int.Parse(value) : 0;
                    byte[] body = new byte[length];
                    for (int read = 0; read < length; )
                    {
                        int n = stream.Read(body, read, length - read);
                        if (n <= 0)
                        {
                            break;
                        }
                        read += n;
                    }
                    string path = requestLine.Split(' ')[1];
                    int query = path.IndexOf('?');
                    path = query >= 0 ? path.Substring(0, query) : path;
                    string status = "200 OK";
                    string contentType = "text/html; charset=utf-8";
                    string reply;
                    try
                    {
                        lock (protocols)
                        {
                            protocols.ClientIP = ((IPEndPoint)client.Client.RemoteEndPoint).Address.ToString();
                            reply = protocols.Page(path);
                            string xml = Encoding.UTF8.GetString(body);
                            if (reply == null && xml.StartsWith("<"))
                            {
                                reply = protocols.Dispatch(xml);
                                contentType = "text/xml; charset=utf-8";
                            }
                        }
                        if (reply == null)
                        {
                            status = "404 Not Found";
                            reply = "not found";
                        }
                    }
                    catch (Exception ex)
                    {
                        status = "500 Internal Server Error";
                        reply = ex.ToString();
                    }
                    byte[] data = Encoding.UTF8.GetBytes(reply);
                    byte[] head = Encoding.ASCII.GetBytes("HTTP/1.1 " + status + "\r\nContent-Type: " + contentType
                        + "\r\nContent-Length: " + data.Length + "\r\nConnection: close\r\n\r\n");
                    stream.Write(head, 0, head.Length);
                    stream.Write(data, 0, data.Length);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }
    }
}
