/*
 * Wraps the user32 functions and structures used to find, measure, hit-test and repaint a tab
 * control's native up-down child window, plus a few message and key constants. FindWindowEx
 * returns IntPtr.Zero on Unix and macOS without calling user32. Every other function is a direct
 * import.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace OwnDrawControl.Zenvovel.Control.MyTabControl
{
    /// <summary>
    /// user32 calls for the tab strip's native up-down button
    /// </summary>
    internal static class NativeMethods
    {
        public const int WM_PAINT = 0xF;
        public const int VK_LBUTTON = 0x1;
        public const int VK_RBUTTON = 0x2;
        public static readonly IntPtr TRUE = new IntPtr(1);

        /// <summary>
        /// The field order matches the Win32 RECT layout: left, top, right, bottom.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct RECT
        {
            public int Left;
            public int Top;
            public int Right;
            public int Bottom;
        }

        /// <summary>
        /// The sequential layout with a 32-byte reserved array matches the native PAINTSTRUCT that
        /// BeginPaint fills and EndPaint takes back.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct PAINTSTRUCT
        {
            public IntPtr hdc;
            public int fErase;
            public RECT rcPaint;
            public int fRestore;
            public int fIncUpdate;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public byte[] rgbReserved;
        }

        /// <summary>
        /// Finds a child window by class. Mono's TabControl draws its own scroll arrows and has no
        /// native child window, so outside Windows there is none to find.
        /// </summary>
        public static IntPtr FindWindowEx(IntPtr hwndParent, IntPtr hwndChildAfter, string lpszClass, string lpszWindow)
        {
            // Returning IntPtr.Zero here tells callers that no native window exists, without
            // loading user32.
            if (Environment.OSVersion.Platform == PlatformID.Unix || Environment.OSVersion.Platform == PlatformID.MacOSX)
            {
                return IntPtr.Zero;
            }
            return FindWindowExW(hwndParent, hwndChildAfter, lpszClass, lpszWindow);
        }

        /// <summary>
        /// The W entry point with CharSet.Unicode passes the class and window names as UTF-16.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "FindWindowExW", CharSet = CharSet.Unicode)]
        private static extern IntPtr FindWindowExW(IntPtr hwndParent, IntPtr hwndChildAfter, string lpszClass, string lpszWindow);

        [DllImport("user32.dll")]
        public static extern bool IsWindowVisible(IntPtr hwnd);

        [DllImport("user32.dll")]
        public static extern bool GetWindowRect(IntPtr hwnd, ref RECT lpRect);

        [DllImport("user32.dll")]
        public static extern bool GetClientRect(IntPtr hwnd, ref RECT r);

        /// <summary>
        /// A negative result, meaning the high bit is set, indicates the key is down.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern short GetKeyState(int nVirtKey);

        /// <summary>
        /// Returns the cursor position in screen coordinates.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern bool GetCursorPos(ref Point lpPoint);

        [DllImport("user32.dll")]
        public static extern bool PtInRect(ref RECT lprc, Point pt);

        /// <summary>
        /// Each BeginPaint must be matched by an EndPaint on the same window with the same
        /// PAINTSTRUCT.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern IntPtr BeginPaint(IntPtr hWnd, ref PAINTSTRUCT ps);

        [DllImport("user32.dll")]
        public static extern bool EndPaint(IntPtr hWnd, ref PAINTSTRUCT ps);
    }
}
