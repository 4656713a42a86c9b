using System;
using System.Collections;
using System.Data;
using System.Threading;

using FuturesTrade.Zenvovel.Library;
using TradeInterface.Zenvovel.DataVO;




namespace FuturesTrade.Zenvovel.BLL.Query
{
	/// <summary>
	/// 交收信息报表类
	/// </summary>
	public class QueryDeliveryInfoOperation : QueryOperation
	{
		#region 字段、属性

		/// <summary>
		/// 交收信息报表回调代理
		/// </summary>
		public delegate void DeliveryInfoFillCallBack(DataTable deliveryInfoDataTable);

		//为了更新后台界面加的回调代理
		public DeliveryInfoFillCallBack DeliveryInfoFill;	

		#region 交收信息排序、条件字段
		/// <summary>
		/// Filter and sort persist across refreshes, so a later query keeps the user's last choice.
		/// </summary>
		private string deliveryInfoSortFld = "CommodityID";
		private string deliveryInfoSql = " 1=1 ";
		private string deliveryInfoSort = " ASC ";
		#endregion

		//查询交收信息标志
		private bool refreshDeliveryInfoFlag = true;
		/// <summary>
		/// Starts true so the first load always queries, whatever the refresh-time check says.
		/// </summary>
		private bool QueryDeliveryInfoFlag = true;

		//存当前需要算合计的列名
		private Hashtable sumNamesHashtable = new Hashtable();
		//排序的时候需要合计的字段列表
		private string[] sumNmaes = new string[]{
													
													"CommodityID",
													"PairID",
													
													"Number",
													"PaymentGoods"
												
												};

		#endregion

		#region 方法
		/// <summary>
		/// 构造函数
		/// </summary>
		public QueryDeliveryInfoOperation()
		{
			// Names must be unique, as Hashtable.Add throws on a duplicate key.
			for(int i=0; i<sumNmaes.Length;i++)
			{
				sumNamesHashtable.Add(sumNmaes[i],"");
			}
		}
		/// <summary>
		/// 交收信息报表 加载事件
		/// </summary>
		public void QueryDeliveryInfoLoad()
		{
			//检查时间是否超时
			if(QueryDeliveryInfoFlag || IsOutRefreshTime())
			{
				//初始化刷新按钮图像
				ButtonRefreshFlag = 0;
			
				//执行查询动作
				WaitCallback wCallBack = new WaitCallback(QueryDeliveryInfo);
				// The query runs on a pool thread, so DeliveryInfoFill is invoked off the UI
				// thread and its handler must marshal to the form.
				ThreadPool.QueueUserWorkItem(wCallBack);


				// Cleared after queuing, so later loads query only when the refresh time has
				// elapsed or SetQueryUnOrderFlag sets it again.
				QueryDeliveryInfoFlag = false;
			}

		}
		/// <summary>
		/// 查询交收信息动作
		/// </summary>
		/// <param name="_deliveryInfoQueryRequestVO">委托查询VO</param>
		public void QueryDeliveryInfo(Object _deliveryInfoQueryRequestVO)
		{
			// Busy flag that drops overlapping refreshes; it is a plain bool, not a lock, and it
			// is restored even if the query throws.
			if(!refreshDeliveryInfoFlag)
				return;
			
			//加锁防止并发查询交收信息
			refreshDeliveryInfoFlag = false;
			
			try
			{
			//填充数据请求包
			DeliveryInfoRequestVO deliveryDeliveryInfoRequestVO = FillDeliveryInfoQueryReqVO();			
			
			//查询并填充交收信息报表
			QueryDeliveryInfoMemoryInfo(deliveryDeliveryInfoRequestVO);
			}
			finally
			{
			//释放锁
			refreshDeliveryInfoFlag = true;
			}
		}

		/// <summary>
		/// 设置交收信息查询请求包
		/// </summary>
		/// <returns></returns>
		private DeliveryInfoRequestVO FillDeliveryInfoQueryReqVO()
		{
			DeliveryInfoRequestVO deliveryInfoRequestVO = new DeliveryInfoRequestVO();					
			deliveryInfoRequestVO.UserID = Global.UserID;
			return deliveryInfoRequestVO;
		}

		/// <summary>
		/// 查询交收信息内存报表
		/// </summary>
		/// <param name="deliveryInfoQueryReqVO">交收信息查询请求包</param>
		private void QueryDeliveryInfoMemoryInfo(DeliveryInfoRequestVO deliveryInfoQueryReqVO)
		{						
			// Passing the request performs a server query; filter and sort pass null to rebuild
			// from cached data.
			DataSet ds = serviceManage.CreateQueryDelivery().QueryDeliveryInfo(deliveryInfoQueryReqVO);
			
			//在返回的结果加的条件，加排序
			DataTable nt = GetDataTable(ds.Tables["DeliveryInfo"],deliveryInfoSql,deliveryInfoSortFld + deliveryInfoSort);
			
			{
				//在返回的结果里加合计行
				DataViewAddQueryDgUnTradeSum(nt.DefaultView,sumNmaes,sumNamesHashtable);
			}
			

			//回调函数在后台界面显示交收信息报表
			if(DeliveryInfoFill != null)
				DeliveryInfoFill(nt);

		}
		/// <summary>
		/// 交收信息排序
		/// </summary>
		/// <param name="sortName">排序关键字</param>
		public void DeliveryInfoSort(string sortName)
		{
			deliveryInfoSortFld = sortName;

			// Each call toggles direction even when the column changes, so switching columns does
			// not start at ascending.
			if(deliveryInfoSort == " ASC ")
				deliveryInfoSort = " Desc ";
			else
				deliveryInfoSort = " ASC ";
			// Re-sorts the cached data without contacting the server.
			QueryDeliveryInfoMemoryInfo(null);
		}
		/// <summary>
		/// 交收信息条件选择
		/// </summary>
		/// <param name="sql">sql条件</param>
		public void DeliveryInfoScreen(string sql)
		{
			// The string is a DataTable filter expression, not SQL, and is kept for later
			// refreshes.
			deliveryInfoSql = sql;
			QueryDeliveryInfoMemoryInfo(null);
		}
		//设置查询交收信息标志
		public void SetQueryUnOrderFlag(bool flag)
		{
			QueryDeliveryInfoFlag = flag;
		}

		#endregion
		

	}
}
