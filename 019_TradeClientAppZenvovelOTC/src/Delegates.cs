/*
 * Declares the delegate types the OTC client uses for callbacks and events, all in one namespace
 * split over two blocks. Most grid callbacks take the DataSet a query returned. The others carry
 * nothing, a bool flag, a text, a double total, an object or a library ResponseVO.
 */
using System.Collections.Generic;
using System.Data;
using System.Drawing;

namespace TradeClientApp.Zenvovel.OTC
{
    public delegate void RefreshHQHanlder();
    public delegate void InitDataMainForm();
    public delegate void InitTradeCtrlMenuEnabled();
    public delegate void LogOut();
    public delegate void LockTree();
    public delegate void EventAgencyLogOut();
    public delegate void IdentityEvent();
    public delegate void LockSetEvent(bool type);
    public delegate void CallbackCommodityInfoF8DataGrid(DataSet ds);
    public delegate void CallbackFirmFundsF10DataGrid(DataSet ds);
    public delegate void CallbackUpdateMemberFundPrice();
    public delegate void CallbackFirmInfoF7DataGrid(DataSet ds);
    /// <summary>
    /// Takes a double total instead of a table, as does CallbackUpDataFirmInfo.
    /// </summary>
    public delegate void CallbackUpDataFirmInfoF7(double floatingPriceTotal);
    public delegate void CallbackHoldingInfoF6DataGrid(DataSet ds);
    public delegate void CallbackHoldingF5DataGrid(DataSet ds);
    public delegate void CallbackUpDataHoldingDetailInfoF5HQ();
    public delegate void CallbackOrderInfoF3DataGrid(DataSet ds);
    public delegate void CallbackCustomerOrderF10DataGrid(DataSet ds);
    public delegate void CallbackUpdateCustomerOrderF10HQ();
    public delegate void CallbackTradeInfoF4DataGrid(DataSet ds);
    public delegate void CallbackHoldingDataGrid(DataSet ds);
    public delegate void CallbackOrderInfoDataGrid(DataSet ds);
    public delegate void FillFirmInfoCallBack(DataSet ds);
    public delegate void CallbackUpDataFirmInfo(double floatingPriceTotal);
    public delegate void CallbackUpDataHoldingDetailInfoHQ();
    public delegate void CallbackYuJing();
    public delegate void CallbackYuJingInfo();
    public delegate void CallbackFirmInfoDataGrid(DataSet ds);
    public delegate void SetToolsBarEnableCallBack(bool type);
}

namespace TradeClientApp.Zenvovel.OTC
{
    /// <summary>
    /// Takes object rather than DataTable, so a target must cast what it receives.
    /// </summary>
    public delegate void FillHQDataGrid(object dataTable);
    public delegate void FillHQCtrl(object obj);
    public delegate void UpdataHDIEvent(bool showEnableControls);
    /// <summary>
    /// Has the same signature as EventHandler, so a method written for a control event can be bound
    /// to it.
    /// </summary>
    public delegate void Checkstatus(object sender, System.EventArgs e);
    public delegate void StringObjCallback(object obj);
    public delegate void UpdataEvent();
    public delegate void UpdataCurrentSystemStatus(string Text);
    public delegate void LockTmain(bool type);
    public delegate void UpdataTimerInfo(string Text);
    /// <summary>
    /// Carries the library's ResponseVO, fully qualified because this file imports no
    /// TradeInterface namespace.
    /// </summary>
    public delegate void ResponseVOWithdrawOrderCallback(TradeInterface.Zenvovel.OTC.DataVO.ResponseVO responseVO);
    public delegate void InvokeThreadHandler(string message, int step);
    public delegate void ResponseVOWithdrawLossProfitCallback(TradeInterface.Zenvovel.OTC.DataVO.ResponseVO responseVO);
}
