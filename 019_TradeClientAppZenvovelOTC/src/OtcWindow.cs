using System;
using System.IO;
using System.Xml;
using MELNOTOR.Log;
using PreventAttack;
using TradeClientApp.Zenvovel.OTC.Library;
using TradeInterface.Zenvovel.OTC;
using TradeInterface.Zenvovel.OTC.DataVO;

namespace TradeClientApp.Zenvovel.OTC
{
    /// <summary>
    /// How the host opens the OTC window: from OTC.xml of the working folder (the server's
    /// address, the market and the HTConfig values) it logs the trader in through the OTC trade
    /// library, fills Global, creates TMainForm with the identity the server gives and handles its ReLoad (load again), ChangeServerEvent (a new
    /// server line from IpConfig.buf / StandbyIpConfig.buf, at the Url's port) and AgencyLogOut and m_IdentityEvent (close); LoadData then loads its data (Initdata) in its host tab.
    /// </summary>
    public static class OtcWindow
    {
        /// <summary>The window, or null with the reason in info when OTC is disabled or the logon fails (also when the server cannot be reached).</summary>
        public static TMainForm Open(string traderID, string password, out string info)
        {
            info = string.Empty;
            XmlDocument config = new XmlDocument();
            config.Load(Path.Combine(Environment.CurrentDirectory, "OTC.xml"));
            XmlElement root = config.DocumentElement;
            if (!"true".Equals(root["Enable"].InnerText, StringComparison.OrdinalIgnoreCase))
            {
                return null;
            }
            foreach (XmlElement item in root["HTConfig"].ChildNodes)
            {
                Global.HTConfig[item.Name] = item.InnerText;
            }
            Global.ConfigPath = Environment.CurrentDirectory + Path.DirectorySeparatorChar;
            Global.CurrentDirectory = Environment.CurrentDirectory;
            Global.UserID = traderID;
            Global.Password = password;
            TradeLibrary tradeLibrary = new TradeLibrary(root["Url"].InnerText);
            ChooseLine line = new ChooseLine();
            line.Initialization(Environment.CurrentDirectory + "/IpConfig.buf", Environment.CurrentDirectory + "/StandbyIpConfig.buf", new Uri(tradeLibrary.Url).Port);
            LogonRequestVO logon = new LogonRequestVO();
            logon.UserID = traderID;
            logon.Password = password;
            LogonResponseVO reply;
            try
            {
                reply = tradeLibrary.Logon(logon);
            }
            catch (System.Net.WebException ex)
            {
                info = ex.Message;
                return null;
            }
            if (reply.RetCode != 0)
            {
                info = reply.RetMessage;
                return null;
            }
            TMainForm form = new TMainForm(tradeLibrary, reply.Identity);
            form.marketID = root["MarketID"].InnerText;
            form.InvokeThread = delegate (string message, int step) { Logger.wirte(MsgType.Info, message); };
            form.ReLoad += delegate { form.Initdata(); };
            form.ChangeServerEvent += delegate
            {
                UriBuilder address = new UriBuilder(tradeLibrary.Url);
                address.Host = line.GainLine();
                tradeLibrary.Url = address.Uri.ToString();
                Logger.wirte(MsgType.Info, "OTC ChangeServerEvent: " + tradeLibrary.Url);
            };
            form.AgencyLogOut = delegate { form.Close(); };
            form.m_IdentityEvent = delegate { form.Close(); };
            return form;
        }

        private static void CreateHandles(System.Windows.Forms.Control control)
        {
            IntPtr handle = control.Handle;
            foreach (System.Windows.Forms.Control child in control.Controls)
            {
                CreateHandles(child);
            }
        }

        /// <summary>
        /// Loads the window's data once it sits in its host tab: its handles are created first (its
        /// load queries on pool threads post to it, and Mono's grids would make their columns again
        /// when a hidden tab first shows), and Load, run when the tab is shown, reads the
        /// account's record, so that is queried before.
        /// </summary>
        public static void LoadData(TMainForm form)
        {
            if (form == null)
            {
                return;
            }
            CreateHandles(form);
            form.dataProcess.GetFirmInfo();
            form.Initdata();
        }
    }
}
