/*
 * Carries the bar geometry that a scroll handle computes. Because it is a struct, the handles copy
 * it out, change it and assign it back.
 */
using System.Drawing;

namespace OwnDrawControl.Zenvovel.Control
{
    /// <summary>
    /// 滚动条处理类算出的滚动条位置和大小
    /// </summary>
    public struct ScrollInfo
    {
        public bool isVisible;
        public Point controlPos;
        public int controlWidth;
        public int controlHeight;
        public int contentWidth;
        public int scrollWidth;
        public int scrollBarHeight;
        /// <summary>
        /// The thumb offset along the track, in pixels.
        /// </summary>
        public int scrollBarPos;
        public int pnlBarHeight;
    }
}
