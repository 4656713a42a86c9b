/*
 * Holds a process-wide, changeable scroll bar style that starts as Win8.
 */
namespace OwnDrawControl.Zenvovel.Control
{
    /// <summary>
    /// 滚动条共用的样式
    /// </summary>
    public static class ControlStyle
    {
        public static ControlStyleEnum ScrollStyle = ControlStyleEnum.Win8;
    }
}
