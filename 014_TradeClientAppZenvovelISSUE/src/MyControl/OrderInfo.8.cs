/*
 * Declares the nested delegate signatures of the OrderInfo control: three public ones (an object,
 * a status message with colour and display flag, and CommodityInfoEventArgs) and four private
 * ones.
 */
#region Using Directives
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

using TradeInterface.Zenvovel.ISSUE.DataVO;
using TradeClientApp.Zenvovel.ISSUE.Library;
using static TradeClientApp.Zenvovel.ISSUE.Library.InterFace;
using TradeClientApp.Zenvovel.ISSUE.Operator.Manager;
#endregion
namespace TradeClientApp.Zenvovel.ISSUE.MyControl
{
    public partial class OrderInfo : UserControl
    {
        public delegate void StringObjCallback(object obj);
        public delegate void SetStatusStrip(string infoMessage, Color color, bool display);

        public delegate void LinkageCallBack(CommodityInfoEventArgs e);

        private delegate void SetOrderInfo(ResponseVO responseInfo);

        private delegate void SetFundInfo(Hashtable htFundInfo);

        /// <summary>
        /// Private nested delegates such as this one can be named only from OrderInfo's own code.
        /// </summary>
        private delegate void NumericQtyInfoCallback(CommodityInfo commodityInfo, long TradeNum, long ltimes);

        private delegate void CommdityInfoCallback(CommodityInfo commodityInfo);
    }
}
