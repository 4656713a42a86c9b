using System.Drawing;
using OwnDrawControl.Zenvovel.Control.MyButton;

namespace PendingHQ
{
    partial class ControlColorSet
    {
        /// <summary>A confirm button: the unselected grey HQDayLineView gives its month buttons, white text.</summary>
        internal static void SetSureButtonColor(ZenvovelButton button)
        {
            button.BackColor = Color.FromArgb(142, 142, 142);
            button.ForeColor = Color.White;
        }
    }
}
