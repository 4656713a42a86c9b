namespace OwnDrawControl.Zenvovel.ReportControl.MyPolylineChart
{
    /// <summary>
    /// X 轴的类型
    /// </summary>
    public enum EXBarType
    {
        Double,
        Date
    }

    /// <summary>
    /// 绘图区四边的留白
    /// </summary>
    public class EPadding
    {
        public int Left;
        public int Top;
        public int Right;
        public int Bottom;
    }
}
