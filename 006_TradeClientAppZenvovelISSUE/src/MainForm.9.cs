/*
 * Declares private callback delegate types over data sets, response objects, commodity info,
 * quantities and a bool, and sorts the dgAllOrder grid when a column header is clicked, flipping
 * the direction held in m_order after each attempt.
 */
namespace TradeClientApp.Zenvovel.ISSUE
{
	using System;
	using System.Windows.Forms;
	using System.Data;
	using PluginInterface.Zenvovel.ISSUE;
	using TradeInterface.Zenvovel.ISSUE;
	using TradeInterface.Zenvovel.ISSUE.BLL;
	using TradeInterface.Zenvovel.ISSUE.DataVO;
	using ToolsLibrary.Zenvovel;
	using TradeClientApp.Zenvovel.ISSUE.Library;

	public partial class MainForm : System.Windows.Forms.Form
	{
		private delegate void DateSetCallback(System.Data.DataSet DataSet);
		private delegate void DateSetArrCallback(System.Data.DataSet orderDataSet,System.Data.DataSet tradeOrderDataSet);
		private delegate void ResponseVOCallback(ResponseVO resultMessage);
		private delegate void ResponseVOArrCallback(ResponseVO[] responseVOArr);
		private delegate void StringObjCallback(object _commodityItem);
		private delegate void Order_CommdityInfoCallback(CommodityInfo commodityInfo);
		private delegate void NumericQtyInfoCallback(CommodityInfo commodityInfo,long TradeNum, long ltimes);
		private delegate void PreOrder_CommdityInfoCallback(CommodityInfo commodityInfo);
		private delegate void BoolCallback(bool result);
		private delegate void CommdityInfoCallback(CommodityInfo commodityInfo);
		private delegate void RFGetCommoityCallback(CommodityInfo commodityInfo);

		/// <summary>
		/// Сортировка dgAllOrder по щелчку на заголовке колонки.
		/// Направление сортировки меняется при каждом щелчке.
		/// </summary>
		private void dgAllOrder_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			// Clicks on the first column neither sort the grid nor toggle m_order.
			if (e.ColumnIndex == 0 ) return;
			//получаем DataTable для сортировки
			DataTable _dt = (DataTable)dgAllOrder.DataSource;
			DataView _dv = _dt.DefaultView;
			try
			{
				// AutoID leads the sort key, so rows are ordered by AutoID first and the clicked
				// column only orders ties; clicking Price with m_order " ASC " gives " AutoID ASC,
				// Price ASC ".
				_dv.Sort = " AutoID ASC, " + dgAllOrder.Columns[e.ColumnIndex].Name.ToString() + m_order;
			}
			catch (Exception)
			{
				//если сортировка с полем AutoID не удалась, сортируем только по выбранной колонке
				_dv.Sort = " " + dgAllOrder.Columns[e.ColumnIndex].Name.ToString() + m_order;
			}
			finally
			{
				// Runs after either branch; any value other than exactly " ASC ", such as " Desc
				// ", becomes " ASC ".
				if ( m_order == " ASC " )
					m_order = " Desc ";
				else
					m_order = " ASC ";
			}
		}
	}
}
