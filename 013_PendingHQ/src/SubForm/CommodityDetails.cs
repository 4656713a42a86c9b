/*
 * Shows a page in an 800 by 600 browser window centred on the screen.
 */
using System;

namespace PendingHQ.SubForm
{
    /// <summary>The commodity details page (Config.CommodityInfoAddress?commodity_id=…) in a browser window.</summary>
    public class CommodityDetails : PluginInterface.BrowseForm
    {
        /// <summary>
        /// new Uri throws on relative or malformed text, before the base constructor runs.
        /// </summary>
        public CommodityDetails(string url)
            : base(new Uri(url))
        {
            Text = "商品详情";
            Size = new System.Drawing.Size(800, 600);
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        }
    }
}
