namespace TradeClientApp.Zenvovel.ISSUE.Library
{
    /// <summary>
    /// Sizes of the five-level quote's volume bars.
    /// </summary>
    public class DrawLabel
    {
        public class RandomGencs
        {
            /// <summary>Each value's bar width: the largest value gets max pixels, the others in proportion.</summary>
            public static int[] GetRandWidth(double[] values, int max)
            {
                double top = 0;
                foreach (double value in values)
                {
                    if (value > top)
                    {
                        top = value;
                    }
                }
                int[] widths = new int[values.Length];
                for (int i = 0; i < values.Length; i++)
                {
                    widths[i] = top > 0 ? (int)(values[i] / top * max) : 0;
                }
                return widths;
            }
        }
    }
}
