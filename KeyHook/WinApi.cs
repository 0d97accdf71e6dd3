/*
 * Declares the user32 and kernel32 entry points for registering and unregistering hot keys and for
 * adding and deleting global atoms, along with the hot-key message number and the modifier flags.
 */
using System;
using System.Runtime.InteropServices;

namespace KeyHook
{
    /// <summary>
    /// The Win32 calls that registering system-wide hot keys needs.
    /// </summary>
    public static class WinApi
    {
        public const int WM_HOTKEY = 0x0312;

        /// <summary>
        /// Values combine bitwise, so MOD_CONTROL | MOD_SHIFT gives 0x6.
        /// </summary>
        [Flags]
        public enum fsModifiers : uint
        {
            MOD_ALT = 0x1,
            MOD_CONTROL = 0x2,
            MOD_SHIFT = 0x4
        }

        /// <summary>
        /// After a false return, Marshal.GetLastWin32Error gives the cause.
        /// </summary>
        [DllImport("user32.dll", SetLastError = true)]
        public static extern bool RegisterHotKey(IntPtr hWnd, int id, fsModifiers fsModifiers, uint vk);

        [DllImport("user32.dll", SetLastError = true)]
        public static extern bool UnregisterHotKey(IntPtr hWnd, int id);

        [DllImport("kernel32.dll", SetLastError = true)]
        public static extern ushort GlobalAddAtom(string lpString);

        [DllImport("kernel32.dll", SetLastError = true)]
        public static extern ushort GlobalDeleteAtom(ushort nAtom);
    }
}
