/*
 * Hands out a fresh query service on each call, so every operation that asks for a QueryDelivery,
 * QueryReport or QueryWarehouse gets a new instance rather than a shared one.
 */
using FuturesTrade.Zenvovel.DBService.Query;
using FuturesTrade.Zenvovel.DBService.Query.QueryTrade;

namespace FuturesTrade.Zenvovel.DBService
{
    /// <summary>
    /// 数据服务管理: creates the query services the operations use.
    /// </summary>
    public class ServiceManage
    {
        public QueryDelivery CreateQueryDelivery()
        {
            return new QueryDelivery();
        }

        public QueryReport CreateQueryReport()
        {
            return new QueryReport();
        }

        public QueryWarehouse CreateQueryWarehouse()
        {
            return new QueryWarehouse();
        }
    }
}
