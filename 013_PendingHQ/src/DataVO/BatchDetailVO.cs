using System.Runtime.Serialization;

namespace PendingHQ.DataVO
{
    /// <summary>
    /// 撤单响应信息。
    /// </summary>
    [DataContract(Name = "OR")]
    public class BatchDetailVO 
    {
        /// <summary>
        /// 会员代码
        /// </summary>
        [DataMember(Name = "ON")]
        public string ON { get; set; }

        /// <summary>
        /// 报单号
        /// </summary>
        [DataMember(Name = "OP")]
        public string OP { get; set; }

        /// <summary>
        /// 报价数量
        /// </summary>
        [DataMember(Name = "OQ")]
        public string OQ { get; set; }

        /// <summary>
        /// 成交数量
        /// </summary>
        [DataMember(Name = "SQ")]
        public string SQ { get; set; }

        /// <summary>
        /// 库存品种内部代码
        /// </summary>
        [DataMember(Name = "BI")]
        public string BI { get; set; }

        /// <summary>
        /// 库存品种名称
        /// </summary>
        [DataMember(Name = "BN")]
        public string BN { get; set; }

        /// <summary>
        /// 报价时间
        /// </summary>
        [DataMember(Name = "OT")]
        public string OT { get; set; }
        /// <summary>
        /// The OR contract name and the two-letter member names are the serialized keys, so
        /// renaming them breaks existing payloads. DataContractSerializer does not run this
        /// constructor when deserializing.
        /// </summary>
        public BatchDetailVO()
        { 
        }
    }
}
