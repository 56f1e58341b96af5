using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Win8Hottab
{
    /// <summary>
    /// Hidden form that holds a low-level keyboard hook (user activity hook) and turns the
    /// tablet's hardware buttons into the WM_APP messages FormMain handles, posted to the window
    /// "FormMain". F1 to F3 tell a short from a long press by how long the key was held.
    /// </summary>
    public class FormHotTabHook : Form
    {
        // Keys that stand for the tablet's buttons (F13 to F20, which the tablet does not
        // otherwise use), as Windows virtual-key codes.
        public const int VK_BUTTON_HOTTAB = 0x7C;   // F13: show/hide the bar
        public const int VK_BUTTON_F1 = 0x7D;       // F14: function key 1
        public const int VK_BUTTON_F2 = 0x7E;       // F15: function key 2
        public const int VK_BUTTON_F3 = 0x7F;       // F16: function key 3
        public const int VK_BUTTON_VOLUP = 0x80;    // F17: volume up
        public const int VK_BUTTON_VOLDOWN = 0x81;  // F18: volume down
        public const int VK_BUTTON_WIN = 0x82;      // F19: Windows key
        public const int VK_BUTTON_TRIGGER = 0x83;  // F20: barcode trigger
        // A function key held at least this long (ms) is a long press.
        public const int LONG_PRESS_TIME = 1000;

        const int WM_CLOSE_HOTTAB = 0x8010;
        const int WM_VOL_UP = 0x8025;
        const int WM_VOL_DOWN = 0x8026;
        const int WM_WIN = 0x802F;
        const int WM_F1_S = 0x8031;
        const int WM_F1_L = 0x8032;
        const int WM_F2_S = 0x8033;
        const int WM_F2_L = 0x8034;
        const int WM_F3_S = 0x8035;
        const int WM_F3_L = 0x8036;
        const int WM_TRIGGER = 0x8046;

        const int WH_KEYBOARD_LL = 13;
        const int WM_KEYDOWN = 0x100;
        const int WM_KEYUP = 0x101;
        const int WM_SYSKEYDOWN = 0x104;
        const int WM_SYSKEYUP = 0x105;

        [StructLayout(LayoutKind.Sequential)]
        struct KBDLLHOOKSTRUCT
        {
            public int vkCode;
            public int scanCode;
            public int flags;
            public int time;
            public IntPtr dwExtraInfo;
        }

        delegate int LowLevelKeyboardProc(int nCode, IntPtr wParam, IntPtr lParam);

        [DllImport("user32.dll", SetLastError = true)]
        static extern IntPtr SetWindowsHookEx(int idHook, LowLevelKeyboardProc lpfn, IntPtr hMod, int dwThreadId);
        [DllImport("user32.dll")]
        static extern int CallNextHookEx(IntPtr hhk, int nCode, IntPtr wParam, IntPtr lParam);
        [DllImport("user32.dll")]
        static extern bool UnhookWindowsHookEx(IntPtr hhk);

        IntPtr hKeyboardHook = IntPtr.Zero;
        // Kept in a field so the collector does not free the delegate the hook calls.
        LowLevelKeyboardProc keyboardHookProcedure;
        // Tick count when F1, F2, F3 went down; 0 = not held (key repeat is ignored).
        int[] keyDownTime = new int[3];

        public FormHotTabHook(bool installKeyboardHook)
        {
            this.FormBorderStyle = FormBorderStyle.None;
            this.StartPosition = FormStartPosition.Manual;
            this.Location = new Point(-10, -10);
            this.Size = new Size(1, 1);
            this.Text = "FormHotTabHook";

            if (installKeyboardHook)
            {
                keyboardHookProcedure = new LowLevelKeyboardProc(KeyboardHookProc);
                hKeyboardHook = SetWindowsHookEx(WH_KEYBOARD_LL, keyboardHookProcedure, Marshal.GetHINSTANCE(typeof(FormHotTabHook).Module), 0);
                if (hKeyboardHook == IntPtr.Zero)
                    throw new Win32Exception(Marshal.GetLastWin32Error());
            }
        }

        /// <summary>
        /// Called by the hook for every key event, on the hook's own thread; it only posts
        /// messages.
        /// </summary>
        int KeyboardHookProc(int nCode, IntPtr wParam, IntPtr lParam)
        {
            if (nCode >= 0)
            {
                KBDLLHOOKSTRUCT key = (KBDLLHOOKSTRUCT)Marshal.PtrToStructure(lParam, typeof(KBDLLHOOKSTRUCT));
                int msg = wParam.ToInt32();
                if (msg == WM_KEYDOWN || msg == WM_SYSKEYDOWN)
                    KeyDown(key.vkCode);
                else if (msg == WM_KEYUP || msg == WM_SYSKEYUP)
                    KeyUp(key.vkCode);
            }
            return CallNextHookEx(hKeyboardHook, nCode, wParam, lParam);
        }

        void KeyDown(int vkCode)
        {
            switch (vkCode)
            {
                case VK_BUTTON_HOTTAB: PostToFormMain(WM_CLOSE_HOTTAB); break;
                case VK_BUTTON_VOLUP: PostToFormMain(WM_VOL_UP); break;
                case VK_BUTTON_VOLDOWN: PostToFormMain(WM_VOL_DOWN); break;
                case VK_BUTTON_WIN: PostToFormMain(WM_WIN); break;
                case VK_BUTTON_TRIGGER: PostToFormMain(WM_TRIGGER); break;
                case VK_BUTTON_F1:
                case VK_BUTTON_F2:
                case VK_BUTTON_F3:
                    if (keyDownTime[vkCode - VK_BUTTON_F1] == 0)
                        keyDownTime[vkCode - VK_BUTTON_F1] = Environment.TickCount | 1;  // | 1: never 0
                    break;
            }
        }

        void KeyUp(int vkCode)
        {
            if (vkCode < VK_BUTTON_F1 || vkCode > VK_BUTTON_F3 || keyDownTime[vkCode - VK_BUTTON_F1] == 0)
                return;
            int index = vkCode - VK_BUTTON_F1;
            bool bLong = (Environment.TickCount - keyDownTime[index]) >= LONG_PRESS_TIME;
            keyDownTime[index] = 0;
            // WM_F1_S, WM_F1_L, WM_F2_S, ... follow each other.
            PostToFormMain(WM_F1_S + index * 2 + (bLong ? 1 : 0));
        }

        void PostToFormMain(int msg)
        {
            int hwnd = HotTabDLL.FindWindow(null, "FormMain");
            if (hwnd != 0)
                HotTabDLL.PostMessage(hwnd, msg, 0, 0);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            if (hKeyboardHook != IntPtr.Zero)
            {
                UnhookWindowsHookEx(hKeyboardHook);
                hKeyboardHook = IntPtr.Zero;
            }
            base.OnFormClosed(e);
        }
    }
}
