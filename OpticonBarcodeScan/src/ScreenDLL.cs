/*
 * Reads the screen's horizontal and vertical DPI from the desktop device context, first marking
 * the process DPI-aware where the OS major version is 6 or higher, and maps the horizontal value
 * to a scale percentage.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace OpticonBarcodeScan
{
    class ScreenDLL
    {
        [DllImport("user32.dll")]
        static extern bool SetProcessDPIAware();

        private const int LOGPIXELSX = 88;
        private const int LOGPIXELSY = 90;

        [DllImport("user32.dll")]
        static extern IntPtr GetDC(HandleRef hWnd);

        [DllImport("user32.dll")]
        static extern int ReleaseDC(IntPtr hWnd, IntPtr hDC);

        [DllImport("gdi32.dll")]
        static extern int GetDeviceCaps(IntPtr hdc, int nIndex);
        /// <summary>
        /// Maps 96 DPI to 100 and 120 to 125; any other value, e.g. 144 or 192, gives 150.
        /// </summary>
        public static int KeepOriginDPI()
        {
            float dpiX = _DpiX;
            float dpiY = _DpiY;

            return dpiX == 96 ? 100 : dpiX == 120 ? 125 : 150;
        }

        public static int _DpiX
        {
            get
            {
                // SetProcessDPIAware runs on every read of this property, before the device
                // context is taken.
                if (System.Environment.OSVersion.Version.Major >= 6)
                {
                    SetProcessDPIAware();
                }

                // The screen DC from GetDC(NULL) is released once the DPI is read.
                IntPtr hdc = GetDC(new HandleRef(null, (IntPtr)0));
                int dpi = GetDeviceCaps(hdc, LOGPIXELSX);
                ReleaseDC(IntPtr.Zero, hdc);
                return dpi;
            }
        }

        public static int _DpiY
        {
            get
            {
                if (System.Environment.OSVersion.Version.Major >= 6)
                {
                    SetProcessDPIAware();
                }

                IntPtr hdc = GetDC(new HandleRef(null, (IntPtr)0));
                int dpi = GetDeviceCaps(hdc, LOGPIXELSY);
                ReleaseDC(IntPtr.Zero, hdc);
                return dpi;
            }
        }
    }

}
