/*
 * Defines an event handler signature and its argument, which wraps one PendingInfoVO; the
 * constructor stores the given reference, null included.
 */
using System;

namespace PendingHQ.DataVO.InterFace
{
    public delegate void CommodityInfoEventHander(object sender, CommodityInfoEventArgs e);

    /// <summary>The order a take or post dialog sent.</summary>
    public class CommodityInfoEventArgs : EventArgs
    {
        public PendingInfoVO PendingInfo;

        public CommodityInfoEventArgs(PendingInfoVO pendingInfo)
        {
            PendingInfo = pendingInfo;
        }
    }
}
