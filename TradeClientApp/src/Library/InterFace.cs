using System;

namespace TradeClientApp.Library
{
    /// <summary>
    /// What the window's owner reads and sets: the window library's version, whether the window
    /// runs on its own (TopLevel) or inside a host, and the chart-request event type.
    /// </summary>
    public class InterFace
    {
        public static bool TopLevel = true;

        public static string AssemblyVersion
        {
            get { return typeof(InterFace).Assembly.GetName().Version.ToString(); }
        }

        public delegate void CommodityInfoEventHander(object sender, CommodityInfoEventArgs e);

        /// <summary>
        /// A chart request: the commodity and the request's message name.
        /// </summary>
        public class CommodityInfoEventArgs : EventArgs
        {
            public string CommodityCode;
            public string EventInfo;

            public CommodityInfoEventArgs(string commodityCode, string eventInfo)
            {
                CommodityCode = commodityCode;
                EventInfo = eventInfo;
            }
        }
    }
}
