namespace HttpTrade.Zenvovel.MEBS.VO
{
    using HttpTrade.Zenvovel.MEBS.Lib;

    /// <summary>
    /// 获取流程请求VO
    /// </summary>
    public class GetNumReqVO : ReqVO
    {
        private string USER_ID;

        /// <summary>
        /// 请求报文
        /// </summary>
        public GetNumReqVO()
        {
            // The protocol name is set once here and selects the getnum message.
            Name = ProtocolName.getnum;
        }

        /// <summary>
        /// 交易员
        /// </summary>
        public string UserID
        {
            get { return USER_ID; }
            set { USER_ID = value; }
        }
    }

    /// <summary>
    /// 获取流程返回报文
    /// </summary>
    public class GetNumRepVO : RepVO
    {
        /// <summary>
        /// RESULT has no setter, so it can only be filled by code that writes the private field
        /// directly.
        /// </summary>
        private GetNumRepResult RESULT;

        /// <summary>
        /// 返回结果
        /// </summary>
        public GetNumRepResult Result
        {
            get { return RESULT; }
        }
    }

    /// <summary>
    /// 获取流程返回报文返回结果
    /// </summary>
    public class GetNumRepResult
    {
        private string NUM;

        /// <summary>
        /// 发布序号
        /// </summary>
        public int Number
        {
            // int.Parse throws FormatException on a non-numeric NUM, OverflowException outside
            // Int32 range, and ArgumentNullException when NUM was never set.
            get { return int.Parse(NUM); }
        }
    }
}
