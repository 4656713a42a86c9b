using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace PreventAttack
{
    /// <summary>
    /// 测试链接
    /// </summary>
    public class TestLine
    {
        private Socket socket;
        private IPEndPoint hostEP;
        private Thread timer;
        private Thread thread;
        private int timeOut = 300; //300毫秒的超时时间
        private bool connected;

        /// <summary>
        /// Returns true only when the connect succeeds before the 300 ms timer thread ends; a
        /// pending, refused or failed connection, or a setup error, gives false.
        /// </summary>
        public bool IsConnection(int port,string ip)
        {
            bool flag = true;
            try
            {
                #region 获得IPAddress

                // Resolves host names too; only the first resolved address is tried, and a
                // failed lookup gives false like a failed connection.
                IPAddress[] ipAddr = Dns.GetHostAddresses(ip);
                IPAddress ipAddress = ipAddr[0];
                #endregion

                #region 创建IPEndPoint 指定端口
                hostEP = new IPEndPoint(ipAddress, port);
                #endregion
                #region 创建Socket实例
                socket = new Socket(hostEP.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
                #endregion
                flag = true;
                connected = false;
                timer = new Thread(new ThreadStart(TimerOut));
                thread = new Thread(new ThreadStart(TextConnServer));
                //开始运行连接测试
                thread.Start();
                timer.Start();

                // Spins until the timer thread finishes, so the call always takes about the full
                // timeout.
                do
                {
                } while (timer.ThreadState != ThreadState.Stopped);

                if (thread.ThreadState != ThreadState.Stopped)
                {
                    // A connect still pending past the timeout is aborted and counted as a
                    // failure.
                    thread.Abort();
                    flag = false;
                }
                else
                {
                    flag = connected;
                }
            }
            catch (Exception)
            {
                flag = false;
            }
            return flag;
        }
        /// <summary>
        /// 测试连接服务器
        /// </summary>
        private void TextConnServer()
        {
            try
            {
                // Connection errors are swallowed so the thread ends quickly.
                socket.Connect(hostEP);
                connected = true;
                socket.Close();
            }
            catch (Exception) { }
        }
        /// <summary>
        /// 计时器    
        /// </summary>
        private void TimerOut()
        {
            Thread.Sleep(timeOut);
        }

    }
}
