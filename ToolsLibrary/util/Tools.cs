/*
 * Wraps the TryParse methods so bad or null text yields the caller's default instead of an
 * exception; parsing uses the current culture, so "1.5" becomes a double only where '.' is the
 * decimal separator.
 */
namespace ToolsLibrary.util
{
    /// <summary>
    /// Text to number conversions that give a default value instead of throwing.
    /// </summary>
    public static class Tools
    {
        public static int StrToInt(string str, int defaultValue = 0)
        {
            int value;
            return int.TryParse(str, out value) ? value : defaultValue;
        }

        public static long StrToLong(string str, long defaultValue = 0)
        {
            long value;
            return long.TryParse(str, out value) ? value : defaultValue;
        }

        public static short StrToShort(string str, short defaultValue = 0)
        {
            short value;
            return short.TryParse(str, out value) ? value : defaultValue;
        }

        public static double StrToDouble(string str, double defaultValue = 0)
        {
            double value;
            return double.TryParse(str, out value) ? value : defaultValue;
        }

        public static float StrToFloat(string str, float defaultValue = 0)
        {
            float value;
            return float.TryParse(str, out value) ? value : defaultValue;
        }

        /// <summary>"true" in any case is true; anything else, "1" included, is false.</summary>
        public static bool StrToBool(string str, bool defaultValue = false)
        {
            bool value;
            // The text is trimmed first and a null string is passed on as null, which fails; so
            // "1" gives defaultValue, which is false only when no default is passed.
            return bool.TryParse(str == null ? null : str.Trim(), out value) ? value : defaultValue;
        }
    }
}
