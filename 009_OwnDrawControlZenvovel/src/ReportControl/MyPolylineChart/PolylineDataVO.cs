/*
 * Holds one chart point: X is a number or date as text, parsed by the X axis drawers, and Y is its
 * value. LocalX and LocalY receive its pixel position.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace OwnDrawControl.Zenvovel.ReportControl.MyPolylineChart
{
    [Serializable]
    public class PolylineDataVO
    {
        public string Name = "Name";
        public double Y = 10f;
        public string X;
        public string IntroX = "X";
        public string IntroY = "Y";
        public int LocalX;
        public int LocalY;
        public List<PolylineDataVO> subData;
        public double otherValue;
        public bool isIntro;
        public Point mouseOverPoint;
        public double preField;
        
    }
}
