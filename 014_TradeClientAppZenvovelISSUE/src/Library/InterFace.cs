using System;

namespace TradeClientApp.Zenvovel.ISSUE.Library
{
    /// <summary>
    /// What the trading window shares with its host: whether it is shown as a top-level window,
    /// the library's version, and the event that names a commodity for the host's charts.
    /// </summary>
    public class InterFace
    {
        public static bool TopLevel = true;

        public static string AssemblyVersion
        {
            get { return typeof(InterFace).Assembly.GetName().Version.ToString(); }
        }

        public delegate void CommodityInfoEventHander(object sender, CommodityInfoEventArgs e);

        /// <summary>A commodity code and the name of the event the host is asked to run for it.</summary>
        public class CommodityInfoEventArgs : EventArgs
        {
            private string commodityCode;
            private string eventInfo;

            public CommodityInfoEventArgs(string commodityCode, string eventInfo)
            {
                this.commodityCode = commodityCode;
                this.eventInfo = eventInfo;
            }

            public string CommodityCode
            {
                get { return commodityCode; }
            }

            public string EventInfo
            {
                get { return eventInfo; }
            }
        }
    }
}
