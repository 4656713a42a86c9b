/*
 * Holds one pie chart entry with optional nested entries, together with its colour index, angles,
 * display flags and drawn paths. It also defines a small record for a label text position and
 * whether that position is taken.
 */
using System.Collections.Generic;
using System.Drawing.Drawing2D;

namespace OwnDrawControl.Zenvovel.ReportControl.MyPieChart
{
    /// <summary>
    /// 饼图的一类数据；subData 是外环上的子项
    /// </summary>
    public class DataVO
    {
        public string Name;
        public double value;
        public List<DataVO> subData;
        public bool isShow = true;
        /// <summary>未分配颜色时为 -1</summary>
        public int ColorIndex = -1;
        public int startAngle;
        public int Angle;
        public bool isZoom;
        public bool isMouseOverIntro;
        public GraphicsPath path;
        public GraphicsPath mouseMovePath;
        public GraphicsPath IntroPath;
    }

    /// <summary>
    /// 说明文字的一个位置
    /// </summary>
    public class IntroData
    {
        public System.Drawing.Point startPoint;
        public bool isUsed;
    }
}
