/*
 * Wraps the embedded controller's registers and a set of Windows calls as static functions for the
 * side bar. All EC access goes through the two WMIO2.dll exports, which report success as a bool
 * and hand the register value back separately. ReadECByte narrows one register to a byte, and
 * ReadECWord joins two neighbouring registers into a little-endian word. Most setters write one
 * register outright, while SetDockingStatus reads first so that only one bit changes. Rotation and
 * brightness pair the EC with user32 display modes and the power scheme, and the process helpers
 * allow for running under Mono.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Reflection;
using System.Runtime.InteropServices;
using System.ServiceProcess;
using System.Windows.Forms;

namespace Win8Hottab
{
    /// <summary>
    /// Tablet and Windows functions of the side bar. The tablet's parts (battery, AC, device power,
    /// brightness, light sensor, accelerometer, rotation lock, flash, touch, docking VGA, hot-swap)
    /// are registers of the embedded controller, read and written through the WMIO2.dll driver;
    /// the rest comes from the Windows API.
    /// </summary>
    public static partial class HotTabDLL
    {
        #region EC register map
        // EC firmware version, three bytes (major, minor, build). PreHotTab reads them to prove the driver answers.
        public const uint EC_VERSION = 0x05;
        // Power source: bit 0 AC in, bits 1 and 4 battery 1 in, bit 6 battery 2 in, bit 7 battery 2 charging.
        public const uint EC_AC_STATUS = 0x10;
        // The battery now discharging: 1 or 2.
        public const uint EC_BATTERY_DISCHARGE = 0x11;
        // Battery blocks; words are little-endian, at these offsets from the block.
        public const uint EC_BATTERY1 = 0x20;
        public const uint EC_BATTERY2 = 0x30;
        public const uint EC_BAT_REMAINING_CAPACITY = 0x00;   // mAh
        public const uint EC_BAT_FULL_CHARGE_CAPACITY = 0x02; // mAh
        public const uint EC_BAT_CURRENT = 0x04;              // mA
        public const uint EC_BAT_CHARGING_VOLTAGE = 0x06;     // mV
        public const uint EC_BAT_PERCENTAGE = 0x08;           // byte, 0-100
        public const uint EC_BAT_STATUS = 0x09;               // byte
        /// <summary>
        /// Example: a word of 2981 is 298.1 K, which is about 24.95 degrees C.
        /// </summary>
        public const uint EC_BAT_TEMPERATURE = 0x0A;          // 0.1 K
        // Device power bits (FormDevice and the Device settings of HottabCfg.ini give the bit of each module).
        public const uint EC_DEVICE_POWER = 0x40;
        public const uint EC_DEVICE_POWER2 = 0x41;
        // Panel brightness level 0-10, and the length of the EC's own brightness table (0 = none).
        public const uint EC_BRIGHTNESS = 0x50;
        public const uint EC_BRIGHTNESS_LENGTH = 0x51;
        // Light sensor on/off, and its trigger (1 = read the sensor now).
        public const uint EC_LIGHT_SENSOR = 0x52;
        public const uint EC_LIGHT_SENSOR_TRIGGER = 0x53;
        public const uint EC_ROTATION_LOCK = 0x58;
        public const uint EC_WEBCAM_FLASH = 0x59;
        // Hot-swap request (1 = switch to the other battery).
        public const uint EC_HOT_SWAP = 0x5A;
        // Function buttons locked (1) or not (0).
        public const uint EC_FUNCTION_BUTTON_LOCK = 0x5B;
        // Touch: mode 0-2, controller present (non-zero), soft reset request (1).
        public const uint EC_TOUCH_MODE = 0x60;
        public const uint EC_TOUCH_SUPPORT = 0x61;
        public const uint EC_TOUCH_RESET = 0x62;
        // Docking VGA: bit 0 dongle present, bit 1 output enabled.
        public const uint EC_DOCKING_VGA = 0x68;
        // Sensor hub accelerometer: X, Y, Z as signed bytes in 1/100 g.
        public const uint EC_ACCELEROMETER = 0x70;
        // CPU package power limit PL2 in watts, and the CPU temperature in degrees C.
        public const uint EC_CPU_PL2 = 0x80;
        public const uint EC_CPU_TEMPERATURE = 0x81;
        #endregion

        #region Constant
        /// <summary>
        /// Passed in keybd_event's dwFlags to send the release of a key rather than its press.
        /// </summary>
        public const uint KEYEVENTF_KEYUP = 0x0002;
        public const uint HOTTAB_BATTERY_TEMPERATURE_VALUE_ERROR = 0xFFFF;

        // Custom commands of the HotTab service (PreHotTab sends 201, pause).
        private const int HOTTAB_SERVICE_CONTINUE = 202;
        private const int HOTTAB_SERVICE_RESET = 203;

        /// <summary>
        /// Mode number that makes EnumDisplaySettings return the mode now in use instead of one
        /// from the list.
        /// </summary>
        private const int ENUM_CURRENT_SETTINGS = -1;
        /// <summary>
        /// Each DM_ flag tells ChangeDisplaySettings that the matching DEVMODE field is valid, so
        /// any field not flagged is ignored.
        /// </summary>
        private const int DM_DISPLAYORIENTATION = 0x00000080;
        private const int DM_PELSWIDTH = 0x00080000;
        private const int DM_PELSHEIGHT = 0x00100000;
        private const int DISP_CHANGE_SUCCESSFUL = 0;

        private const uint EWX_SHUTDOWN = 0x00000001;
        private const uint EWX_FORCE = 0x00000004;

        /// <summary>
        /// The recipient is a window handle, so the notifications arrive as WM_POWERBROADCAST
        /// messages to that window.
        /// </summary>
        private const int DEVICE_NOTIFY_WINDOW_HANDLE = 0;
        // GUID_VIDEO_SUBGROUP \ display brightness
        private static Guid GUID_DEVICE_POWER_POLICY_VIDEO_BRIGHTNESS = new Guid("aded5e82-b909-4619-9949-f5d71dac0bcb");
        #endregion

        public static string OSName = "";
        /// <summary>
        /// GetAccelerometer returns false until this is set to true.
        /// </summary>
        public static bool IsSensorHubExist = false;

        /// <summary>
        /// Matches the header of the block that lParam points to with PBT_POWERSETTINGCHANGE: the
        /// setting GUID, the payload size in bytes, and then the payload, of which only the first
        /// byte is mapped.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 4)]
        public struct POWERBROADCAST_SETTING
        {
            public Guid PowerSetting;
            public uint DataLength;
            public byte Data;
        }

        /// <summary>
        /// Follows the ANSI DEVMODE layout with the display variant of its first union (position,
        /// orientation, fixed output), so the A versions of EnumDisplaySettings and
        /// ChangeDisplaySettings can fill it and read it. dmSize must hold its marshalled size
        /// before each call.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        private struct DEVMODE
        {
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string dmDeviceName;
            public short dmSpecVersion;
            public short dmDriverVersion;
            public short dmSize;
            public short dmDriverExtra;
            public int dmFields;
            public int dmPositionX;
            public int dmPositionY;
            public int dmDisplayOrientation;
            public int dmDisplayFixedOutput;
            public short dmColor;
            public short dmDuplex;
            public short dmYResolution;
            public short dmTTOption;
            public short dmCollate;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string dmFormName;
            public short dmLogPixels;
            public int dmBitsPerPel;
            public int dmPelsWidth;
            public int dmPelsHeight;
            public int dmDisplayFlags;
            public int dmDisplayFrequency;
            public int dmICMMethod;
            public int dmICMIntent;
            public int dmMediaType;
            public int dmDitherType;
            public int dmReserved1;
            public int dmReserved2;
            public int dmPanningWidth;
            public int dmPanningHeight;
        }

        #region Driver and Windows API
        /// <summary>
        /// Returns whether the read succeeded; the register value comes back in uiValue.
        /// </summary>
        [DllImport("WMIO2.dll", EntryPoint = "WinIO_ReadFromECSpace")]
        public static extern bool WinIO_ReadFromECSpace(uint uiAddress, out uint uiValue);

        [DllImport("WMIO2.dll", EntryPoint = "WinIO_WriteToECSpace")]
        public static extern bool WinIO_WriteToECSpace(uint uiAddress, uint uiValue);

        [DllImport("user32.dll", EntryPoint = "RegisterWindowMessage")]
        public static extern int RegisterWindowMessage(string lpString);

        [DllImport("user32.dll", EntryPoint = "SendNotifyMessage")]
        public static extern int SendNotifyMessage(int hWnd, int msg, int wParam, int lParam);

        [DllImport("user32.dll", EntryPoint = "PostMessage")]
        public static extern int PostMessage(int hWnd, int msg, int wParam, int lParam);

        [DllImport("user32.dll", EntryPoint = "FindWindow")]
        public static extern int FindWindow(string lpClassName, string lpWindowName);

        [DllImport("user32.dll", EntryPoint = "keybd_event")]
        public static extern void keybd_event(byte bVk, byte bScan, uint dwFlags, uint dwExtraInfo);

        [DllImport("user32.dll", CharSet = CharSet.Ansi, EntryPoint = "EnumDisplaySettingsA")]
        private static extern bool EnumDisplaySettings(string lpszDeviceName, int iModeNum, ref DEVMODE lpDevMode);

        [DllImport("user32.dll", CharSet = CharSet.Ansi, EntryPoint = "ChangeDisplaySettingsA")]
        private static extern int ChangeDisplaySettings(ref DEVMODE lpDevMode, int dwFlags);

        [DllImport("user32.dll", EntryPoint = "ExitWindowsEx")]
        private static extern bool ExitWindowsEx(uint uFlags, uint dwReason);

        [DllImport("user32.dll", EntryPoint = "RegisterPowerSettingNotification")]
        private static extern IntPtr RegisterPowerSettingNotification(IntPtr hRecipient, ref Guid PowerSettingGuid, int Flags);

        [DllImport("kernel32", EntryPoint = "Sleep")]
        public static extern void Sleep(int dwMilliseconds);
        #endregion

        #region EC
        private static bool ReadECByte(uint uiAddress, out byte bValue)
        {
            uint uiValue;
            // Only the low 8 bits are kept, and the driver's result is passed on unchanged, so
            // callers must check it before using bValue.
            bool bResult = WinIO_ReadFromECSpace(uiAddress, out uiValue);
            bValue = (byte)uiValue;
            return bResult;
        }

        private static bool ReadECWord(uint uiAddress, out uint uiValue)
        {
            uint low, high;
            uiValue = 0;
            // The low byte sits at the address and the high byte at the next one. If either read
            // fails the method returns false and uiValue stays 0, and the high byte is never read
            // when the low read fails.
            if (!WinIO_ReadFromECSpace(uiAddress, out low) || !WinIO_ReadFromECSpace(uiAddress + 1, out high))
                return false;
            // Example: low 0x10 and high 0x0E give 0x0E10, which is 3600.
            uiValue = (high << 8) | low;
            return true;
        }

        public static bool CheckWMMIODriverInstall()
        {
            uint uiValue;
            // True only when all three version bytes can be read; the values are thrown away and
            // the first failure stops the rest.
            return WinIO_ReadFromECSpace(EC_VERSION, out uiValue) && WinIO_ReadFromECSpace(EC_VERSION + 1, out uiValue) && WinIO_ReadFromECSpace(EC_VERSION + 2, out uiValue);
        }

        public static bool WinIO_GetECVersion(out string sVersion)
        {
            uint major, minor, build;
            sVersion = "";
            if (!WinIO_ReadFromECSpace(EC_VERSION, out major) || !WinIO_ReadFromECSpace(EC_VERSION + 1, out minor) || !WinIO_ReadFromECSpace(EC_VERSION + 2, out build))
                return false;
            // The bytes are printed in decimal, so 1, 2 and 30 become "1.2.30".
            sVersion = major + "." + minor + "." + build;
            return true;
        }

        public static bool WinIO_FunctionButtonUnlock()
        {
            return WinIO_WriteToECSpace(EC_FUNCTION_BUTTON_LOCK, 0);
        }

        public static bool WinIO_SetRotationLock(uint uiLock)
        {
            // The value is written as given, with no range check.
            return WinIO_WriteToECSpace(EC_ROTATION_LOCK, uiLock);
        }

        public static bool WinIO_WebcamFlashOn()
        {
            return WinIO_WriteToECSpace(EC_WEBCAM_FLASH, 1);
        }

        public static bool WinIO_WebcamFlashOff()
        {
            return WinIO_WriteToECSpace(EC_WEBCAM_FLASH, 0);
        }

        public static bool WinIO_SetHotSwap()
        {
            // This only places the request in the register; the return tells whether the write
            // reached the EC, not whether the switch happened.
            return WinIO_WriteToECSpace(EC_HOT_SWAP, 1);
        }

        public static bool WinIO_GetEC_BrightnessLength(out uint uiLength)
        {
            return WinIO_ReadFromECSpace(EC_BRIGHTNESS_LENGTH, out uiLength);
        }

        public static bool GetDevice(out byte bDevice)
        {
            // Returns the whole power byte of the modules.
            return ReadECByte(EC_DEVICE_POWER, out bDevice);
        }

        public static bool GetDevice2(out byte bDevice)
        {
            return ReadECByte(EC_DEVICE_POWER2, out bDevice);
        }

        public static bool SetDevice(byte bDevice)
        {
            // Replaces all eight power bits at once, so changing one module needs a GetDevice read
            // and the bit changed before writing back.
            return WinIO_WriteToECSpace(EC_DEVICE_POWER, bDevice);
        }

        public static bool SetDevice2(byte bDevice)
        {
            return WinIO_WriteToECSpace(EC_DEVICE_POWER2, bDevice);
        }

        public static bool GetACStatus(out uint uiStatus)
        {
            // The raw register is returned, and callers decode its bits by the map above.
            return WinIO_ReadFromECSpace(EC_AC_STATUS, out uiStatus);
        }

        public static bool GetBatteryCurrentDischarge(out byte bBattery)
        {
            return ReadECByte(EC_BATTERY_DISCHARGE, out bBattery);
        }

        /// <summary>
        /// Each getter adds a field offset to its battery block. For example, the current of
        /// battery 1 is the word at 0x24 and 0x25, and battery 2 uses the same offsets from 0x30.
        /// </summary>
        public static bool GetBattery1RemainingCapacity(out uint uiValue) { return ReadECWord(EC_BATTERY1 + EC_BAT_REMAINING_CAPACITY, out uiValue); }
        public static bool GetBattery1FullChargeCapacity(out uint uiValue) { return ReadECWord(EC_BATTERY1 + EC_BAT_FULL_CHARGE_CAPACITY, out uiValue); }
        public static bool GetBattery1Current(out uint uiValue) { return ReadECWord(EC_BATTERY1 + EC_BAT_CURRENT, out uiValue); }
        public static bool GetBattery1ChargingVoltage(out uint uiValue) { return ReadECWord(EC_BATTERY1 + EC_BAT_CHARGING_VOLTAGE, out uiValue); }
        /// <summary>
        /// Percentage and status are single registers, so they are read directly and not joined
        /// into a word.
        /// </summary>
        public static bool GetBattery1Percentage(out uint uiValue) { return WinIO_ReadFromECSpace(EC_BATTERY1 + EC_BAT_PERCENTAGE, out uiValue); }
        public static bool GetBattery1BatteryStatus(out uint uiValue) { return WinIO_ReadFromECSpace(EC_BATTERY1 + EC_BAT_STATUS, out uiValue); }
        public static bool GetBattery1Temperature(out uint uiValue) { return ReadECWord(EC_BATTERY1 + EC_BAT_TEMPERATURE, out uiValue); }

        public static bool GetBattery2RemainingCapacity(out uint uiValue) { return ReadECWord(EC_BATTERY2 + EC_BAT_REMAINING_CAPACITY, out uiValue); }
        public static bool GetBattery2FullChargeCapacity(out uint uiValue) { return ReadECWord(EC_BATTERY2 + EC_BAT_FULL_CHARGE_CAPACITY, out uiValue); }
        public static bool GetBattery2Current(out uint uiValue) { return ReadECWord(EC_BATTERY2 + EC_BAT_CURRENT, out uiValue); }
        public static bool GetBattery2ChargingVoltage(out uint uiValue) { return ReadECWord(EC_BATTERY2 + EC_BAT_CHARGING_VOLTAGE, out uiValue); }
        public static bool GetBattery2Percentage(out uint uiValue) { return WinIO_ReadFromECSpace(EC_BATTERY2 + EC_BAT_PERCENTAGE, out uiValue); }
        public static bool GetBattery2BatteryStatus(out uint uiValue) { return WinIO_ReadFromECSpace(EC_BATTERY2 + EC_BAT_STATUS, out uiValue); }
        public static bool GetBattery2Temperature(out uint uiValue) { return ReadECWord(EC_BATTERY2 + EC_BAT_TEMPERATURE, out uiValue); }

        public static void SetLightSensorStatus(uint uiStatus)
        {
            // Any write failure is ignored here and in the other void setters below.
            WinIO_WriteToECSpace(EC_LIGHT_SENSOR, uiStatus);
        }

        public static void LightSensorTriggerEvent()
        {
            WinIO_WriteToECSpace(EC_LIGHT_SENSOR_TRIGGER, 1);
        }

        public static bool GetAccelerometer(out double fGx, out double fGy, out double fGz)
        {
            uint x, y, z;
            fGx = fGy = fGz = 0;
            // Without the sensor hub the EC is not read at all, and all three outputs stay 0.
            if (!IsSensorHubExist)
                return false;
            if (!WinIO_ReadFromECSpace(EC_ACCELEROMETER, out x) || !WinIO_ReadFromECSpace(EC_ACCELEROMETER + 1, out y) || !WinIO_ReadFromECSpace(EC_ACCELEROMETER + 2, out z))
                return false;
            // The cast to sbyte reads bit 7 as the sign, so 0xF6 gives -10, which is -0.10 g,
            // while 0x64 gives 1.00 g.
            fGx = (sbyte)x / 100.0;
            fGy = (sbyte)y / 100.0;
            fGz = (sbyte)z / 100.0;
            return true;
        }

        public static bool TouchModeInit()
        {
            uint uiValue;
            // True only when the read succeeds and the register is non-zero, so a failed read
            // looks the same as having no touch controller.
            return WinIO_ReadFromECSpace(EC_TOUCH_SUPPORT, out uiValue) && uiValue != 0;
        }

        public static bool SetTouchMode(byte bMode)
        {
            // Modes 3 to 255 are rejected before the EC is touched.
            if (bMode > 2)
                return false;
            return WinIO_WriteToECSpace(EC_TOUCH_MODE, bMode);
        }

        public static void TouchSoftReset()
        {
            WinIO_WriteToECSpace(EC_TOUCH_RESET, 1);
        }

        // -2 no dongle, -1 output disabled, 0 output enabled, 1 driver did not answer.
        public static int CheckDockingVGAStatus()
        {
            uint uiValue;
            // A failed read is checked first, so 1 never comes from the register bits. Example
            // values: 0x03 gives 0, 0x01 gives -1, and 0x00 or 0x02 gives -2.
            if (!WinIO_ReadFromECSpace(EC_DOCKING_VGA, out uiValue))
                return 1;
            if ((uiValue & 0x01) == 0)
                return -2;
            return ((uiValue & 0x02) == 0) ? -1 : 0;
        }

        public static void SetDockingStatus(bool bOn)
        {
            uint uiValue;
            // Read, modify, write keeps every bit except bit 1, and nothing is written if the read
            // fails.
            if (WinIO_ReadFromECSpace(EC_DOCKING_VGA, out uiValue))
                WinIO_WriteToECSpace(EC_DOCKING_VGA, bOn ? (uiValue | 0x02) : (uiValue & ~0x02u));
        }
        #endregion

        #region Brightness
        // The bar's levels are 0-10; Windows keeps the display brightness of each power source in
        // percent in the active power scheme, and the EC drives the panel at the bar's level.
        public static int BrightnessPMLevelConvertECLevel(byte bPMLevel)
        {
            // Anything above 100 percent is rejected with -1.
            if (bPMLevel > 100)
                return -1;
            // Rounds half up to the nearest tenth: 44 gives 4, 45 gives 5, 100 gives 10, and 0
            // gives 0.
            return (bPMLevel + 5) / 10;
        }

        public static void SetBrightness(uint uiLevel)
        {
            // The bar level is scaled to percent, so 7 becomes 70. The second argument is 0 while
            // IsDCCharging is true and 1 otherwise.
            PowerManagerDLL.SetDisplayBrightness(uiLevel * 10, PowerManagerDLL.IsDCCharging() ? 0 : 1);
        }

        public static void BrightnessFromWinIO(uint uiLevel)
        {
            // Writes the level straight to the panel brightness register, with no range check;
            // BrightnessFromPowerManagement below writes the same register the same way.
            WinIO_WriteToECSpace(EC_BRIGHTNESS, uiLevel);
        }

        public static void BrightnessFromPowerManagement(uint uiLevel)
        {
            WinIO_WriteToECSpace(EC_BRIGHTNESS, uiLevel);
        }

        public static void SetBrightnessBetweenBatteryAndAC(uint uiLevel)
        {
            // The power scheme value is set first and the EC register second, so Windows and the
            // panel end up at the same level.
            SetBrightness(uiLevel);
            BrightnessFromWinIO(uiLevel);
        }

        // Asks Windows for PBT_POWERSETTINGCHANGE on brightness changes and applies the level.
        public static void InitBrightness(IntPtr hwnd, uint uiLevel)
        {
            // The returned registration handle is not kept.
            RegisterPowerSettingNotification(hwnd, ref GUID_DEVICE_POWER_POLICY_VIDEO_BRIGHTNESS, DEVICE_NOTIFY_WINDOW_HANDLE);
            SetBrightnessBetweenBatteryAndAC(uiLevel);
        }
        #endregion

        #region Display
        public static bool OK1_Current_OSDirection(out uint uiDirection)
        {
            DEVMODE dm = new DEVMODE();
            // EnumDisplaySettings reads dmSize to learn how large the structure is, so it must be
            // set before the call.
            dm.dmSize = (short)Marshal.SizeOf(typeof(DEVMODE));
            uiDirection = 0;
            // A null device name means the display device of the calling thread.
            if (!EnumDisplaySettings(null, ENUM_CURRENT_SETTINGS, ref dm))
                return false;
            // Example: 0 is the default orientation, and 1, 2 and 3 are turned by 90, 180 and 270
            // degrees.
            uiDirection = (uint)dm.dmDisplayOrientation;
            return true;
        }

        public static void HotKey_ScreenRotation(uint uiDegrees)
        {
            DEVMODE dm = new DEVMODE();
            dm.dmSize = (short)Marshal.SizeOf(typeof(DEVMODE));
            if (!EnumDisplaySettings(null, ENUM_CURRENT_SETTINGS, ref dm))
                return;
            // Degrees become an orientation index in steps of 90, and the index wraps: 270 gives
            // 3, 450 gives 1, and anything under 90, such as 45, gives 0.
            int iOrientation = (int)(uiDegrees / 90) % 4;
            // Between landscape and portrait the width and height change places.
            if ((iOrientation % 2) != (dm.dmDisplayOrientation % 2))
            {
                int iTemp = dm.dmPelsWidth;
                dm.dmPelsWidth = dm.dmPelsHeight;
                dm.dmPelsHeight = iTemp;
            }
            dm.dmDisplayOrientation = iOrientation;
            // Only orientation, width and height are flagged, so the other fields read by
            // EnumDisplaySettings are left as they are.
            dm.dmFields = DM_DISPLAYORIENTATION | DM_PELSWIDTH | DM_PELSHEIGHT;
            // Flags 0 apply the mode at once without storing it in the registry; the result is not
            // checked.
            ChangeDisplaySettings(ref dm, 0);
        }

        // Docks the form at the right edge of the work area with the given width.
        public static void InitinalLocationWidth(int iWidth, Form form)
        {
            // The work area leaves out the taskbar. Example: an area 1366 wide and 728 high at the
            // origin, with a width of 100, puts the form at (1266, 0) with a height of 728.
            System.Drawing.Rectangle area = Screen.PrimaryScreen.WorkingArea;
            form.Width = iWidth;
            form.Height = area.Height;
            form.Location = new System.Drawing.Point(area.Right - form.Width, area.Top);
        }
        #endregion

        #region Process and service
        public static bool Process_Execute(string appName)
        {
            try
            {
                ProcessStartInfo startInfo = new ProcessStartInfo();
                // A bare name is started from this program's folder.
                startInfo.FileName = Path.IsPathRooted(appName) ? appName : Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), appName);
                // Any failure, such as a missing file, is caught below and reported as false.
                Process.Start(startInfo);
                return true;
            }
            catch
            {
                return false;
            }
        }

        // Ends every other running copy of the named program.
        public static bool Process_KillDuplicate(string processName)
        {
            int iCurrent = Process.GetCurrentProcess().Id;
            foreach (Process p in Process.GetProcesses())
            {
                try
                {
                    // Names are compared exactly and case-sensitively, and any process that cannot
                    // be read or killed is skipped by the empty catch, which is why the method
                    // always returns true.
                    if (p.Id != iCurrent && ProgramName(p) == processName)
                        p.Kill();
                }
                catch
                {
                }
            }
            return true;
        }

        // Under Mono a program runs as "mono <exe>", so its name is that of the exe on its command line.
        private static string ProgramName(Process p)
        {
            // On Linux this file holds the process arguments separated by NUL characters.
            string sCmdline = "/proc/" + p.Id + "/cmdline";
            if (Type.GetType("Mono.Runtime") != null && File.Exists(sCmdline))
            {
                foreach (string sArg in File.ReadAllText(sCmdline).Split('\0'))
                {
                    // The first argument ending in .exe decides the name. For example,
                    // "mono\0/opt/app/Win8Hottab.exe\0" gives "Win8Hottab"; with no such argument
                    // the name falls back to ProcessName.
                    if (sArg.EndsWith(".exe", StringComparison.OrdinalIgnoreCase))
                        return Path.GetFileNameWithoutExtension(sArg);
                }
            }
            return p.ProcessName;
        }

        public static bool RunHotTabCam()
        {
            return Process_Execute("HotTabCam.exe");
        }

        public static bool CheckComExist(string sCom)
        {
            // The port name must match one of the system's port names exactly.
            if (Array.IndexOf(SerialPort.GetPortNames(), sCom) >= 0)
                return true;
            // Mono opens a port name such as "COM5" as a file of that name in the working directory.
            return Type.GetType("Mono.Runtime") != null && File.Exists(sCom);
        }

        private static void HotTabServiceCommand(int iCommand)
        {
            try
            {
                // The service is looked up by the name "HotTabService.exe".
                ServiceController ctrl = new ServiceController("HotTabService.exe");
                // Refresh drops any cached status so that the Running check below reads the
                // service's present state.
                ctrl.Refresh();
                // A command is sent only to a running service. Custom service commands must be
                // from 128 to 255, which fits 202 and 203; any exception, such as a service that
                // is not installed, is swallowed.
                if (ctrl.Status == ServiceControllerStatus.Running)
                    ctrl.ExecuteCommand(iCommand);
            }
            catch
            {
            }
        }

        public static void HotTabServiceContinue()
        {
            HotTabServiceCommand(HOTTAB_SERVICE_CONTINUE);
        }

        public static void HotTabServiceReset()
        {
            HotTabServiceCommand(HOTTAB_SERVICE_RESET);
        }

        public static void Shutdown()
        {
            // EWX_FORCE ends running applications without asking them to close; the return value
            // is ignored.
            ExitWindowsEx(EWX_SHUTDOWN | EWX_FORCE, 0);
        }
        #endregion
    }
}
