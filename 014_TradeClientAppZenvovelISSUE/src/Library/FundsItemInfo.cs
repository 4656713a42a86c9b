/*
 * Builds the label table of the funds list: the constructor fetches a localized caption for each
 * of 56 item names under the resource key "TradeStr_" plus the name, and stores it with width
 * argument 140, the money format and 0. m_strItems names twelve of those items, split into two
 * groups, and each of the twelve has an entry here, while the rest stay available for a different
 * layout string. GlobalPend.M_ResourceManager must be set before an instance is made.
 */
using System.Collections;

namespace TradeClientApp.Zenvovel.ISSUE.Library
{
    /// <summary>
    /// Rows of the funds list: every item it can show, keyed by name. m_strItems holds
    /// '|'-separated groups (one label/value column pair each) of ';'-separated items (one row each).
    /// </summary>
    public class FundsItemInfo
    {
        /// <summary>
        /// Two groups of six: FirmID through CurrentRight, then Status through RealFunds. Names
        /// must match the constructor's keys exactly, case included, since Hashtable uses default
        /// string equality; the field is public and per instance, so a caller can swap in another
        /// layout made of keys from the table.
        /// </summary>
        public string m_strItems = "FirmID;InitFund;InFund;OutFund;Fee;CurrentRight|Status;UsableFund;DesirableFund;OrderFrozenFund;MarketValue;RealFunds";
        /// <summary>
        /// Values come back typed as object and must be cast to ColItemInfo. Enumerating a
        /// Hashtable does not follow insertion order, so any ordering has to come from m_strItems.
        /// </summary>
        public Hashtable m_htItemInfo = new Hashtable();

        /// <summary>
        /// Reads the resource manager and formatMoney at construction: a null M_ResourceManager
        /// throws NullReferenceException on the first Add, and changing formatMoney afterwards does
        /// not alter entries already stored. A resource name missing from the set makes GetString
        /// return null, so that item gets a null caption instead of failing.
        /// </summary>
        public FundsItemInfo()
        {
            // Every Add follows one pattern: caption from "TradeStr_" plus the key, 140,
            // GlobalPend.formatMoney ("n2" unless changed), and 0. Hashtable.Add throws
            // ArgumentException on a key already present, so a new item needs a name unused by
            // every other line.
            m_htItemInfo.Add("FirmID", new ColItemInfo(GlobalPend.M_ResourceManager.GetString("TradeStr_FirmID"), 140, GlobalPend.formatMoney, 0));
            m_htItemInfo.Add("Jysqy", new ColItemInfo(GlobalPend.M_ResourceManager.GetString("TradeStr_Jysqy"), 140, GlobalPend.formatMoney, 0));
            m_htItemInfo.Add("HoldGain", new ColItemInfo(GlobalPend.M_ResourceManager.GetString("TradeStr_HoldGain"), 140, GlobalPend.formatMoney, 0));
            m_htItemInfo.Add("DynRight", new ColItemInfo(GlobalPend.M_ResourceManager.GetString("TradeStr_DynRight"), 140, GlobalPend.formatMoney, 0));
            m_htItemInfo.Add("Margin", new ColItemInfo(GlobalPend.M_ResourceManager.GetString("TradeStr_Margin"), 140, GlobalPend.formatMoney, 0));
            m_htItemInfo.Add("Lfpl", new ColItemInfo(GlobalPend.M_ResourceManager.GetString("TradeStr_Lfpl"), 140, GlobalPend.formatMoney, 0));
            m_htItemInfo.Add("FreezFund", new ColItemInfo(GlobalPend.M_ResourceManager.GetString("TradeStr_FreezFund"), 140, GlobalPend.formatMoney, 0));
            m_htItemInfo.Add("FreezComm", new ColItemInfo(GlobalPend.M_ResourceManager.GetString("TradeStr_FreezComm"), 140, GlobalPend.formatMoney, 0));
            // RealFunds, the last row of the second group, is added early; the order of these Add
            // calls does not affect lookup by key.
            m_htItemInfo.Add("RealFunds", new ColItemInfo(GlobalPend.M_ResourceManager.GetString("TradeStr_RealFunds"), 140, GlobalPend.formatMoney, 0));
            m_htItemInfo.Add("Comm", new ColItemInfo(GlobalPend.M_ResourceManager.GetString("TradeStr_Comm"), 140, GlobalPend.formatMoney, 0));
            m_htItemInfo.Add("SellAboutM", new ColItemInfo(GlobalPend.M_ResourceManager.GetString("TradeStr_SellAboutM"), 140, GlobalPend.formatMoney, 0));
            m_htItemInfo.Add("TransLiqpl", new ColItemInfo(GlobalPend.M_ResourceManager.GetString("TradeStr_TransLiqpl"), 140, GlobalPend.formatMoney, 0));
            m_htItemInfo.Add("CollectionPL", new ColItemInfo(GlobalPend.M_ResourceManager.GetString("TradeStr_CollectionPL"), 140, GlobalPend.formatMoney, 0));
            m_htItemInfo.Add("AddFund", new ColItemInfo(GlobalPend.M_ResourceManager.GetString("TradeStr_AddFund"), 140, GlobalPend.formatMoney, 0));
            m_htItemInfo.Add("Ioamt", new ColItemInfo(GlobalPend.M_ResourceManager.GetString("TradeStr_Ioamt"), 140, GlobalPend.formatMoney, 0));
            m_htItemInfo.Add("MarginAmt", new ColItemInfo(GlobalPend.M_ResourceManager.GetString("TradeStr_MarginAmt"), 140, GlobalPend.formatMoney, 0));
            m_htItemInfo.Add("ChkFund", new ColItemInfo(GlobalPend.M_ResourceManager.GetString("TradeStr_ChkFund"), 140, GlobalPend.formatMoney, 0));
            m_htItemInfo.Add("Empty", new ColItemInfo(GlobalPend.M_ResourceManager.GetString("TradeStr_Empty"), 140, GlobalPend.formatMoney, 0));
            m_htItemInfo.Add("GoodsFund", new ColItemInfo(GlobalPend.M_ResourceManager.GetString("TradeStr_GoodsFund"), 140, GlobalPend.formatMoney, 0));
            m_htItemInfo.Add("IssueFund", new ColItemInfo(GlobalPend.M_ResourceManager.GetString("TradeStr_IssueFund"), 140, GlobalPend.formatMoney, 0));
            m_htItemInfo.Add("CurrentFund", new ColItemInfo(GlobalPend.M_ResourceManager.GetString("TradeStr_CurrentFund"), 140, GlobalPend.formatMoney, 0));
            m_htItemInfo.Add("CommodityValue", new ColItemInfo(GlobalPend.M_ResourceManager.GetString("TradeStr_CommodityValue"), 140, GlobalPend.formatMoney, 0));
            m_htItemInfo.Add("ServiceFee", new ColItemInfo(GlobalPend.M_ResourceManager.GetString("TradeStr_ServiceFee"), 140, GlobalPend.formatMoney, 0));
            m_htItemInfo.Add("RegWarHoseFee", new ColItemInfo(GlobalPend.M_ResourceManager.GetString("TradeStr_RegWarHoseFee"), 140, GlobalPend.formatMoney, 0));
            // Status heads the second group in m_strItems and, like every entry, is built with the
            // money format.
            m_htItemInfo.Add("Status", new ColItemInfo(GlobalPend.M_ResourceManager.GetString("TradeStr_Status"), 140, GlobalPend.formatMoney, 0));
            m_htItemInfo.Add("Cur_Open", new ColItemInfo(GlobalPend.M_ResourceManager.GetString("TradeStr_Cur_Open"), 140, GlobalPend.formatMoney, 0));
            m_htItemInfo.Add("Virtual_Open", new ColItemInfo(GlobalPend.M_ResourceManager.GetString("TradeStr_Virtual_Open"), 140, GlobalPend.formatMoney, 0));
            m_htItemInfo.Add("Zjaql", new ColItemInfo(GlobalPend.M_ResourceManager.GetString("TradeStr_Zjaql"), 140, GlobalPend.formatMoney, 0));
            m_htItemInfo.Add("Code", new ColItemInfo(GlobalPend.M_ResourceManager.GetString("TradeStr_Code"), 140, GlobalPend.formatMoney, 0));
            // The key is spelled FirmTpye and its resource name follows that spelling, so a lookup
            // under any other spelling returns null.
            m_htItemInfo.Add("FirmTpye", new ColItemInfo(GlobalPend.M_ResourceManager.GetString("TradeStr_FirmTpye"), 140, GlobalPend.formatMoney, 0));
            // InitFund, InFund and OutFund fill rows two to four of the first group.
            m_htItemInfo.Add("InitFund", new ColItemInfo(GlobalPend.M_ResourceManager.GetString("TradeStr_InitFund"), 140, GlobalPend.formatMoney, 0));
            m_htItemInfo.Add("InFund", new ColItemInfo(GlobalPend.M_ResourceManager.GetString("TradeStr_InFund"), 140, GlobalPend.formatMoney, 0));
            m_htItemInfo.Add("OutFund", new ColItemInfo(GlobalPend.M_ResourceManager.GetString("TradeStr_OutFund"), 140, GlobalPend.formatMoney, 0));
            m_htItemInfo.Add("HKSell", new ColItemInfo(GlobalPend.M_ResourceManager.GetString("TradeStr_HKSell"), 140, GlobalPend.formatMoney, 0));
            // Paired names such as HKSell and HKSellMinus are separate keys with separate
            // captions; nothing here links them.
            m_htItemInfo.Add("HKSellMinus", new ColItemInfo(GlobalPend.M_ResourceManager.GetString("TradeStr_HKSellMinus"), 140, GlobalPend.formatMoney, 0));
            m_htItemInfo.Add("HKBuy", new ColItemInfo(GlobalPend.M_ResourceManager.GetString("TradeStr_HKBuy"), 140, GlobalPend.formatMoney, 0));
            m_htItemInfo.Add("CurFreezeFund", new ColItemInfo(GlobalPend.M_ResourceManager.GetString("TradeStr_CurFreezeFund"), 140, GlobalPend.formatMoney, 0));
            // CurFreezeFund, CurFreezeFundMinus and CurUnfreezeFund are three distinct keys, and
            // none of them is named in m_strItems.
            m_htItemInfo.Add("CurFreezeFundMinus", new ColItemInfo(GlobalPend.M_ResourceManager.GetString("TradeStr_CurFreezeFundMinus"), 140, GlobalPend.formatMoney, 0));
            m_htItemInfo.Add("CurUnfreezeFund", new ColItemInfo(GlobalPend.M_ResourceManager.GetString("TradeStr_CurUnfreezeFund"), 140, GlobalPend.formatMoney, 0));
            m_htItemInfo.Add("IssuanceFee", new ColItemInfo(GlobalPend.M_ResourceManager.GetString("TradeStr_IssuanceFee"), 140, GlobalPend.formatMoney, 0));
            m_htItemInfo.Add("SGFreezeFund", new ColItemInfo(GlobalPend.M_ResourceManager.GetString("TradeStr_SGFreezeFund"), 140, GlobalPend.formatMoney, 0));
            // OrderFrozenFund is the fourth row of the second group; OrderFrozenFundMinus and
            // OtherFrozenFund are not named in m_strItems.
            m_htItemInfo.Add("OrderFrozenFund", new ColItemInfo(GlobalPend.M_ResourceManager.GetString("TradeStr_OrderFrozenFund"), 140, GlobalPend.formatMoney, 0));
            m_htItemInfo.Add("OrderFrozenFundMinus", new ColItemInfo(GlobalPend.M_ResourceManager.GetString("TradeStr_OrderFrozenFundMinus"), 140, GlobalPend.formatMoney, 0));
            m_htItemInfo.Add("OtherFrozenFund", new ColItemInfo(GlobalPend.M_ResourceManager.GetString("TradeStr_OtherFrozenFund"), 140, GlobalPend.formatMoney, 0));
            // Fee is the fifth row of the first group.
            m_htItemInfo.Add("Fee", new ColItemInfo(GlobalPend.M_ResourceManager.GetString("TradeStr_Fee"), 140, GlobalPend.formatMoney, 0));
            m_htItemInfo.Add("WareHouseRegFee", new ColItemInfo(GlobalPend.M_ResourceManager.GetString("TradeStr_WareHouseRegFee"), 140, GlobalPend.formatMoney, 0));
            m_htItemInfo.Add("WareHouseCancelFee", new ColItemInfo(GlobalPend.M_ResourceManager.GetString("TradeStr_WareHouseCancelFee"), 140, GlobalPend.formatMoney, 0));
            m_htItemInfo.Add("TransferFee", new ColItemInfo(GlobalPend.M_ResourceManager.GetString("TradeStr_TransferFee"), 140, GlobalPend.formatMoney, 0));
            m_htItemInfo.Add("DistributionFee", new ColItemInfo(GlobalPend.M_ResourceManager.GetString("TradeStr_DistributionFee"), 140, GlobalPend.formatMoney, 0));
            m_htItemInfo.Add("OtherFee", new ColItemInfo(GlobalPend.M_ResourceManager.GetString("TradeStr_OtherFee"), 140, GlobalPend.formatMoney, 0));
            m_htItemInfo.Add("OtherChange", new ColItemInfo(GlobalPend.M_ResourceManager.GetString("TradeStr_OtherChange"), 140, GlobalPend.formatMoney, 0));
            // MarketValue, UsableFund and DesirableFund all appear in the second group;
            // UsableFundAdd, added between UsableFund and DesirableFund, is not in m_strItems.
            m_htItemInfo.Add("MarketValue", new ColItemInfo(GlobalPend.M_ResourceManager.GetString("TradeStr_MarketValue"), 140, GlobalPend.formatMoney, 0));
            m_htItemInfo.Add("UsableFund", new ColItemInfo(GlobalPend.M_ResourceManager.GetString("TradeStr_UsableFund"), 140, GlobalPend.formatMoney, 0));
            m_htItemInfo.Add("UsableFundAdd", new ColItemInfo(GlobalPend.M_ResourceManager.GetString("TradeStr_UsableFundAdd"), 140, GlobalPend.formatMoney, 0));
            m_htItemInfo.Add("DesirableFund", new ColItemInfo(GlobalPend.M_ResourceManager.GetString("TradeStr_DesirableFund"), 140, GlobalPend.formatMoney, 0));
            // CurrentRight closes the first group and is the 56th and last entry added.
            m_htItemInfo.Add("CurrentRight", new ColItemInfo(GlobalPend.M_ResourceManager.GetString("TradeStr_CurrentRight"), 140, GlobalPend.formatMoney, 0));
        }
    }
}
