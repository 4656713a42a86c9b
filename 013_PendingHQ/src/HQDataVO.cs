using System;

namespace PendingHQ
{
    /// <summary>A day of a commodity's price history: the day's price and traded quantity.</summary>
    public class HQDataVO
    {
        public DateTime Date;
        public double Price;
        public long Count;
    }

    /// <summary>Where HQDayLineView drew a day's price point, for the hover tooltip.</summary>
    public class HQCoordinateInfoVO
    {
        public int Index;
        public DateTime Date;
        public float LocationX;
        public float LocationY;
        public double Price;
        public long Count;
    }
}
