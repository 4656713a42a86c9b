/*
 * Names three style choices in the tab control's namespace.
 */
namespace OwnDrawControl.Zenvovel.Control.MyTabControl
{
    /// <summary>
    /// 样式的枚举
    /// </summary>
    public enum StyleEnum
    {
        Style1,
        Style2,
        Padding
    }
}
