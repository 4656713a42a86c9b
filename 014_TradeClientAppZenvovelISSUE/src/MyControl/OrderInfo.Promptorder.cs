namespace TradeClientApp.Zenvovel.ISSUE.MyControl
{
    /// <summary>
    /// The order that the prompt dialog (Promptorder) is about: the page hands it over in these
    /// shared fields, and the dialog reports back through biaoshi and identification.
    /// </summary>
    public partial class OrderInfo
    {
        /// <summary>Direction of the order: 1 buy, else sell.</summary>
        public static int Bully;
        public static string CustomerID = string.Empty;
        /// <summary>Commodity code.</summary>
        public static string id = string.Empty;
        public static double priceson;
        public static int numson;
        /// <summary>2 when the user chose to go on with the own order, 1 otherwise.</summary>
        public static int biaoshi;
        /// <summary>Whether a prompt is pending for the order page.</summary>
        public static bool identification;
    }
}
