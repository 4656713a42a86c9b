namespace ToolsLibrary.Handle
{
    /// <summary>
    /// The factors by which layouts drawn for the base resolution are scaled to the screen (1 = as
    /// drawn).
    /// </summary>
    public static class ControlLayout
    {
        public static float controlScaleX = 1f;
        public static float controlScaleY = 1f;

        /// <summary>A horizontal length of the base layout on this screen.</summary>
        public static int ResizeX(int value)
        {
            return (int)(value * controlScaleX);
        }
    }
}
