namespace OwnDrawControl
{
    /// <summary>
    /// 控件的样式：Win8 扁平，Light 圆角
    /// </summary>
    public enum ControlStyleEnum
    {
        Win8,
        Light
    }
}
