/*
 * Keeps custom vertical scroll bars in step with the form's data grids and trade panels, so each
 * one can be scrolled through a bar laid over its right edge. Each grid has three handlers. Resize
 * places its bar and gives it the content and visible heights. ScrollCallBack moves the grid when
 * the bar moves. Scroll sends the grid's own scrolling back to the bar. One ScrollFlag field is
 * shared by every grid: the grid and HQ panel callbacks clear it, and the next Scroll event skips
 * forwarding once and sets it again, so a move started by the bar is not echoed back to it.
 * AddHQPanel2ScrollV and the last region do the same for one bar that sits over PanelTradeCtrl or
 * panelTrade, depending on CurrentStyle.
 */
using System;
using System.Drawing;
using System.Net.Sockets;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using PluginInterface;
using Scroll;
using Timer = System.Timers.Timer;

namespace TradeClientApp.Zenvovel.OTC
{
    public partial class TMainForm : Form
    {
        /// <summary>
        /// Layout selector read by AddHQPanel2ScrollV: only ShowStyle.Left places the shared bar
        /// over PanelTradeCtrl, while the default Other, like every value other than Left, places
        /// it over panelTrade.
        /// </summary>
        public ShowStyle CurrentStyle = ShowStyle.Other;


        /// <summary>
        /// 将滚动条添加到容器中
        /// </summary>
        /// <param name="control">包含新滚动条的容器</param>
        private void AddHQPanel2ScrollV(Control control)
        {
            // Adding the bar to another Controls collection takes it out of its previous parent,
            // so calling this again moves the single HQPanel2ScrollV instead of creating a second
            // bar.
            control.Controls.Add(HQPanel2ScrollV);
            if (CurrentStyle == ShowStyle.Left)
            {
                // The X sum puts the bar's right edge one pixel past the panel's right edge: panel
                // X 0, width 400 and bar width 17 give X 384, so the bar spans 384 to 401.
                HQPanel2ScrollV.Location = new Point(PanelTradeCtrl.Location.X
                    + PanelTradeCtrl.Width
                    - HQPanel2ScrollV.Width
                    + 1, PanelTradeCtrl.Location.Y + 1);
                // With the one-pixel Y offset above, this leaves one pixel free above the bar and
                // two below it inside the panel's height.
                HQPanel2ScrollV.Height = PanelTradeCtrl.Height - 3;
            }
            else
            {
                // Same placement over panelTrade, used for ShowStyle.Other and every other
                // non-Left style.
                HQPanel2ScrollV.Location = new Point(panelTrade.Location.X
                                           + panelTrade.Width
                                           - HQPanel2ScrollV.Width
                                                + 1, panelTrade.Location.Y + 1);
                HQPanel2ScrollV.Height = panelTrade.Height - 3;
            }

            // Moving the bar to the top of its new parent's z-order stops sibling controls from
            // drawing over it.
            HQPanel2ScrollV.BringToFront();
        }

        #region YJInfoF9 滚动条事件

        /// <summary>
        /// Re-anchors YJInfoScrollV whenever the grid changes size; the bar can still be null when
        /// Resize fires, and in that case nothing is done.
        /// </summary>
        private void dvgYJInfoF9_Resize(object sender, EventArgs e)
        {
            if (YJInfoScrollV != null)
            {
                // Same edge geometry as AddHQPanel2ScrollV: the bar's right edge sits one pixel
                // past the grid's, and its top sits one pixel below the grid's top.
                YJInfoScrollV.Location = new Point(dvgYJInfoF9.Location.X + dvgYJInfoF9.Width - YJInfoScrollV.Width + 1, dvgYJInfoF9.Location.Y + 1);
                // This runs on every resize because the visible height, three pixels less than the
                // grid's, changes with the grid; the stored content height and per-row unit are
                // passed unchanged.
                YJInfoScrollV.SetPosition(YJInfoHeight, YJInfoHeightUnit, dvgYJInfoF9.Height - 3, (short)0);
            }
        }
        /// <summary>
        /// Runs when the custom bar moves, and reads e.NewValue as a number of rows to move by, not
        /// as an absolute row.
        /// </summary>
        private void dvgYJInfoF9_ScrollCallBack(object sender, ScrollEventArgs e)
        {
            // Cleared before the grid moves, so that if setting FirstDisplayedScrollingRowIndex
            // raises the grid's Scroll event, dvgYJInfoF9_Scroll sees false and does not send the
            // same movement back to the bar.
            ScrollFlag = false;
            if (e.ScrollOrientation == ScrollOrientation.VerticalScroll)
            {
                // The move is applied only if the new first row stays between 0 and Rows.Count -
                // 1; for example, first row 5 plus 3 in a 20-row grid gives row 8.
                if (dvgYJInfoF9.FirstDisplayedScrollingRowIndex + e.NewValue >= 0
                    && dvgYJInfoF9.FirstDisplayedScrollingRowIndex + e.NewValue <= dvgYJInfoF9.Rows.Count - 1)
                {
                    dvgYJInfoF9.FirstDisplayedScrollingRowIndex += e.NewValue;
                }
                else
                {
                    // A target below zero, such as row 2 moved by -5, snaps to row 0, while a
                    // target past the last row, such as 18 + 4 in 20 rows, leaves the grid where
                    // it is.
                    if (dvgYJInfoF9.FirstDisplayedScrollingRowIndex + e.NewValue < 0)
                    {
                        dvgYJInfoF9.FirstDisplayedScrollingRowIndex = 0;
                    }
                }
            }
        }

        /// <summary>
        /// Mirrors the grid's own vertical scrolling onto YJInfoScrollV; horizontal scroll events
        /// change neither the bar nor the flag.
        /// </summary>
        private void dvgYJInfoF9_Scroll(object sender, ScrollEventArgs e)
        {
            if (e.ScrollOrientation == ScrollOrientation.VerticalScroll)
            {
                // A false flag means this event follows a move made by the callback, so the change
                // is not forwarded this time.
                if (ScrollFlag)
                {
                    // The step is the change in the grid's scroll position: 4 to 6 gives 2, which
                    // is multiplied by YJInfoHeightUnit before resetPosition receives it.
                    int move = e.NewValue - e.OldValue;
                    YJInfoScrollV.resetPosition(move * YJInfoHeightUnit);
                }
                // This is reset on every vertical event, so after a callback exactly one event is
                // skipped.
                ScrollFlag = true;
            }
        }

        #endregion

        #region CommodityInfo 滚动条事件

        /// <summary>
        /// Keeps CommodityInfoScrollV over the right edge of dgvCommodityInfo; nothing is done
        /// while the bar is null.
        /// </summary>
        private void dgvCommodityInfo_Resize(object sender, EventArgs e)
        {
            if (CommodityInfoScrollV != null)
            {
                CommodityInfoScrollV.Location = new Point(dgvCommodityInfo.Location.X + dgvCommodityInfo.Width - CommodityInfoScrollV.Width + 1, dgvCommodityInfo.Location.Y + 1);
                // Example: a grid 250 pixels high reports a visible height of 247.
                CommodityInfoScrollV.SetPosition(CommodityInfoHeight, CommodityInfoHeightUnit, dgvCommodityInfo.Height - 3, (short)0);
            }
        }
        private void dgvCommodityInfo_ScrollCallBack(object sender, ScrollEventArgs e)
        {
            // ScrollFlag is one field shared by every grid, so clearing it here affects whichever
            // grid raises the next vertical Scroll event.
            ScrollFlag = false;
            if (e.ScrollOrientation == ScrollOrientation.VerticalScroll)
            {
                // The bound uses the current first row plus the delta; with 10 rows, the highest
                // target accepted is row 9.
                if (dgvCommodityInfo.FirstDisplayedScrollingRowIndex + e.NewValue >= 0
                    && dgvCommodityInfo.FirstDisplayedScrollingRowIndex + e.NewValue <= dgvCommodityInfo.Rows.Count - 1)
                {
                    dgvCommodityInfo.FirstDisplayedScrollingRowIndex += e.NewValue;
                }
                else
                {
                    // Only the low side is clamped; a target past the last row is dropped, not
                    // limited to the last row.
                    if (dgvCommodityInfo.FirstDisplayedScrollingRowIndex + e.NewValue < 0)
                    {
                        dgvCommodityInfo.FirstDisplayedScrollingRowIndex = 0;
                    }
                }
            }
        }

        private void dgvCommodityInfo_Scroll(object sender, ScrollEventArgs e)
        {
            if (e.ScrollOrientation == ScrollOrientation.VerticalScroll)
            {
                if (ScrollFlag)
                {
                    // A negative step, such as 6 to 3, gives a negative offset once multiplied by
                    // CommodityInfoHeightUnit.
                    int move = e.NewValue - e.OldValue;
                    CommodityInfoScrollV.resetPosition(move * CommodityInfoHeightUnit);
                }
                // Set again even when the step was skipped, so the next user scroll is forwarded.
                ScrollFlag = true;
            }
        }

        #endregion

        #region qFirmInfo 滚动条事件

        private void dgvqFirmInfo_Resize(object sender, EventArgs e)
        {
            // A null check, as on the other grids, skips bars that do not exist yet.
            if (FirmInfoScrollV != null)
            {
                FirmInfoScrollV.Location = new Point(dgvqFirmInfo.Location.X + dgvqFirmInfo.Width - FirmInfoScrollV.Width + 1, dgvqFirmInfo.Location.Y + 1);
                // FirmInfoHeight and FirmInfoHeightUnit are this grid's own values and are passed
                // on every resize.
                FirmInfoScrollV.SetPosition(FirmInfoHeight, FirmInfoHeightUnit, dgvqFirmInfo.Height - 3, (short)0);
            }
        }
        private void dgvqFirmInfo_ScrollCallBack(object sender, ScrollEventArgs e)
        {
            // Clearing comes first, so any Scroll event raised by the row change below already
            // sees false.
            ScrollFlag = false;
            if (e.ScrollOrientation == ScrollOrientation.VerticalScroll)
            {
                if (dgvqFirmInfo.FirstDisplayedScrollingRowIndex + e.NewValue >= 0
                    && dgvqFirmInfo.FirstDisplayedScrollingRowIndex + e.NewValue <= dgvqFirmInfo.Rows.Count - 1)
                {
                    dgvqFirmInfo.FirstDisplayedScrollingRowIndex += e.NewValue;
                }
                else
                {
                    // Example: first row 0 and delta -1 gives -1, which snaps to row 0.
                    if (dgvqFirmInfo.FirstDisplayedScrollingRowIndex + e.NewValue < 0)
                    {
                        dgvqFirmInfo.FirstDisplayedScrollingRowIndex = 0;
                    }
                }
            }
        }

        private void dgvqFirmInfo_Scroll(object sender, ScrollEventArgs e)
        {
            if (e.ScrollOrientation == ScrollOrientation.VerticalScroll)
            {
                if (ScrollFlag)
                {
                    // The row-position step is multiplied by FirmInfoHeightUnit, the same unit
                    // passed to SetPosition.
                    int move = e.NewValue - e.OldValue;
                    FirmInfoScrollV.resetPosition(move * FirmInfoHeightUnit);
                }
                ScrollFlag = true;
            }
        }

        #endregion

        #region HoldingInfoF6 滚动条事件

        private void dgvHoldingInfoF6_Resize(object sender, EventArgs e)
        {
            // Same re-anchoring for dgvHoldingInfoF6 and its bar.
            if (HoldingInfoF6ScrollV != null)
            {
                HoldingInfoF6ScrollV.Location = new Point(dgvHoldingInfoF6.Location.X + dgvHoldingInfoF6.Width - HoldingInfoF6ScrollV.Width + 1, dgvHoldingInfoF6.Location.Y + 1);
                HoldingInfoF6ScrollV.SetPosition(HoldingInfoF6Height, HoldingInfoF6HeightUnit, dgvHoldingInfoF6.Height - 3, (short)0);
            }
        }
        private void dgvHoldingInfoF6_ScrollCallBack(object sender, ScrollEventArgs e)
        {
            ScrollFlag = false;
            if (e.ScrollOrientation == ScrollOrientation.VerticalScroll)
            {
                // Example: first row 12 plus -4 in 30 rows gives row 8, which is inside the range
                // and applied.
                if (dgvHoldingInfoF6.FirstDisplayedScrollingRowIndex + e.NewValue >= 0
                    && dgvHoldingInfoF6.FirstDisplayedScrollingRowIndex + e.NewValue <= dgvHoldingInfoF6.Rows.Count - 1)
                {
                    dgvHoldingInfoF6.FirstDisplayedScrollingRowIndex += e.NewValue;
                }
                else
                {
                    // A target past the end, such as 28 + 5 in 30 rows, falls through both checks
                    // and nothing changes.
                    if (dgvHoldingInfoF6.FirstDisplayedScrollingRowIndex + e.NewValue < 0)
                    {
                        dgvHoldingInfoF6.FirstDisplayedScrollingRowIndex = 0;
                    }
                }
            }
        }

        private void dgvHoldingInfoF6_Scroll(object sender, ScrollEventArgs e)
        {
            if (e.ScrollOrientation == ScrollOrientation.VerticalScroll)
            {
                if (ScrollFlag)
                {
                    int move = e.NewValue - e.OldValue;
                    // The bar gets the step times HoldingInfoF6HeightUnit, not a new absolute
                    // position.
                    HoldingInfoF6ScrollV.resetPosition(move * HoldingInfoF6HeightUnit);
                }
                ScrollFlag = true;
            }
        }

        #endregion


        #region HoldingDetail F5滚动条操作

        /// <summary>
        /// 调整滚动条的位置和大小
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvHoldingDetailInfoF5_Resize(object sender, EventArgs e)
        {
            if (HoldingDetailInfoF5ScrollV != null)
            {
                // Places the F5 holding-detail bar over the grid's right edge, one pixel lower
                // than the grid's top.
                HoldingDetailInfoF5ScrollV.Location = new Point(dgvHoldingDetailInfoF5.Location.X + dgvHoldingDetailInfoF5.Width - HoldingDetailInfoF5ScrollV.Width + 1, dgvHoldingDetailInfoF5.Location.Y + 1);
                // The visible height passed is the grid height less three, the same inset used by
                // the other grids.
                HoldingDetailInfoF5ScrollV.SetPosition(HoldingDetailInfoF5Height, HoldingDetailInfoF5HeightUnit, dgvHoldingDetailInfoF5.Height - 3, (short)0);
            }
        }

        /// <summary>
        /// 响应滚动条垂直滚动操作后datagridview的滚动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvHoldingDetailInfoF5_ScrollCallBack(object sender, ScrollEventArgs e)
        {
            // Stops the next dgvHoldingDetailInfoF5_Scroll from sending this move back to the bar.
            ScrollFlag = false;
            if (e.ScrollOrientation == ScrollOrientation.VerticalScroll)
            {
                // Example: first row 3 plus 2 in 6 rows gives row 5, the last valid index.
                if (dgvHoldingDetailInfoF5.FirstDisplayedScrollingRowIndex + e.NewValue >= 0
                    && dgvHoldingDetailInfoF5.FirstDisplayedScrollingRowIndex + e.NewValue <= dgvHoldingDetailInfoF5.Rows.Count - 1)
                {
                    dgvHoldingDetailInfoF5.FirstDisplayedScrollingRowIndex += e.NewValue;
                }
                else
                {
                    if (dgvHoldingDetailInfoF5.FirstDisplayedScrollingRowIndex + e.NewValue < 0)
                    {
                        dgvHoldingDetailInfoF5.FirstDisplayedScrollingRowIndex = 0;
                    }
                }
            }
        }

        /// <summary>
        /// datagridview的滚动事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvHoldingDetailInfoF5_Scroll(object sender, ScrollEventArgs e)
        {
            if (e.ScrollOrientation == ScrollOrientation.VerticalScroll)
            {
                if (ScrollFlag)
                {
                    int move = e.NewValue - e.OldValue;
                    // The step 2 becomes 2 × HoldingDetailInfoF5HeightUnit for resetPosition.
                    HoldingDetailInfoF5ScrollV.resetPosition(move * HoldingDetailInfoF5HeightUnit);
                }
                ScrollFlag = true;
            }
        }

        #endregion

        #region TradeInfo  滚动条事件

        private void dvgTradeInfo_Resize(object sender, EventArgs e)
        {
            if (TradeInfoScrollV != null)
            {
                // Same placement for dvgTradeInfo and TradeInfoScrollV.
                TradeInfoScrollV.Location = new Point(dvgTradeInfo.Location.X + dvgTradeInfo.Width - TradeInfoScrollV.Width + 1, dvgTradeInfo.Location.Y + 1);
                TradeInfoScrollV.SetPosition(TradeInfoHeight, TradeInfoHeightUnit, dvgTradeInfo.Height - 3, (short)0);
            }
        }
        private void dvgTradeInfo_ScrollCallBack(object sender, ScrollEventArgs e)
        {
            ScrollFlag = false;
            if (e.ScrollOrientation == ScrollOrientation.VerticalScroll)
            {
                // Example: first row 7 plus -7 gives 0, which is inside the range and applied
                // directly.
                if (dvgTradeInfo.FirstDisplayedScrollingRowIndex + e.NewValue >= 0
                    && dvgTradeInfo.FirstDisplayedScrollingRowIndex + e.NewValue <= dvgTradeInfo.Rows.Count - 1)
                {
                    dvgTradeInfo.FirstDisplayedScrollingRowIndex += e.NewValue;
                }
                else
                {
                    if (dvgTradeInfo.FirstDisplayedScrollingRowIndex + e.NewValue < 0)
                    {
                        dvgTradeInfo.FirstDisplayedScrollingRowIndex = 0;
                    }
                }
            }
        }

        private void dvgTradeInfo_Scroll(object sender, ScrollEventArgs e)
        {
            if (e.ScrollOrientation == ScrollOrientation.VerticalScroll)
            {
                if (ScrollFlag)
                {
                    int move = e.NewValue - e.OldValue;
                    // The change is scaled by TradeInfoHeightUnit so the bar's movement is in the
                    // same units SetPosition was given.
                    TradeInfoScrollV.resetPosition(move * TradeInfoHeightUnit);
                }
                ScrollFlag = true;
            }
        }

        #endregion

        #region OrderInfoF3滚动条操作

        /// <summary>
        /// 调整滚动条的位置和大小
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvOrderInfoF3_Resize(object sender, EventArgs e)
        {
            if (OrderInfoF3ScrollV != null)
            {
                OrderInfoF3ScrollV.Location = new Point(dgvOrderInfoF3.Location.X + dgvOrderInfoF3.Width - OrderInfoF3ScrollV.Width + 1, dgvOrderInfoF3.Location.Y + 1);
                // Called on every resize because the visible height changes with the grid.
                OrderInfoF3ScrollV.SetPosition(OrderInfoF3Height, OrderInfoF3HeightUnit, dgvOrderInfoF3.Height - 3, (short)0);
            }
        }

        /// <summary>
        /// 响应滚动条垂直滚动操作后datagridview的滚动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvOrderInfoF3_ScrollCallBack(object sender, ScrollEventArgs e)
        {
            // Cleared, as in the other callbacks, before the grid row changes.
            ScrollFlag = false;
            if (e.ScrollOrientation == ScrollOrientation.VerticalScroll)
            {
                if (dgvOrderInfoF3.FirstDisplayedScrollingRowIndex + e.NewValue >= 0
                    && dgvOrderInfoF3.FirstDisplayedScrollingRowIndex + e.NewValue <= dgvOrderInfoF3.Rows.Count - 1)
                {
                    dgvOrderInfoF3.FirstDisplayedScrollingRowIndex += e.NewValue;
                }
                else
                {
                    // Example: first row 1 and delta -3 gives -2, which snaps to row 0.
                    if (dgvOrderInfoF3.FirstDisplayedScrollingRowIndex + e.NewValue < 0)
                    {
                        dgvOrderInfoF3.FirstDisplayedScrollingRowIndex = 0;
                    }
                }
            }
        }

        /// <summary>
        /// datagridview的滚动事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvOrderInfoF3_Scroll(object sender, ScrollEventArgs e)
        {
            if (e.ScrollOrientation == ScrollOrientation.VerticalScroll)
            {
                if (ScrollFlag)
                {
                    int move = e.NewValue - e.OldValue;
                    // Example: 10 to 13 gives a step of 3, multiplied by OrderInfoF3HeightUnit.
                    OrderInfoF3ScrollV.resetPosition(move * OrderInfoF3HeightUnit);
                }
                ScrollFlag = true;
            }
        }

        #endregion

        #region OrderInfo滚动条操作

        /// <summary>
        /// 调整滚动条的位置和大小
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvOrderInfo_Resize(object sender, EventArgs e)
        {
            if (OrderInfoScrollV != null)
            {
                // Places OrderInfoScrollV over the right edge of dgvOrderInfo.
                OrderInfoScrollV.Location = new Point(dgvOrderInfo.Location.X + dgvOrderInfo.Width - OrderInfoScrollV.Width + 1, dgvOrderInfo.Location.Y + 1);
                OrderInfoScrollV.SetPosition(OrderInfoF3Height, OrderInfoHeightUnit, dgvOrderInfo.Height - 3, (short)0);
            }
        }

        /// <summary>
        /// 响应滚动条垂直滚动操作后datagridview的滚动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvOrderInfo_ScrollCallBack(object sender, ScrollEventArgs e)
        {
            ScrollFlag = false;
            if (e.ScrollOrientation == ScrollOrientation.VerticalScroll)
            {
                // Example: first row 0 plus 4 in 4 rows gives 4, which is past the last index 3,
                // so nothing changes.
                if (dgvOrderInfo.FirstDisplayedScrollingRowIndex + e.NewValue >= 0
                    && dgvOrderInfo.FirstDisplayedScrollingRowIndex + e.NewValue <= dgvOrderInfo.Rows.Count - 1)
                {
                    dgvOrderInfo.FirstDisplayedScrollingRowIndex += e.NewValue;
                }
                else
                {
                    if (dgvOrderInfo.FirstDisplayedScrollingRowIndex + e.NewValue < 0)
                    {
                        dgvOrderInfo.FirstDisplayedScrollingRowIndex = 0;
                    }
                }
            }
        }

        /// <summary>
        /// datagridview的滚动事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvOrderInfo_Scroll(object sender, ScrollEventArgs e)
        {
            if (e.ScrollOrientation == ScrollOrientation.VerticalScroll)
            {
                if (ScrollFlag)
                {
                    int move = e.NewValue - e.OldValue;
                    // The change is scaled by OrderInfoHeightUnit before the bar is updated.
                    OrderInfoScrollV.resetPosition(move * OrderInfoHeightUnit);
                }
                ScrollFlag = true;
            }
        }

        #endregion

        #region HoldingDetail滚动条操作

        /// <summary>
        /// 调整滚动条的位置和大小
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvHoldingDetailInfo_Resize(object sender, EventArgs e)
        {
            if (HoldingDetailScrollV != null)
            {
                // Same placement for dgvHoldingDetailInfo and HoldingDetailScrollV.
                HoldingDetailScrollV.Location = new Point(dgvHoldingDetailInfo.Location.X + dgvHoldingDetailInfo.Width - HoldingDetailScrollV.Width + 1, dgvHoldingDetailInfo.Location.Y + 1);
                HoldingDetailScrollV.SetPosition(HoldingDetailHeight, HoldingDetailHeightUnit, dgvHoldingDetailInfo.Height - 3, (short)0);
            }
        }

        /// <summary>
        /// 响应滚动条垂直滚动操作后dataGridView的滚动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvHoldingDetailInfo_ScrollCallBack(object sender, ScrollEventArgs e)
        {
            ScrollFlag = false;
            if (e.ScrollOrientation == ScrollOrientation.VerticalScroll)
            {
                // Example: first row 2 plus 1 in 10 rows gives row 3.
                if (dgvHoldingDetailInfo.FirstDisplayedScrollingRowIndex + e.NewValue >= 0
                    && dgvHoldingDetailInfo.FirstDisplayedScrollingRowIndex + e.NewValue <= dgvHoldingDetailInfo.Rows.Count - 1)
                {
                    dgvHoldingDetailInfo.FirstDisplayedScrollingRowIndex += e.NewValue;
                }
                else
                {
                    if (dgvHoldingDetailInfo.FirstDisplayedScrollingRowIndex + e.NewValue < 0)
                    {
                        dgvHoldingDetailInfo.FirstDisplayedScrollingRowIndex = 0;
                    }
                }
            }
        }

        /// <summary>
        /// datagridview的滚动事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvHoldingDetailInfo_Scroll(object sender, ScrollEventArgs e)
        {
            if (e.ScrollOrientation == ScrollOrientation.VerticalScroll)
            {
                if (ScrollFlag)
                {
                    int move = e.NewValue - e.OldValue;
                    // Scaled by HoldingDetailHeightUnit, the unit this grid's Resize handler
                    // passes to SetPosition.
                    HoldingDetailScrollV.resetPosition(move * HoldingDetailHeightUnit);
                }
                ScrollFlag = true;
            }
        }

        #endregion


        #region 行情datagridview滚动条操作

        /// <summary>
        /// 调整滚动条的位置和大小
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HQ_DataGrid_Resize(object sender, EventArgs e)
        {
            if (HQDataGridScrollV != null)
            {
                // Places HQDataGridScrollV over the right edge of the quote grid, HQ_DataGrid.
                HQDataGridScrollV.Location = new Point(HQ_DataGrid.Location.X + HQ_DataGrid.Width - HQDataGridScrollV.Width + 1, HQ_DataGrid.Location.Y + 1);
                // HQDataHeight and HQDataHeightUnit describe this grid's content; the visible
                // height is HQ_DataGrid.Height - 3.
                HQDataGridScrollV.SetPosition(HQDataHeight, HQDataHeightUnit, HQ_DataGrid.Height - 3, (short)0);
            }
        }

        /// <summary>
        /// 响应滚动条垂直滚动操作后datagridview的滚动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HQ_DataGrid_ScrollCallBack(object sender, ScrollEventArgs e)
        {
            ScrollFlag = false;
            if (e.ScrollOrientation == ScrollOrientation.VerticalScroll)
            {
                // Example: first row 15 plus -5 in 40 rows gives row 10.
                if (HQ_DataGrid.FirstDisplayedScrollingRowIndex + e.NewValue >= 0
                    && HQ_DataGrid.FirstDisplayedScrollingRowIndex + e.NewValue <= HQ_DataGrid.Rows.Count - 1)
                {
                    HQ_DataGrid.FirstDisplayedScrollingRowIndex += e.NewValue;
                }
                else
                {
                    if (HQ_DataGrid.FirstDisplayedScrollingRowIndex + e.NewValue < 0)
                    {
                        HQ_DataGrid.FirstDisplayedScrollingRowIndex = 0;
                    }
                }
            }
        }

        /// <summary>
        /// datagridview的滚动事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HQ_DataGrid_Scroll(object sender, ScrollEventArgs e)
        {
            if (e.ScrollOrientation == ScrollOrientation.VerticalScroll)
            {
                if (ScrollFlag)
                {
                    int move = e.NewValue - e.OldValue;
                    // The step is scaled by HQDataHeightUnit, the same unit passed to SetPosition.
                    HQDataGridScrollV.resetPosition(move * HQDataHeightUnit);
                }

                ScrollFlag = true;
            }
        }

        #endregion

        #region 滚动条操作

        /// <summary>
        /// Moves PanelTradeCtrl when HQPanel2ScrollV moves; e.NewValue is again a delta, added here
        /// to the panel's VerticalScroll.Value instead of to a row index.
        /// </summary>
        private void splitContainerHQ_Panel2_ScrollCallBack(object sender, ScrollEventArgs e)
        {
            ScrollFlag = false;

            if (e.ScrollOrientation == ScrollOrientation.VerticalScroll)
            {
                // Any result at zero or below snaps to the top: value 30 with delta -50 gives 0,
                // while 30 with 20 gives 50.
                if (PanelTradeCtrl.VerticalScroll.Value + e.NewValue <= 0)
                {
                    PanelTradeCtrl.VerticalScroll.Value = 0;
                }
                else
                {
                    PanelTradeCtrl.VerticalScroll.Value = PanelTradeCtrl.VerticalScroll.Value + e.NewValue;
                }
            }
        }

        /// <summary>
        /// Mirrors the panel's scrolling onto HQPanel2ScrollV.
        /// </summary>
        private void splitContainerHQ_Panel2_Scroll(object sender, ScrollEventArgs e)
        {
            if (e.ScrollOrientation == ScrollOrientation.VerticalScroll)
            {
                if (ScrollFlag)
                {
                    // The step is passed to resetPosition without being multiplied by a unit,
                    // unlike the grids, so the bar receives the panel's raw scroll units.
                    int move = e.NewValue - e.OldValue;
                    HQPanel2ScrollV.resetPosition(move);
                }
                ScrollFlag = true;
            }
        }

        /// <summary>
        /// Counterpart for panelTrade, the container AddHQPanel2ScrollV uses when CurrentStyle is
        /// not Left; unlike the other callbacks, it does not clear ScrollFlag before moving the
        /// panel.
        /// </summary>
        private void splitContainerAll_Panel2_ScrollCallBack(object sender, ScrollEventArgs e)
        {
            if (e.ScrollOrientation == ScrollOrientation.VerticalScroll)
            {
                // Example: value 10 with delta -10 gives 0, so the panel goes to the top.
                if (panelTrade.VerticalScroll.Value + e.NewValue <= 0)
                {
                    panelTrade.VerticalScroll.Value = 0;
                }
                else
                {
                    panelTrade.VerticalScroll.Value = panelTrade.VerticalScroll.Value + e.NewValue;
                }
            }
        }

        /// <summary>
        /// Forwards to HQPanel2ScrollV as well, because that one bar serves panelTrade or
        /// PanelTradeCtrl depending on the layout.
        /// </summary>
        private void splitContainerAll_Panel2_Scroll(object sender, ScrollEventArgs e)
        {
            if (e.ScrollOrientation == ScrollOrientation.VerticalScroll)
            {
                if (ScrollFlag)
                {
                    int move = e.NewValue - e.OldValue;
                    // Unscaled, as in the PanelTradeCtrl handler, so the bar's offset equals the
                    // panel's scroll change.
                    HQPanel2ScrollV.resetPosition(move);
                }
                ScrollFlag = true;
            }
        }

        #endregion
    }
}
