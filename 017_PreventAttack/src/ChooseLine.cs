/*
 * Picks a reachable server address for the configured port. It keeps the current address while it
 * still accepts a TCP connection, and otherwise tries addresses from a main list and a standby
 * list held by LoadFile. Initialization must run before GainLine, because it creates the loader
 * and the tester and fills the main list. Failed addresses are removed from the loader's shared
 * lists, which are refilled from their files between rounds.
 */
using System;
using System.Collections.Generic;

namespace PreventAttack
{
    public class ChooseLine
    {
        private int port;
        private TestLine tl;
        private LoadFile lF;
        /// <summary>
        /// Holds the last address tried. After GainLine this is the working address, or the last
        /// failed one when every round fails.
        /// </summary>
        private string ip = string.Empty;
        private string filePath = string.Empty;
        private string standbyFilePath = string.Empty;

        #region Poperty

        /// <summary>
        /// IP
        /// </summary>
        public string Ip
        {
            set { this.ip = value; }
            get { return this.ip; }
        }
        /// <summary>
        /// 端口
        /// </summary>
        public int Port
        {
            set { this.port = value; }
            get { return this.port; }
        }

        /// <summary>
        /// 文件路径
        /// </summary>
        public string FilePath
        {
            get { return filePath; }
            set { filePath = value; }
        }

        /// <summary>
        /// 备用服务器文件文件路径
        /// </summary>
        public string StandbyFilePath
        {
            get { return standbyFilePath; }
            set { standbyFilePath = value; }
        }

        #endregion

        /// <summary>
        /// 初始化数据
        /// </summary>
        /// <param name="filePath">需要读取的默认服务器配置文件路径</param>
        /// <param name="standbyFilePath">需要读取的备用服务器配置文件路径</param>
        /// <param name="port">端口号</param>
        public void Initialization(string filePath, string standbyFilePath, int port)
        {
            this.Port = port;
            this.FilePath = filePath;
            this.StandbyFilePath = standbyFilePath;

            this.lF = new LoadFile();
            this.tl = new TestLine();

            this.lF.LoadFileIp(filePath);
        }
        /// <summary>
        /// 获取IP
        /// </summary>
        public string GainLine()
        {
            this.ConnectToServer();
            return this.ip;
        }

        /// <summary>
        /// 链接默认服务器，如果失败则连接备用服务器
        /// </summary>
        private void ConnectToServer()
        {

            // The cached address is tested first, so a working server is kept without touching
            // either list.
            if (!string.IsNullOrEmpty(ip))
            {
                if (tl.IsConnection(this.port, ip) == true) return; //如果成功就不进行加载                
            }
            // Runs at most three rounds of main list, standby list and main list again. A round
            // reloads a list only after failures have emptied it, so appending reloads do not pile
            // up duplicates.
            int i = 0;
            while (i < 3)
            {
                if (this.IsIPConnection(this.lF.serverList) == true) break;
                this.lF.LoadStandbyFileIp(standbyFilePath);
                if (this.IsIPConnection(this.lF.standbyServerList) == true) break;                
                i++;
                this.lF.LoadFileIp(filePath);
            }        
        }
        /// <summary>
        /// 随机抽取IP，直到连接成功为止
        /// </summary>
        /// <param name="ipList">列表集合</param>
        private bool IsIPConnection(List<string> ipList)
        {
            bool flag = false;           
            // A null or empty list returns false and leaves ip unchanged.
            if(ipList==null||ipList.Count==0)return flag;
            while (ipList.Count > 0)
            {                
                Random r = new Random();
                // The candidate is stored in ip before it is tested, so the field still holds it
                // when the test fails.
                ip = ipList[r.Next(ipList.Count)];
                if (tl.IsConnection(this.port,ip) == true)
                {
                    flag = true;
                    break;
                }
                // Remove drops only the first equal entry. A duplicated address can therefore be
                // tested again before the list empties.
                ipList.Remove(ip);
            }          
            return flag;
        }
    }
}
