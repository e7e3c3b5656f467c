/*
 * Makes a window's taskbar button flash through the user32 FlashWindowEx call, filling its
 * FLASHWINFO struct by hand.
 */
using System;
using System.Runtime.InteropServices;

namespace TALTENIA.MineCraftController
{
    /// <summary>
    /// Flashes a window's taskbar button until the window comes to the front.
    /// </summary>
    public static class FlashTaskBar
    {
        /// <summary>
        /// Sequential layout matches the native struct, and cbSize must hold its marshalled size.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct FLASHWINFO
        {
            public uint cbSize;
            public IntPtr hwnd;
            public uint dwFlags;
            public uint uCount;
            public uint dwTimeout;
        }

        private const uint FLASHW_TRAY = 2;
        /// <summary>
        /// This flag keeps flashing until the window comes to the foreground; combined with TRAY,
        /// only the taskbar button flashes.
        /// </summary>
        private const uint FLASHW_TIMERNOFG = 12;

        [DllImport("user32.dll")]
        private static extern bool FlashWindowEx(ref FLASHWINFO pwfi);

        public static void Flash(IntPtr handle)
        {
            FLASHWINFO info = new FLASHWINFO();
            info.cbSize = (uint)Marshal.SizeOf(typeof(FLASHWINFO));
            info.hwnd = handle;
            info.dwFlags = FLASHW_TRAY | FLASHW_TIMERNOFG;
            // dwTimeout 0 uses the default rate, and uCount is the largest possible value.
            info.uCount = uint.MaxValue;
            info.dwTimeout = 0;
            FlashWindowEx(ref info);
        }
    }
}
