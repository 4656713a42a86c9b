/*
 * Holds the reply blocks of the ISSUE firm and investor queries. FirmInfoRepResult extends the
 * shared result block with the firm's identity, a list of codes and a long run of funds figures,
 * each kept as reply text in a short private field and parsed by its property on every read;
 * M_Code is the element type of that list. InvestorInfoRepResult extends the same block with the
 * investor's account and contact details, all passed through as text.
 */
using System.Collections.Generic;
using ToolsLibrary.util;
using HttpTrade.Zenvovel.ISSUE.Lib;

namespace HttpTrade.Zenvovel.ISSUE.VO
{
    /// <summary>
    /// 交易商信息返回结果（资金面）
    /// </summary>
    public class FirmInfoRepResult : RepResult
    {
        /// <summary>
        /// Identity fields; FirmType and Status are parsed to short, while the ID and name pass
        /// through as text.
        /// </summary>
        private string FI;
        private string FN;
        private string FT;
        private string ST;
        private RecList<M_Code> CDS;
        public string FirmID { get { return FI; } }
        public string FirmName { get { return FN; } }
        public short FirmType { get { return Tools.StrToShort(FT); } }
        public short Status { get { return Tools.StrToShort(ST); } }
        /// <summary>
        /// Returns null, not an empty list, when CDS was not filled, so callers must check before
        /// iterating.
        /// </summary>
        public List<M_Code> CodeList { get { return CDS == null ? null : CDS.List; } }
        /// <summary>
        /// From here each figure sits next to its property, which parses it with Tools.StrToDouble
        /// on every read; renaming an element means renaming the private field, since the field
        /// name is what the reply fills.
        /// </summary>
        private string IF;
        public double InitFund { get { return Tools.StrToDouble(IF); } }
        private string INF;
        public double InFund { get { return Tools.StrToDouble(INF); } }
        private string OF;
        public double OutFund { get { return Tools.StrToDouble(OF); } }
        private string IOF;
        public double InOutFund { get { return Tools.StrToDouble(IOF); } }
        private string YB;
        public double YesterdayBail { get { return Tools.StrToDouble(YB); } }
        private string YFL;
        public double YesterdayFL { get { return Tools.StrToDouble(YFL); } }
        private string CB;
        public double CurrentBail { get { return Tools.StrToDouble(CB); } }
        private string CFL;
        public double CurrentFL { get { return Tools.StrToDouble(CFL); } }
        private string OFF;
        public double OrderFrozenFund { get { return Tools.StrToDouble(OFF); } }
        private string OTF;
        public double OtherFrozenFund { get { return Tools.StrToDouble(OTF); } }
        private string RF;
        public double RealFund { get { return Tools.StrToDouble(RF); } }
        private string IMF;
        public double ImpawnFund { get { return Tools.StrToDouble(IMF); } }
        private string UF;
        public double UsableFund { get { return Tools.StrToDouble(UF); } }
        private string DF;
        public double DesirableFund { get { return Tools.StrToDouble(DF); } }
        private string MV;
        public double MarketValue { get { return Tools.StrToDouble(MV); } }
        private string CV;
        public double CommodityValue { get { return Tools.StrToDouble(CV); } }
        private string CR;
        /// <summary>
        /// None of these properties computes anything: each returns only what the reply sent, so no
        /// figure here is derived from the others on the client.
        /// </summary>
        public double CurrentRight { get { return Tools.StrToDouble(CR); } }
        private string CF;
        public double CurrentFund { get { return Tools.StrToDouble(CF); } }
        private string GF;
        public double GoodsFund { get { return Tools.StrToDouble(GF); } }
        private string ISF;
        public double IssueFund { get { return Tools.StrToDouble(ISF); } }
        private string FE;
        public double Fee { get { return Tools.StrToDouble(FE); } }
        private string CM;
        public double Comm { get { return Tools.StrToDouble(CM); } }
        private string SAM;
        public double SellAboutM { get { return Tools.StrToDouble(SAM); } }
        private string TPL;
        public double TransferPL { get { return Tools.StrToDouble(TPL); } }
        private string CPL;
        public double CollectionPL { get { return Tools.StrToDouble(CPL); } }
        private string HPL;
        public double HoldingPL { get { return Tools.StrToDouble(HPL); } }
        private string OC;
        public double OtherChange { get { return Tools.StrToDouble(OC); } }
        private string RWF;
        public double RegWarHoseFee { get { return Tools.StrToDouble(RWF); } }
        private string HKB;
        public double HKBuy { get { return Tools.StrToDouble(HKB); } }
        private string HKS;
        public double HKSell { get { return Tools.StrToDouble(HKS); } }
        private string CFF;
        public double CurFreezeFund { get { return Tools.StrToDouble(CFF); } }
        private string CUF;
        public double CurUnfreezeFund { get { return Tools.StrToDouble(CUF); } }
        private string IFE;
        public double IssuanceFee { get { return Tools.StrToDouble(IFE); } }
        private string SGF;
        public double SGFreezeFund { get { return Tools.StrToDouble(SGF); } }
        private string WRF;
        public double WareHouseRegFee { get { return Tools.StrToDouble(WRF); } }
        private string WCF;
        public double WareHouseCancelFee { get { return Tools.StrToDouble(WCF); } }
        private string TF;
        public double TransferFee { get { return Tools.StrToDouble(TF); } }
        private string DSF;
        public double DistributionFee { get { return Tools.StrToDouble(DSF); } }
        private string OFE;
        public double OtherFee { get { return Tools.StrToDouble(OFE); } }
        /// <summary>
        /// The last two figures are counts read as long, unlike the double fund figures above.
        /// </summary>
        private string COP;
        public long CurrentOpen { get { return Tools.StrToLong(COP); } }
        private string CMH;
        public long CurMHolding { get { return Tools.StrToLong(CMH); } }
    }

    public class M_Code
    {
        /// <summary>
        /// One code element of the CDS list, exposed as text.
        /// </summary>
        private string CD;

        public string Code { get { return CD; } }
    }

    /// <summary>
    /// 投资者信息返回结果
    /// </summary>
    public class InvestorInfoRepResult : RepResult
    {
        /// <summary>
        /// Each contact field is returned exactly as the reply sent it, with no parsing, so a field
        /// the reply did not fill reads as null.
        /// </summary>
        private string AC;
        private string NA;
        private string BK;
        private string PH;
        private string IDN;
        private string AP1;
        private string AP2;

        public string Account { get { return AC; } }
        public string Name { get { return NA; } }
        public string Bank { get { return BK; } }
        public string Phone { get { return PH; } }
        public string IDNum { get { return IDN; } }
        public string AgentPhoneOne { get { return AP1; } }
        public string AgentPhoneTwo { get { return AP2; } }
    }
}
