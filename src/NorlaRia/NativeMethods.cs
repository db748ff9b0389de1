/*
 * Win32 interop that registers a message named WM_SHOWME once when the type loads; PostMessage
 * with HWND_BROADCAST can send it to all top-level windows.
 */
using System;
using System.Runtime.InteropServices;

namespace NorlaRia
{
    internal class NativeMethods
    {
        public const Int32 HWND_BROADCAST = 0xffff;
        public static readonly Int32 WM_SHOWME =
            NativeMethods.RegisterWindowMessage("WM_SHOWME");

        [DllImport("user32")]
        public static extern bool PostMessage(IntPtr hwnd, Int32 msg, IntPtr wparam, IntPtr lparam);

        [DllImport("user32")]
        public static extern Int32 RegisterWindowMessage(string message);
    }
}
