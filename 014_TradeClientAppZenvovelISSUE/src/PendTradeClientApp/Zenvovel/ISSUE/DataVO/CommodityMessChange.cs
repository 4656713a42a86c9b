/*
 * Carries a commodity's ID, name and currentBS value inside event arguments, so a handler matching
 * the delegate below can receive the change from a sender.
 */
using System;
using System.Windows.Forms;

namespace PendTradeClientApp.Zenvovel.ISSUE.DataVO {
    public class CommodityMessChangeVO {
        /// <summary>
        /// Fields start as empty strings, so readers see non-null values unless a caller assigns
        /// null.
        /// </summary>
        public string CommodityID = string.Empty;
        public string CommodityName = string.Empty;

        public string currentBS = string.Empty;
    }

    public class InterComMessageChange {
        #region 定义用于公用的消息事件定义

        #region 客户端-交易编辑界面

        public class CommodityMesEventChangeArgs : EventArgs {
            private CommodityMessChangeVO commoditymess;
            public CommodityMesEventChangeArgs(
                CommodityMessChangeVO commoditymess) {
                // Keeps the given reference, including null; the property below only reads it
                // back.
                this.commoditymess = commoditymess;
            }

            public CommodityMessChangeVO Commoditymess {
                get { return commoditymess; }
            }

        }

        public delegate void CommodityMesChangeEventHander(object sender, CommodityMesEventChangeArgs e);

        #endregion
        #endregion

    }
}
