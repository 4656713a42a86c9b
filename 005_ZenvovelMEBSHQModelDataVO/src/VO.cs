/*
 * Two request objects for a quote protocol, each setting its command code in the constructor and
 * offering a static parser that turns an InputStreamConvert reply into an array of records. Each
 * parser reads an int count first, then that many records whose fields are read in a fixed order
 * that must match the sender's layout. The two differ on I/O errors: getObj logs, sets the
 * caller's isConnection flag and still returns what it read, while GetKLineData logs and rethrows.
 */
using System.Collections.Generic;
using System.IO;
using Zenvovel.MEBS.HQModel.OutInfo;
using Zenvovel.MEBS.HQModel.Service.IO;
using ToolsLibrary.IO;

namespace Zenvovel.MEBS.HQModel.DataVO
{
    /// <summary>
    /// 最新K线数据
    /// </summary>
    public class CMDBillNewVersionVO : CMDVO
    {
        public byte isKLineCal = 0;
        /// <summary>
        /// 市场ID
        /// </summary>
        public string marketID = string.Empty;
        /// <summary>
        /// 合同ID
        /// </summary>
        public string code = string.Empty;
        /// <summary>
        /// 起始位置
        /// </summary>
        public long startPosition = -1;
        /// <summary>
        /// 结束位置
        /// </summary>
        public long endPosition = -1;
        /// <summary>
        /// 预留字段
        /// </summary>
        public string ReservedField = string.Empty;
        /// <summary>
        /// 构造函数，设置相应的控制域CMD
        /// </summary>
        public CMDBillNewVersionVO()
        {
            this.cmd = 22;
        }
        
        /// <summary>
        /// The count is read outside the try block, so a failure there reaches the caller. A count
        /// of zero or less skips the loop and yields an empty array.
        /// </summary>
        public static BillDataVO[] getObj(InputStreamConvert input, ref bool isConnection, byte isKLineCalc)
        {
            int i = input.ReadJavaInt();
            List<BillDataVO> t = new List<BillDataVO>();
            try
            {
                for (int j = 0; j < i; j++)
                {
                    BillDataVO item = new BillDataVO();
                    // The item is added before its fields are read, so if the stream breaks
                    // mid-record, the returned array ends with a partly filled record.
                    t.Add(item);
                    item.date = input.ReadJavaInt();
                    item.time = input.ReadJavaInt();
                    item.number = input.ReadJavaLong();
                    item.reserveCount = input.ReadJavaInt();
                    item.buyPrice = input.ReadJavaFloat();
                    item.curPrice = input.ReadJavaFloat();
                    item.sellPrice = input.ReadJavaFloat();
                    item.totalAmount = input.ReadJavaLong();
                    item.totalMoney = input.ReadJavaDouble();
                    item.openAmount = input.ReadJavaInt();
                    item.closeAmount = input.ReadJavaInt();
                    item.balancePrice = input.ReadJavaFloat();
                    item.tradeCue = input.ReadJavaUTF();
                    // The same flag value is copied onto every record: 1 gives true and any other
                    // byte, such as 0 or 2, gives false.
                    if (isKLineCalc == 1)
                    {
                        item.isKLineCalc = true;
                    }
                    else
                    {
                        item.isKLineCalc = false;
                    }
                }
            }
            catch (EndOfStreamException e)
            {
                // On end of stream, isConnection is left as the caller passed it and the records
                // read so far are returned.
                WriteLog.WriteMsg(e.ToString());
            }
            catch (IOException e)
            {
                // Any other IOException sets the ref flag to true and is not rethrown, so the
                // caller must check isConnection to tell a failed read from a complete one.
                isConnection = true;
                WriteLog.WriteMsg(e.ToString());
            }
            return t.ToArray();
        }
    }
    /// <summary>
    /// 动态K线数据
    /// </summary>
    public class CMDKLINEDATA : CMDVO
    {
        /// <summary>
        /// 市场id
        /// </summary>
        public string marketID;
        /// <summary>
        /// 商品代码
        /// </summary>
        public string code;
        /// <summary>
        /// 开始查询的时间
        /// </summary>
        public long startTime;
        /// <summary>
        /// 查询时间的类型
        /// </summary>
        public int type;
        /// <summary>
        /// 构造函数
        /// </summary>
        public CMDKLINEDATA()
        {
            this.cmd = 21;
        }

        public static KLineData[] GetKLineData(InputStreamConvert reader)
        {
            // The count is read outside the try block, so a failure here reaches the caller; on a
            // later end of stream, the records read so far are returned with the last one possibly
            // incomplete.
            int count = reader.ReadJavaInt();
            List<KLineData> _data = new List<KLineData>();
            try
            {
                for (int i = 0; i < count; i++)
                {
                    KLineData item = new KLineData();
                    _data.Add(item);
                    // Each record here is 48 bytes if the reader uses Java sizes: three longs,
                    // five floats and one double, with date read as a single long rather than
                    // separate date and time ints.
                    item.date = reader.ReadJavaLong();
                    item.highPrice = reader.ReadJavaFloat();
                    item.lowPrice = reader.ReadJavaFloat();
                    item.openPrice = reader.ReadJavaFloat();
                    item.closePrice = reader.ReadJavaFloat();
                    item.totalAmount = reader.ReadJavaLong();
                    item.totalMoney = reader.ReadJavaDouble();
                    item.balancePrice = reader.ReadJavaFloat();
                    item.reserveCount = reader.ReadJavaLong();
                }
            }
            catch (EndOfStreamException e)
            {
                WriteLog.WriteMsg(e.ToString());
            }
            catch (IOException e)
            {
                WriteLog.WriteMsg(e.ToString());
                // Unlike getObj, other I/O errors propagate with their original stack trace, and
                // the records read so far are discarded.
                throw;
            }
            return _data.ToArray();
        }
    }
}
