using System.Threading;

namespace TradeClientApp.Zenvovel.OTC.Library
{
    /// <summary>
    /// What a thread-pool query receives: the event that marks the query as running, and its input.
    /// </summary>
    public class ThreadPoolParameter
    {
        public AutoResetEvent Semaphores;
        public object obj;
    }
}
