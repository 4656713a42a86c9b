using System.Windows.Forms;

namespace OwnDrawControl.Zenvovel.Control.MyListBox
{
    /// <summary>
    /// 可绑定自绘垂直滚动条的列表框
    /// </summary>
    public class MyListBox : ListBox
    {
    }
}
