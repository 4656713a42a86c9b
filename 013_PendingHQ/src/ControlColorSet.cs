/*
 * Applies the shared SysColors palette to the custom tab control and text box. Each overload
 * writes its colours onto the control passed in and keeps no state.
 */
using System.Windows.Forms;
using System.Drawing;
using OwnDrawControl.Zenvovel.Control.MyTabControl;
using OwnDrawControl.Zenvovel.Control.MyTextBox;
using ToolsLibrary.Handle;

namespace PendingHQ
{
    partial class ControlColorSet
    {
        /// <summary>
        /// 设置TabControl的颜色样式
        /// </summary>
        internal static void SetColor(TabControlEx tabControl)
        {
            tabControl.TabHeaderForeColor = SysColors.TabHeaderForeColor;
            tabControl.BackColor = SysColors.TabHeaderBackColor;
            tabControl.TabHeaderBackColor = SysColors.TabHeaderBackColor;
            tabControl.TabHeaderSelectedBackColor = SysColors.TabHeaderSelectedBackColor;
            tabControl.TabHeaderSelectedForeColor = SysColors.TabHeaderSelectedForeColor;
            tabControl.TabTitleSplitColor = SysColors.TabHeaderSplitColor;
            tabControl.BorderColor = SysColors.TabHeaderSplitColor;
            // This fixed arrow colour is the same colour DataGridViewHandle uses for the scrollbar
            // thumbs.
            tabControl.ArrowColor = Color.FromArgb(177, 196, 206);
            if (tabControl.TabPages.Count > 0)
            {
                // Only the pages present when this runs are coloured. A page added later keeps its
                // own BackColor.
                foreach (TabPage t in tabControl.TabPages)
                {
                    t.BackColor = SysColors.TabPageBackColor;
                }
            }
        }


        /// <summary>
        /// Gives the text box a single-line border so the BorderColor from the palette can be
        /// drawn.
        /// </summary>
        internal static void SetColor(MyTextBox myTextBox)
        {
            myTextBox.BorderStyle = BorderStyle.FixedSingle;
            myTextBox.BackColor = SysColors.TextBoxBackColor;
            myTextBox.BorderColor = SysColors.TextBoxBorderColor;
            myTextBox.ForeColor = SysColors.ForeColor;
        }

    }
}
