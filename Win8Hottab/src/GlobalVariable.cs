/*
 * Holds the tablet's configuration and shared run-time flags in static fields, filled from an INI
 * file through the Win32 GetPrivateProfileString call. Load_HottabCfg must run before the
 * configuration fields mean anything; until then each holds its initializer, and if the file is
 * missing it returns false and changes nothing. Scalars are parsed by small typed readers, while
 * function keys and devices are read per section into structs. ReloadDeviceOrder can re-read the
 * device sections alone later. The run-time fields are never read from the file; other code sets
 * and reads them directly.
 */
using System;
using System.IO;
using System.Text;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.InteropServices;

namespace GlobalVar
{
    /// <summary>
    /// The tablet's configuration, loaded from HottabCfg.ini beside the exe, and the run-time
    /// state that the bar and its panels share. Each scalar is a key of section [GlobalVariable];
    /// each nested member is a section of its own, e.g. [FnKey.F1] or [Device.BarCode].
    /// </summary>
    public static class GlobalVariable
    {
        /// <summary>
        /// Win32 call that copies one key's value into retVal, truncated to size - 1 characters, or
        /// copies the default text when the section or key is absent; IniReadValue ignores the
        /// length it returns.
        /// </summary>
        [DllImport("kernel32")] //INI
        private static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);

        /// <summary>
        /// Value type: reading GlobalVariable.FnKey.F3 into a local gives a copy, so writes to that
        /// local never reach the shared field; assign through the full path instead.
        /// </summary>
        public struct FunctionKey
        {
            public bool Active;
            public string Short;
            public string Long;
        }

        /// <summary>
        /// The five keys, each filled from its own section named FnKey. plus the field name, e.g.
        /// FnKey.VOLUP.
        /// </summary>
        public struct FunctionKeys
        {
            public FunctionKey F1;
            public FunctionKey F2;
            public FunctionKey F3;
            public FunctionKey VOLUP;
            public FunctionKey VOLDOWN;
        }

        /// <summary>
        /// Value type like FunctionKey; Active and Device are read as text from the section, and
        /// BitSel is stored in the file as hexadecimal text.
        /// </summary>
        public struct DeviceItem
        {
            public bool Active;
            // 1: power bit in GetDevice, 2: power bit in GetDevice2
            public int Device;
            public byte BitSel;
        }

        public struct Devices
        {
            public DeviceItem Camera;
            public DeviceItem CameraFront;
            public DeviceItem BarCode;
            public DeviceItem RFID;
            public DeviceItem Usb;
        }

        /// <summary>
        /// Filled from section [DeviceSupport], not from a section per member as Devices is.
        /// </summary>
        public struct DevicesSupport
        {
            public bool Camera;
            public bool PackagePowerControl;
        }

        /// <summary>
        /// Resolved once, when the class is first used, from the folder of the running assembly, so
        /// the process's working directory does not affect which file is read.
        /// </summary>
        private static string HottabCfgPath = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "HottabCfg.ini");

        #region Configuration (HottabCfg.ini)
        /// <summary>
        /// Unsigned fields are filled by ReadUInt, so a negative number in the file throws
        /// OverflowException instead of wrapping around.
        /// </summary>
        public static uint OemSpecialVersion = 0;
        public static int UserPermissionLock = 0;
        public static int TouchSetSupport = 0;
        public static int TouchModeDefault = 0;
        public static int FKeyCount = 0;

        /// <summary>
        /// Filled by ReadBool, which accepts True or False in any case; other text, including an
        /// absent key, throws FormatException.
        /// </summary>
        public static bool FunctionKeyLockMenu = false;
        public static bool FunctionKeyLockF1 = false;
        public static bool FunctionKeyLockF2 = false;
        public static bool FunctionKeyLockF3 = false;
        public static bool FunctionKeyLockVolUp = false;
        public static bool FunctionKeyLockVolDown = false;
        public static bool FunctionKeyLockDisplay = false;
        public static bool FunctionKeyLockDefault = false;

        public static int AutoBrightnessSupport = 0;
        public static int AutoRotationSupport = 0;
        public static int SensorHubExist = 0;
        public static int DockingVGASupport = 0;
        public static int HotTabCamSupport = 0;

        public static int BarcodeType = 0;
        public static string BarcodeCOMLocation = "";
        public static int BarcodeTriggerType = 0;
        public static int BarcodePowerOnly = 0;
        public static int RFIDPowerOnly = 0;
        public static int USBPowerOnly = 0;
        public static int RFIDType = 0;
        public static uint ExtModuleType = 0;
        public static string ExtModuleCOMLocation = "";
        public static string UhfRfidPowerM800 = "";
        public static bool isBarcodeConnected = false;
        public static bool isRfidConnected = false;
        public static bool isExtModuleConnected = false;

        public static uint PackagePowerSettingTemperatureLimit = 0;
        public static uint PackagePowerSettingTime = 0;
        public static uint PackagePowerSettingCount = 0;
        public static uint PackagePowerPL2LimitWatt = 0;
        public static int PackagePowerPL2MinimumWattLimit = 0;
        public static int PackagePowerPercentageLimit = 0;

        public static uint BatteryType = 0;
        public static int BatteryLogSupport = 0;
        public static int BatteryLowTipsSupport = 0;
        public static int BatteryLowTemperatureTipsSupport = 0;
        public static int BatteryTemperatureTipsSupport = 0;
        public static int TwoBatteryPowerSettingLimitSupport = 0;
        public static int SmallBatteryUseAtoD = 0;
        public static int SoftwareHotSwapSupport = 0;
        public static int BatteryTemperatureTipsHigh = 0;
        public static int BatteryTemperatureTipsLow = 0;
        public static int BatteryTemperatureTipsLowShutdown = 0;
        public static int BatteryLowTemperatureTipsTempLimit = 0;
        public static int BatteryTemperatureTipsShutdownTime = 0;
        public static int BatteryLowTipsPercentageLimit = 0;
        public static int TwoBatteryPowerSettingPercentageLimit = 0;
        public static uint BatteryLowTipsBrightnessLimit = 0;
        public static uint TwoBatteryPowerSettingBrightnessLimit = 0;
        public static uint SmallBatteryPowerSettingBrightnessLimit = 0;
        public static uint SmallBatteryPowerSettingProcessorLimit = 0;

        public static string HotTabBoardName = "";
        public static uint bDebug = 0;

        public static int FixedCameraRotate = 0;
        public static uint FlashControlType = 0;
        public static string PictureStorePath = "";
        public static string VideoStorePath = "";
        public static string CameraBackVideoInput = "";
        public static string CameraFrontVideoInput = "";
        public static string CameraBack2stVideoInput = "";
        public static string CameraFront2stVideoInput = "";

        /// <summary>
        /// Struct fields of a static class exist zeroed before loading, with every Active false and
        /// every string null; Load_HottabCfg and ReloadDeviceOrder replace each member whole.
        /// </summary>
        public static FunctionKeys FnKey;
        public static Devices Device;
        public static DevicesSupport DeviceSupport;
        #endregion

        #region Run-time state
        /// <summary>
        /// Not part of the INI file; these live only for the process and start false or empty.
        /// </summary>
        public static bool HidenShowFormFlag = false;
        public static bool rotationFlag = false;
        public static bool autoRotationFlag = false;
        public static bool RotationFlagFormDevice = false;
        public static bool RotationFlagFormSetting = false;
        public static bool RotationFlagFormShortCut = false;
        public static bool RotationFlagFormMain = false;
        /// <summary>
        /// One rotation flag per settings page; FormSettingFun3LongPress exposes
        /// RotationFlagFormSettingFun3L as its RotationFlag property and writes it back through the
        /// same field.
        /// </summary>
        public static bool RotationFlagFormSettingFun1S = false;
        public static bool RotationFlagFormSettingFun1L = false;
        public static bool RotationFlagFormSettingFun2S = false;
        public static bool RotationFlagFormSettingFun2L = false;
        public static bool RotationFlagFormSettingFun3S = false;
        public static bool RotationFlagFormSettingFun3L = false;
        public static bool RotationFlagFormCamera = false;

        public static string sBIOSVersion = "";
        public static string sUnitsSN = "";
        public static string sUnitsSN_full = "";
        public static string sMainBoardVersion = "";
        public static string sECVersion = "";
        public static string OSVersion = "";
        #endregion

        /// <summary>
        /// Returns the key's text from section Section of HottabCfgPath, or empty text if the key
        /// is absent; the 255-character buffer caps a value at 254 characters.
        /// </summary>
        private static string IniReadValue(string Section, string Key)
        {
            StringBuilder temp = new StringBuilder(255);
            GetPrivateProfileString(Section, Key, "", temp, 255, HottabCfgPath);
            return temp.ToString();
        }

        /// <summary>
        /// Empty text from an absent key makes Convert.ToInt32 throw FormatException, as does
        /// non-numeric text, so every key read this way must be present and numeric for
        /// Load_HottabCfg to finish.
        /// </summary>
        private static int ReadInt(string Key)
        {
            return Convert.ToInt32(IniReadValue("GlobalVariable", Key));
        }

        /// <summary>
        /// Same as ReadInt for unsigned values; text such as -1 throws OverflowException.
        /// </summary>
        private static uint ReadUInt(string Key)
        {
            return Convert.ToUInt32(IniReadValue("GlobalVariable", Key));
        }

        private static bool ReadBool(string Key)
        {
            return Convert.ToBoolean(IniReadValue("GlobalVariable", Key));
        }

        /// <summary>
        /// Absent keys give Active false and empty Short and Long, so a function-key section may be
        /// missing entirely without an exception, unlike the scalar readers.
        /// </summary>
        private static FunctionKey ReadFunctionKey(string Section)
        {
            FunctionKey key = new FunctionKey();
            // Exact, case-sensitive match: true or TRUE count as false here, although ReadBool
            // would accept them.
            key.Active = IniReadValue(Section, "Active") == "True";
            key.Short = IniReadValue(Section, "Short");
            key.Long = IniReadValue(Section, "Long");
            return key;
        }

        private static DeviceItem ReadDevice(string Section)
        {
            DeviceItem item = new DeviceItem();
            item.Active = IniReadValue(Section, "Active") == "True";
            // Device and BitSel have no such fallback: when either key is absent, the parse
            // throws.
            item.Device = Convert.ToInt32(IniReadValue(Section, "Device"));
            // Parsed as hexadecimal: text 10 gives 16 and FF gives 255; a value above FF throws
            // OverflowException.
            item.BitSel = Convert.ToByte(IniReadValue(Section, "BitSel"), 16);
            return item;
        }

        /// <summary>
        /// Returns false only when the file does not exist, before any field is touched. Otherwise
        /// it reads every field in the order below and returns true. If a parse throws partway, the
        /// fields read before it keep their new values and the later ones keep their old values.
        /// </summary>
        public static bool Load_HottabCfg()
        {
            if (!File.Exists(HottabCfgPath))
                return false;

            OemSpecialVersion = ReadUInt("OemSpecialVersion");
            UserPermissionLock = ReadInt("UserPermissionLock");
            TouchSetSupport = ReadInt("TouchSetSupport");
            TouchModeDefault = ReadInt("TouchModeDefault");
            FKeyCount = ReadInt("FKeyCount");

            FunctionKeyLockMenu = ReadBool("FunctionKeyLockMenu");
            FunctionKeyLockF1 = ReadBool("FunctionKeyLockF1");
            FunctionKeyLockF2 = ReadBool("FunctionKeyLockF2");
            FunctionKeyLockF3 = ReadBool("FunctionKeyLockF3");
            FunctionKeyLockVolUp = ReadBool("FunctionKeyLockVolUp");
            FunctionKeyLockVolDown = ReadBool("FunctionKeyLockVolDown");
            FunctionKeyLockDisplay = ReadBool("FunctionKeyLockDisplay");
            FunctionKeyLockDefault = ReadBool("FunctionKeyLockDefault");

            AutoBrightnessSupport = ReadInt("AutoBrightnessSupport");
            AutoRotationSupport = ReadInt("AutoRotationSupport");
            SensorHubExist = ReadInt("SensorHubExist");
            DockingVGASupport = ReadInt("DockingVGASupport");
            HotTabCamSupport = ReadInt("HotTabCamSupport");

            BarcodeType = ReadInt("BarcodeType");
            BarcodeCOMLocation = IniReadValue("GlobalVariable", "BarcodeCOMLocation");
            BarcodeTriggerType = ReadInt("BarcodeTriggerType");
            BarcodePowerOnly = ReadInt("BarcodePowerOnly");
            RFIDPowerOnly = ReadInt("RFIDPowerOnly");
            USBPowerOnly = ReadInt("USBPowerOnly");
            RFIDType = ReadInt("RFIDType");
            ExtModuleType = ReadUInt("ExtModuleType");
            ExtModuleCOMLocation = IniReadValue("GlobalVariable", "ExtModuleCOMLocation");
            UhfRfidPowerM800 = IniReadValue("GlobalVariable", "UhfRfidPowerM800");
            isBarcodeConnected = ReadBool("isBarcodeConnected");
            isRfidConnected = ReadBool("isRfidConnected");
            isExtModuleConnected = ReadBool("isExtModuleConnected");

            PackagePowerSettingTemperatureLimit = ReadUInt("PackagePowerSettingTemperatureLimit");
            PackagePowerSettingTime = ReadUInt("PackagePowerSettingTime");
            PackagePowerSettingCount = ReadUInt("PackagePowerSettingCount");
            PackagePowerPL2LimitWatt = ReadUInt("PackagePowerPL2LimitWatt");
            PackagePowerPL2MinimumWattLimit = ReadInt("PackagePowerPL2MinimumWattLimit");
            PackagePowerPercentageLimit = ReadInt("PackagePowerPercentageLimit");

            BatteryType = ReadUInt("BatteryType");
            BatteryLogSupport = ReadInt("BatteryLogSupport");
            BatteryLowTipsSupport = ReadInt("BatteryLowTipsSupport");
            BatteryLowTemperatureTipsSupport = ReadInt("BatteryLowTemperatureTipsSupport");
            BatteryTemperatureTipsSupport = ReadInt("BatteryTemperatureTipsSupport");
            TwoBatteryPowerSettingLimitSupport = ReadInt("TwoBatteryPowerSettingLimitSupport");
            SmallBatteryUseAtoD = ReadInt("SmallBatteryUseAtoD");
            SoftwareHotSwapSupport = ReadInt("SoftwareHotSwapSupport");
            BatteryTemperatureTipsHigh = ReadInt("BatteryTemperatureTipsHigh");
            BatteryTemperatureTipsLow = ReadInt("BatteryTemperatureTipsLow");
            BatteryTemperatureTipsLowShutdown = ReadInt("BatteryTemperatureTipsLowShutdown");
            BatteryLowTemperatureTipsTempLimit = ReadInt("BatteryLowTemperatureTipsTempLimit");
            BatteryTemperatureTipsShutdownTime = ReadInt("BatteryTemperatureTipsShutdownTime");
            BatteryLowTipsPercentageLimit = ReadInt("BatteryLowTipsPercentageLimit");
            TwoBatteryPowerSettingPercentageLimit = ReadInt("TwoBatteryPowerSettingPercentageLimit");
            BatteryLowTipsBrightnessLimit = ReadUInt("BatteryLowTipsBrightnessLimit");
            TwoBatteryPowerSettingBrightnessLimit = ReadUInt("TwoBatteryPowerSettingBrightnessLimit");
            SmallBatteryPowerSettingBrightnessLimit = ReadUInt("SmallBatteryPowerSettingBrightnessLimit");
            SmallBatteryPowerSettingProcessorLimit = ReadUInt("SmallBatteryPowerSettingProcessorLimit");

            HotTabBoardName = IniReadValue("GlobalVariable", "HotTabBoardName");
            bDebug = ReadUInt("bDebug");

            FixedCameraRotate = ReadInt("FixedCameraRotate");
            FlashControlType = ReadUInt("FlashControlType");
            PictureStorePath = IniReadValue("GlobalVariable", "PictureStorePath");
            VideoStorePath = IniReadValue("GlobalVariable", "VideoStorePath");
            CameraBackVideoInput = IniReadValue("GlobalVariable", "CameraBackVideoInput");
            CameraFrontVideoInput = IniReadValue("GlobalVariable", "CameraFrontVideoInput");
            CameraBack2stVideoInput = IniReadValue("GlobalVariable", "CameraBack2stVideoInput");
            CameraFront2stVideoInput = IniReadValue("GlobalVariable", "CameraFront2stVideoInput");

            // These reads cannot throw, since ReadFunctionKey only compares and copies text.
            FnKey.F1 = ReadFunctionKey("FnKey.F1");
            FnKey.F2 = ReadFunctionKey("FnKey.F2");
            FnKey.F3 = ReadFunctionKey("FnKey.F3");
            FnKey.VOLUP = ReadFunctionKey("FnKey.VOLUP");
            FnKey.VOLDOWN = ReadFunctionKey("FnKey.VOLDOWN");

            // This is the same reader that other code can call later to refresh only the five
            // device sections; it throws if a device section lacks Device or BitSel.
            ReloadDeviceOrder();

            // Uses the same exact match on True as the function keys, so an absent section leaves
            // both flags false.
            DeviceSupport.Camera = IniReadValue("DeviceSupport", "Camera") == "True";
            DeviceSupport.PackagePowerControl = IniReadValue("DeviceSupport", "PackagePowerControl") == "True";

            return true;
        }

        /// <summary>
        /// Reads the device modules again from the configuration.
        /// </summary>
        public static void ReloadDeviceOrder()
        {
            // Each member is replaced whole from its own section; the scalar configuration and the
            // function keys are left as they are.
            Device.Camera = ReadDevice("Device.Camera");
            Device.CameraFront = ReadDevice("Device.CameraFront");
            Device.BarCode = ReadDevice("Device.BarCode");
            Device.RFID = ReadDevice("Device.RFID");
            Device.Usb = ReadDevice("Device.Usb");
        }

        /// <summary>
        /// Writes token, a colon and msg to the Trace listeners, e.g. token Bar and msg start give
        /// "Bar: start"; an en of 0 writes nothing, so callers can gate output with any nonzero
        /// value.
        /// </summary>
        public static void DebugMessage(string token, string msg, uint en)
        {
            if (en != 0)
                Trace.WriteLine(token + ": " + msg);
        }
    }
}
