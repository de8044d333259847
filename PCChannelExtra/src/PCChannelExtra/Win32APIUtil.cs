/*
 * Wraps user32 and kernel32 entry points through P/Invoke and adds two helpers built on them.
 * GetProcessWnd finds this process's window by enumerating top-level windows and matching each
 * window's owning process ID. The login and exit senders both go through SendCopyData, which packs
 * a message kind and UTF-8 text into a WM_COPYDATA message sent synchronously to the target
 * window.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace PCChannelExtra
{
    /// <summary>
    /// Calls into Windows' user32 and kernel32 for the launcher SDKs: the game window, messages to
    /// the launcher window and loading the launcher DLLs.
    /// </summary>
    public static class Win32APIUtil
    {
        /// <summary>
        /// The values are the Windows SW_ show commands, cast to int for ShowWindow's nCmdShow
        /// parameter.
        /// </summary>
        public enum ShowWindowEnum
        {
            Hide = 0,
            ShowNormal = 1,
            ShowMinimized = 2,
            ShowMaximized = 3,
            Restore = 9,
        }

        /// <summary>
        /// Sequential layout matches the Win32 RECT that GetWindowRect fills in place through ref.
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
        /// Field order and types mirror Win32 COPYDATASTRUCT: dwData is pointer-sized, cbData holds
        /// the byte count and lpData points to the buffer.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct COPYDATASTRUCT
        {
            public IntPtr dwData;
            public int cbData;
            public IntPtr lpData;
        }

        private const uint WM_COPYDATA = 0x004A;
        /// <summary>
        /// Carried in dwData so the receiver can tell which kind of message arrived.
        /// </summary>
        private const int MSG_LOGIN = 1;
        private const int MSG_EXIT = 2;

        private delegate bool EnumWindowsProc(IntPtr hWnd, IntPtr lParam);

        [DllImport("user32")]
        private static extern bool EnumWindows(EnumWindowsProc lpEnumFunc, IntPtr lParam);

        [DllImport("user32")]
        private static extern uint GetWindowThreadProcessId(IntPtr hWnd, out uint lpdwProcessId);

        [DllImport("user32")]
        public static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);

        [DllImport("user32")]
        public static extern bool GetWindowRect(IntPtr hWnd, ref RECT lpRect);

        [DllImport("user32")]
        public static extern bool MoveWindow(IntPtr hWnd, int x, int y, int nWidth, int nHeight, bool bRepaint);

        [DllImport("user32")]
        public static extern bool UpdateWindow(IntPtr hWnd);

        [DllImport("user32")]
        public static extern bool EnableWindow(IntPtr hWnd, bool bEnable);

        [DllImport("user32")]
        public static extern IntPtr SetFocus(IntPtr hWnd);

        /// <summary>
        /// The ANSI entry point is used; for WM_COPYDATA the payload bytes are passed through
        /// unchanged.
        /// </summary>
        [DllImport("user32", EntryPoint = "SendMessageA")]
        private static extern IntPtr SendMessage(IntPtr hWnd, uint msg, IntPtr wParam, ref COPYDATASTRUCT lParam);

        [DllImport("kernel32")]
        public static extern uint GetCurrentProcessId();

        [DllImport("kernel32", EntryPoint = "GetModuleHandleA", CharSet = CharSet.Ansi)]
        public static extern IntPtr GetModuleHandle(string lpModuleName);

        /// <summary>
        /// Returns zero when the DLL cannot be loaded, and GetProcAddress likewise returns zero for
        /// an unknown name.
        /// </summary>
        [DllImport("kernel32", EntryPoint = "LoadLibraryA", CharSet = CharSet.Ansi)]
        public static extern IntPtr LoadLibrary(string lpFileName);

        [DllImport("kernel32", CharSet = CharSet.Ansi)]
        public static extern IntPtr GetProcAddress(IntPtr hModule, string procName);

        /// <summary>
        /// The first top-level window owned by this process; zero when there is none.
        /// </summary>
        public static IntPtr GetProcessWnd()
        {
            uint pid = GetCurrentProcessId();
            IntPtr found = IntPtr.Zero;
            EnumWindows((hWnd, lParam) =>
            {
                uint owner;
                GetWindowThreadProcessId(hWnd, out owner);
                // Returning true keeps the enumeration going past windows owned by other
                // processes.
                if (owner != pid)
                    return true;
                found = hWnd;
                // Returning false stops EnumWindows at the first match, so only one handle is
                // kept.
                return false;
            }, IntPtr.Zero);
            return found;
        }

        public static void OnSendMessageLogin(IntPtr mallHwnd, IntPtr hwnd, string token)
        {
            SendCopyData(mallHwnd, hwnd, MSG_LOGIN, token);
        }

        public static void OnSendMessageExit(IntPtr mallHwnd, IntPtr hwnd, string info)
        {
            SendCopyData(mallHwnd, hwnd, MSG_EXIT, info);
        }

        // WM_COPYDATA to the launcher window: dwData is the message kind, the data the text.
        private static void SendCopyData(IntPtr target, IntPtr sender, int kind, string text)
        {
            // A terminating zero byte is appended, so "abc" becomes 4 bytes and cbData is 4. A
            // null text sends just the terminator, 1 byte.
            byte[] bytes = Encoding.UTF8.GetBytes((text ?? string.Empty) + "\0");
            // Pinned so the garbage collector cannot move the array while the receiver reads it
            // through lpData.
            GCHandle pin = GCHandle.Alloc(bytes, GCHandleType.Pinned);
            try
            {
                var data = new COPYDATASTRUCT { dwData = (IntPtr)kind, cbData = bytes.Length, lpData = pin.AddrOfPinnedObject() };
                // The sender window goes in wParam, as WM_COPYDATA expects, and the call returns
                // only after the target has handled the message.
                SendMessage(target, WM_COPYDATA, sender, ref data);
            }
            finally
            {
                // The pin is released even if SendMessage throws.
                pin.Free();
            }
        }
    }
}
