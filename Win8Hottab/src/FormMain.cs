/*
 * Runs a narrow, borderless, always-on-top side bar whose buttons open child forms for shortcuts,
 * camera, device power, settings and rotation. It is hidden at start and shown or hidden through
 * HidenShowForm. The constructor runs the start-up steps in a fixed order: stop stale helper
 * processes, read WMI and the config file, write registry defaults, apply brightness, build the
 * child forms and start the keyboard hook on its own thread. WndProc then turns hardware-button
 * messages (0x8000 + n), registered broadcast messages and Windows power and display messages into
 * actions. Function-key actions are names stored in the registry and carried out by
 * Process_Execute. Four WinForms timers keep the bar in place, hide it after about a minute,
 * restart the light-sensor helper and check the docking VGA state after device changes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.IO;
using Microsoft.Win32;
using GlobalVar;


namespace Win8Hottab
{
	public partial class FormMain : Form
	{
		
		#region Check UHF RFID
		
		//Check UHF RFID
		public static uint CheckExtModuleType
        {
            // Passes straight through to GlobalVariable.ExtModuleType, so the 1 or 2 picked by
            // CheckExtModuleRegistry is what CheckExtModule and any other reader of that global
            // see.
            get { return GlobalVariable.ExtModuleType; }
            set { GlobalVariable.ExtModuleType = value; }
        }
        
        #endregion
        
		#region Define

		/// <summary>
		/// Passed as the last argument of every GlobalVariable.DebugMessage call in this class; it
		/// is only ever 0 here.
		/// </summary>
		uint formMainDebug = 0;
		/// <summary>
		/// Makes FormMain_Load call UnlockFunctionButton only on the first load; after a resume
		/// from sleep, WndProc calls UnlockFunctionButton directly.
		/// </summary>
		bool firstInitinal = false;

		// Auto Show or not
		public static bool isBatteryLowTips = true;
		public static bool isBatteryLowTempTips = true;

		/// <summary>
		/// Static and created in InitializeRegistry. The static CheckExtModuleRegistry,
		/// AppliedBrightness, FormDevice and the WndProc handlers all use it, so nothing that reads
		/// the registry may run before InitializeRegistry.
		/// </summary>
		public static HotTabRegistry registryHandler;
		/// <summary>
		/// Used in InitializeWMIHandler to read OS, BIOS, board and processor data at start-up.
		/// </summary>
		private HotTabWMIInformation wmiHandler;
		private string ProcessorName;
		/// <summary>
		/// Runs InitializeHotTabHook, which gives FormHotTabHook its own message loop apart from
		/// this form's UI thread.
		/// </summary>
		private Thread threadHotTabHook;
		private FormHotTabHook formHotTabHook;

		// Message From Software
		public static int msg_rfid = HotTabDLL.RegisterWindowMessage("WM_RFID");
		public static int msg_wm_barcode = HotTabDLL.RegisterWindowMessage("WM_BARCODE");
		public static int msg_wm_touchmode = HotTabDLL.RegisterWindowMessage("WM_TOUCHMODE");
		public static int msg_uhf = HotTabDLL.RegisterWindowMessage("WM_UHF");
		public static int msg_wm_docking_vga = HotTabDLL.RegisterWindowMessage("WM_DOCKING_VGA_CONRTOL");
		public static int msg_wm_camera = HotTabDLL.RegisterWindowMessage("WM_CAMERA");

		/// <summary>
		/// Static, so other forms can reach it. Suspend disposes it, and both the resume branch of
		/// WndProc and the Device button rebuild it when it is null or disposed.
		/// </summary>
		public static FormDevice formDevice;
        private FormRotation formRotation;
        private FormShortCut formShortCut;
        public static FormSetting formSetting;

        /// <summary>
        /// The popup forms for volume and brightness. The F1 and F2 handlers treat Opacity != 0 as
        /// "popup showing" and then turn those keys into down and up steps for that popup.
        /// </summary>
        public static FormNewVolume formVolume;
        public static FormNewBrightness formBrightness;
        public static FormTouchMode formTouchMode;

        public static FormBatteryLowTrip formBatteryLowTrip;
        public static FormBatteryLowTempTrip formBatteryLowTempTrip;
        public static FormBatteryThermalMsg formBatteryThermalMsg;

        //SoftwareDebug
        public static bool IsInitializingCamera = false;

        //Sensor Hub
        public static bool IsSensorHubExist = false;

        /// <summary>
        /// bS3Status is true from PBT_APMSUSPEND until the resume branch finishes, and
        /// sensorhubTimer_Tick does not start the light-sensor helper while it is set.
        /// bS3WedgeReload stays true after a suspend until the next bar click restarts the scanner
        /// helpers in Picture_Click.
        /// </summary>
        public static bool bS3Status = false;
        public static bool bS3WedgeReload = false;

        public static bool bBarCodeCheck = false;
        public static bool bBarCodeExist = false;
        public static bool bRFIDCheck = false;
        public static bool bRFIDExist = false;

        //IntelligentBarcodeTriggerType
        public static int iBarcodeTriggerTypeAutoSel = 0;

        //Touch
        public static bool bTouchModeSupport = false;
        
        //User Permission
        public static bool isAdministrator = true;

        //Package Power
        public static PackeagePowerClass ppc;

        //Brightness
        public static uint iBrightnessLength;
                /// <summary>
                /// Loaded in FormMain_Shown from the SmallBatteryPowerSetting registry values,
                /// whose defaults InitializeRegistry writes; iBrightnessLength is filled by
                /// AppliedBrightness.
                /// </summary>
                public static uint iBrightnessLevel_AC = 0;
        public static uint iBrightnessLevel_Battery = 0;
        /// <summary>
        /// While true, the 0x8000 + 81 message no longer triggers the light-sensor event.
        /// </summary>
        public static bool bOnlySmallBatteryUseStatus = false;

        //Processor
        public static uint iMaximumProcessor_AC = 0;
        public static uint iMaximumProcessor_Battery = 0;
        public static uint iMinimumProcessor_AC = 0;
        public static uint iMinimumProcessor_Battery = 0;

        //DC or AC
        public static bool isDCCharging = false;
        public static bool isDCChargingTmp = false;

        //FormWidth
        int iFormWidth = 30;
        /// <summary>
        /// Top of the button panel, worked out from the primary screen height by timerLocation_Tick
        /// and HidenShowForm.
        /// </summary>
        int dispearPanelLoc = 0;

        public static bool isRotationLock = false;

        /// <summary>
        /// Filled from WMI in InitializeWMIHandler. It decides whether DPI auto-sizing is switched
        /// on and whether the scanner helpers are restarted after sleep.
        /// </summary>
        public static bool IsWin8 = false;
        
        /// <summary>
        /// Lets the InternetExplorer action fall back to Edge when Internet Explorer is not
        /// installed.
        /// </summary>
        public static bool IsWin10_1809 = false;

        //Touch Mode
        public int iTouchMode = 0;

        //Docking VGA
        public int iDockingVGATimerCount = 0;
        /// <summary>
        /// Set while this form pushes a docking state and cleared again in the same tick once the
        /// countdown stays at 0.
        /// </summary>
        bool bDockingLock = false; 
        
        #endregion

        /// <summary>
        /// Each start-up step relies on the ones before it. WMI fills GlobalVariable fields, the
        /// config load supplies the flags that every later step reads, and touch support must be
        /// known before the registry defaults are written because the F1 long-press default depends
        /// on it.
        /// </summary>
        public FormMain()
		{
			Trace.Write("HottabLoadStart()");
            // Stops helper programs left over from an earlier session before this instance starts
            // its own.
            InitKillProcess();

            InitializeComponent();

            // 90 pixels wide and as tall as the working area of the primary screen; the timers and
            // HidenShowForm later move it and set its width.
            this.Size = new System.Drawing.Size(90, Screen.PrimaryScreen.WorkingArea.Height);
			//Kill Process if End Task
			Microsoft.Win32.SystemEvents.SessionSwitch += new SessionSwitchEventHandler(SystemEvents_SessionSwitch);

            // Ends the process with code 1 when the BIOS version is empty, the driver is missing
            // or any of these calls throws, so nothing after this line runs on unsupported
            // hardware.
            InitializeWMIHandler();

            // Loads the configuration file into GlobalVariable; on failure the process exits after
            // a warning box.
            InitGlobalVariable();

            CheckUserPermission();

			#region TouchMode

			// If the touch controller cannot be set up, touch support is switched off in the
			// global config and the device list is rebuilt so no touch entry appears.
			if (GlobalVariable.TouchSetSupport == 1)
			{
				bTouchModeSupport = HotTabDLL.TouchModeInit();
	
				if (!bTouchModeSupport)
				{
					GlobalVariable.TouchSetSupport = 0;
					GlobalVariable.ReloadDeviceOrder();
				}
			}
            #endregion



            // Must come before AppliedBrightness, InitializeForm and CheckExtModuleRegistry, which
            // all read through registryHandler.
            InitializeRegistry();

            // Gives isDCCharging its first value, which AppliedBrightness needs to pick the
            // Battery or AC brightness key.
            InitializeDCCharging();

            // Sets IsSensorHubExist, which InitializeForm reads to decide whether the rotation
            // panel is shown and the sensor-hub timer is started.
            InitDevice();

            InitPackeagePower();

			AppliedBrightness();

            // Needs registryHandler, because FormDevice is built with it.
            InitializeForm();

            // Starts the hook thread; its form runs on that thread, not on this form's UI thread.
            InitializeHook();

			

            HotTabDLL.InitinalLocationWidth(iFormWidth, this);

			// Picks the extension module type from the registry before CheckExtModule stops the
			// process of the other type and starts the chosen one.
			CheckExtModuleRegistry();

			CheckExtModule();

            // With the WS_EX_COMPOSITED style from CreateParams, these styles make the form draw
            // everything itself into an off-screen buffer to cut flicker.
            this.SetStyle(ControlStyles.UserPaint, true);				// handle the paint action yourself
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);	// don't allow background paint
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);	// double buffer by default

            // On systems other than Windows 8, the form switches to DPI scaling and sizes itself
            // to its content.
            if (!IsWin8)
            {
				this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
				this.AutoSize = true;
            }

        }

        /// <summary>
        /// Checks every running process against each name fragment with a case-sensitive substring
        /// test, so a name that merely contains a fragment, such as "UHFReader2", is also killed.
        /// It is called at start-up and again when the session is locked or ended.
        /// </summary>
        private void InitKillProcess()
        {            
            Process[] process = Process.GetProcesses();
            for (int i = 0; i < process.Length; i++)
            {
                Process p = process[i];
                // Mono reads a process name only when asked: one that ended after GetProcesses throws.
                try {
                if (p.ProcessName.Contains("Hottab_Win10")) p.Kill();
                if (p.ProcessName.Contains("WinSet")) p.Kill();
                if (p.ProcessName.Contains("ScannerManager")) p.Kill();
                if (p.ProcessName.Contains("Ignition_Control")) p.Kill();
                if (p.ProcessName.Contains("WMCamera")) p.Kill();
                if (p.ProcessName.Contains("EA30Scan")) p.Kill();
                if (p.ProcessName.Contains("SE4500DLScan")) p.Kill();
                if (p.ProcessName.Contains("OpticonBarcodeScan")) p.Kill();
                if (p.ProcessName.Contains("RF521Scan")) p.Kill();
                if (p.ProcessName.Contains("M360Scan")) p.Kill();
                if (p.ProcessName.Contains("UHF_RFID")) p.Kill();
                if (p.ProcessName.Contains("UHFReader")) p.Kill();
                } catch (InvalidOperationException) { }
			}
        }
        //Kill Process if End Task
        private void SystemEvents_SessionSwitch(object sender, SessionSwitchEventArgs e)
        {
            try
            {
                switch (e.Reason)
                {
                    case SessionSwitchReason.ConsoleDisconnect:
                    case SessionSwitchReason.SessionLogoff:
                    case SessionSwitchReason.SessionLock:
                        {
							InitKillProcess();
							HotTabDLL.HotTabServiceReset();
                            Environment.Exit(Environment.ExitCode);
                            break;
                        }
                    case SessionSwitchReason.ConsoleConnect:
                    case SessionSwitchReason.SessionLogon:
                    case SessionSwitchReason.SessionUnlock:
                        {
                            break;
                        }
                }
            }
            catch { }
        }

		// User Permission
		private void CheckUserPermission()
		{
			// Only the value 1 takes away administrator rights; any other value keeps them.
			if(GlobalVariable.UserPermissionLock == 1)
			{
				isAdministrator = false;
			}
			else
			{
				isAdministrator = true;
			}
		}

        /// <summary>
        /// Runs after the constructor and before the form is first shown. It ends by setting
        /// Opacity to 0, so the bar stays invisible until HidenShowForm shows it.
        /// </summary>
        private void FormMain_Load(object sender, EventArgs e)
        {
            if (!firstInitinal)
            {
                UnlockFunctionButton();
                firstInitinal = true;

            }

            HotTabDLL.InitinalLocationWidth(iFormWidth, this);

            // The panel sits at x = 5 and is 59 wide, so its right edge is 64; when that is past
            // the form width, the width becomes 64 + 5 = 69 and is applied again.
            if (dispearPanel.Right > this.Width)
            {
                iFormWidth = dispearPanel.Right + 5;
                HotTabDLL.InitinalLocationWidth(iFormWidth, this);
            }

            // This sets CameraPanel.Visible again, after InitializeForm. When neither camera is
            // active the panel is hidden and the lower panels move up by its slot: Device from 180
            // to 90, Setting to 90 + 110 = 200 and Rotation to 200 + 90 = 290. The steps are each
            // panel's height (90 and 70) plus a gap of 20.
            if (!(GlobalVariable.Device.Camera.Active || GlobalVariable.Device.CameraFront.Active))
            {
                CameraPanel.Visible = false;
                DevicePanel.Top = CameraPanel.Top;
                SettingPanel.Top = DevicePanel.Top + 110;
                RotationPanel.Top = SettingPanel.Top + 90;
            }
            else
            {
                CameraPanel.Visible = true;
            }


            this.Opacity = 0;
        }

        private void FormMain_Shown(object sender, EventArgs e)
        {
            // Puts back the touch mode saved in the registry. InitializeRegistry always writes a
            // default for TouchMode, but int.Parse throws if the stored text is not a number.
            if (GlobalVariable.TouchSetSupport == 1)
            {
                if (formDevice != null)
                {
                    formDevice.setTouchMode(bTouchModeSupport);

                    if (bTouchModeSupport)
                    {
                        string sMode = "";
                        registryHandler.RegistryRead("TouchMode", ref sMode);
                        int itmp = int.Parse(sMode);

                        HotTabDLL.SetTouchMode((byte)itmp);

                        iTouchMode = itmp;
                    }
                }
            }
            else
            {
                if (formDevice != null)
                    formDevice.setTouchMode(false);
            }

            // Each value is read from a key that InitializeRegistry fills with a default ("False",
            // "100" or "5") if it is missing. Convert throws on text that is not a boolean or not
            // a number from 0 to 65535.
            string sRes = "";
            registryHandler.RegistryRead("SmallBatteryPowerSettingStatus", ref sRes);
			bOnlySmallBatteryUseStatus = Convert.ToBoolean(sRes);

			sRes = "";
			registryHandler.RegistryRead("SmallBatteryPowerSettingBrightness_Battery", ref sRes);
			iBrightnessLevel_Battery = Convert.ToUInt16(sRes);

			sRes = "";
			registryHandler.RegistryRead("SmallBatteryPowerSettingBrightness_AC", ref sRes);
			iBrightnessLevel_AC = Convert.ToUInt16(sRes);

			sRes = "";
			registryHandler.RegistryRead("SmallBatteryPowerSettingMaximumProcessor_Battery", ref sRes);
			iMaximumProcessor_Battery = Convert.ToUInt16(sRes);

			sRes = "";
			registryHandler.RegistryRead("SmallBatteryPowerSettingMaximumProcessor_AC", ref sRes);
			iMaximumProcessor_AC = Convert.ToUInt16(sRes);

			sRes = "";
			registryHandler.RegistryRead("SmallBatteryPowerSettingMinimumProcessor_Battery", ref sRes);
			iMinimumProcessor_Battery = Convert.ToUInt16(sRes);

			sRes = "";
			registryHandler.RegistryRead("SmallBatteryPowerSettingMinimumProcessor_AC", ref sRes);
			iMinimumProcessor_AC = Convert.ToUInt16(sRes);

            // A status of -2 means no dongle is docked and nothing is sent. Otherwise the docking
            // state is pushed only when the status and the FormDevice option disagree: -1 with the
            // option on, or 0 with it off. The detect timer then starts and handles later device
            // changes.
            if (GlobalVariable.DockingVGASupport == 1)
            {
                int iStatus = HotTabDLL.CheckDockingVGAStatus();

                if (iStatus == -2)
                {
                    //not dock VGA dongle
                }
                else if (iStatus == -1 && formDevice.IsTurnOnDockingVGA)
                {
                    HotTabDLL.SetDockingStatus(formDevice.IsTurnOnDockingVGA);
                }
                else if (iStatus == 0 && !formDevice.IsTurnOnDockingVGA)
                {
                    HotTabDLL.SetDockingStatus(formDevice.IsTurnOnDockingVGA);
                }

                DockingVGADetectTimer.Start();
         
            }
            Trace.Write("HottabLoadFinish()");
        }



		/// <summary>
		/// WS_EX_COMPOSITED makes Windows paint the form and all its child controls bottom to top
		/// into one double-buffered image, so the stacked panels do not flicker while they move.
		/// </summary>
		protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;  // Turn on WS_EX_COMPOSITED
                return cp;
            }
		}

        /// <summary>
        /// Runs every 300 ms from start-up. It reapplies the width and moves the button panel:
        /// screens 400 pixels high or less put it at y = 10, up to 600 it sits at the bottom of the
        /// working area, and taller screens center it. For example, a 1040-pixel working area and a
        /// 472-pixel panel give (1040 - 472) / 2 = 284.
        /// </summary>
        private void timerLocation_Tick(object sender, EventArgs e)
        {
            HotTabDLL.InitinalLocationWidth(iFormWidth, this);

            if (Screen.PrimaryScreen.Bounds.Height <= 400)
                dispearPanelLoc = 10;
            else if (Screen.PrimaryScreen.Bounds.Height <= 600)
                dispearPanelLoc = Screen.PrimaryScreen.WorkingArea.Height - dispearPanel.Height;
            else
                dispearPanelLoc = (Screen.PrimaryScreen.WorkingArea.Height - dispearPanel.Height) / 2;

            dispearPanel.Location = new System.Drawing.Point(5, dispearPanelLoc);
        }

        /// <summary>
        /// Called once on first load and again on every resume from sleep.
        /// </summary>
        private void UnlockFunctionButton()
        {
            HotTabDLL.WinIO_FunctionButtonUnlock();
            return;
        }

		/// <summary>
		/// For most keys the same pattern is used: read, and write a default only when the key is
		/// missing, so values the user has already set are kept. OemSecialVersion and Version are
		/// written on every start. Function-key entries are created only for keys that exist: with
		/// FKeyCount 2, the F1 and F2 entries are written and the F3 ones are not.
		/// </summary>
		void InitializeRegistry()
		{
			string sRes = "";

			registryHandler = new HotTabRegistry();

			#region SoftwareDebug
			// Always overwritten, so the registry shows the OEM variant from the current config.
			registryHandler.RegistryWrite("OemSecialVersion", GlobalVariable.OemSpecialVersion.ToString());
			#endregion

			// F1-F3
			if (!registryHandler.RegistryRead("F1S", ref sRes) && GlobalVariable.FKeyCount >= 1)
			{
					registryHandler.RegistryWrite("F1S", GlobalVariable.FnKey.F1.Short);
			}
			// If touch mode is supported and this is not OEM variant 3, F1 long press defaults to
			// the TouchMode action. The else branch also runs when F1L already exists, so the same
			// rule resets FnKey.F1.Long in memory even though the stored value is left alone.
			if (!registryHandler.RegistryRead("F1L", ref sRes) && GlobalVariable.FKeyCount >= 1)
			{
				if (GlobalVariable.TouchSetSupport == 1 && bTouchModeSupport && GlobalVariable.OemSpecialVersion == 3)
				{
					registryHandler.RegistryWrite("F1L", GlobalVariable.FnKey.F1.Long);
				}
				else if (GlobalVariable.TouchSetSupport == 1 && bTouchModeSupport) 
				{
					registryHandler.RegistryWrite("F1L", "TouchMode");
					GlobalVariable.FnKey.F1.Long = "TouchMode";
				}
				else
					// write normally
					registryHandler.RegistryWrite("F1L", GlobalVariable.FnKey.F1.Long);
			}
			else
			{
				#region SoftwareDebug
				if (GlobalVariable.TouchSetSupport == 1 && bTouchModeSupport && GlobalVariable.OemSpecialVersion != 3 ) 
				{
					GlobalVariable.FnKey.F1.Long = "TouchMode";
				}
				#endregion
			}
            if (!registryHandler.RegistryRead("F2S", ref sRes) && GlobalVariable.FKeyCount >= 2)
            {
                    registryHandler.RegistryWrite("F2S", GlobalVariable.FnKey.F2.Short);
            }
            if (!registryHandler.RegistryRead("F2L", ref sRes) && GlobalVariable.FKeyCount >= 2)
            {
                    registryHandler.RegistryWrite("F2L", GlobalVariable.FnKey.F2.Long);
            }
            if (!registryHandler.RegistryRead("F3S", ref sRes) && GlobalVariable.FKeyCount >= 3)
            {
                    registryHandler.RegistryWrite("F3S", GlobalVariable.FnKey.F3.Short);
            }
            if (!registryHandler.RegistryRead("F3L", ref sRes) && GlobalVariable.FKeyCount >= 3)
            {
                    registryHandler.RegistryWrite("F3L", GlobalVariable.FnKey.F3.Long);
            }

			// The key-lock flags are stored as the text of the config's boolean defaults, such as
			// "True" or "False".
			if (!registryHandler.RegistryRead("NetworkKeylock", ref sRes))
            {
                registryHandler.RegistryWrite("NetworkKeylock", GlobalVariable.FunctionKeyLockDefault.ToString());
            }
            if (!registryHandler.RegistryRead("KeyLockMenu", ref sRes))
            {
                registryHandler.RegistryWrite("KeyLockMenu", GlobalVariable.FunctionKeyLockMenu.ToString());
            }
            if (!registryHandler.RegistryRead("KeyLockF1", ref sRes))
            {
                registryHandler.RegistryWrite("KeyLockF1", GlobalVariable.FunctionKeyLockF1.ToString());
            }
            if (!registryHandler.RegistryRead("KeyLockF2", ref sRes))
            {
                registryHandler.RegistryWrite("KeyLockF2", GlobalVariable.FunctionKeyLockF2.ToString());
            }
            if (!registryHandler.RegistryRead("KeyLockF3", ref sRes))
            {
                registryHandler.RegistryWrite("KeyLockF3", GlobalVariable.FunctionKeyLockF3.ToString());
            }
            if (!registryHandler.RegistryRead("KeyLockVolUp", ref sRes))
            {
                registryHandler.RegistryWrite("KeyLockVolUp", GlobalVariable.FunctionKeyLockVolUp.ToString());
            }
            if (!registryHandler.RegistryRead("KeyLockVolDown", ref sRes))
            {
                registryHandler.RegistryWrite("KeyLockVolDown", GlobalVariable.FunctionKeyLockVolDown.ToString());
            }

            // Rotation UI Rotation state
            if (!registryHandler.RegistryRead("RotationState", ref sRes))
            {
                // The current display orientation is stored only when the DLL call reports
                // success.
                uint OSDirectionState;
                if (HotTabDLL.OK1_Current_OSDirection(out OSDirectionState))
                {
                    registryHandler.RegistryWrite("RotationState", OSDirectionState.ToString());
                }
            }

			#region Brightness
			// These defaults, level 2 on battery and level 6 on AC, are the same values
			// AppliedBrightness falls back to when a stored level is negative.
			if (!registryHandler.RegistryRead("BatteryBrightnessLevel", ref sRes))
            {
                registryHandler.RegistryWrite("BatteryBrightnessLevel", "2");
            }
            if (!registryHandler.RegistryRead("ACBrightnessLevel", ref sRes))
            {
                registryHandler.RegistryWrite("ACBrightnessLevel", "6");
            }

            if (GlobalVariable.AutoBrightnessSupport == 1)
            {
                if (!registryHandler.RegistryRead("AutoBrightnessCtrl", ref sRes))
                {
					// Only written when the device supports automatic brightness; OEM variant 5
					// starts with it off and every other variant with it on.
					if(GlobalVariable.OemSpecialVersion == 5)
						registryHandler.RegistryWrite("AutoBrightnessCtrl", "False");
					else
						registryHandler.RegistryWrite("AutoBrightnessCtrl", "True");
                }
            }
			#endregion

			// Makes sure the eight entries PicIconBox0 to PicIconBox7 exist, each holding a single
			// space when new.
			for (int i = 0; i < 8; ++i)
            {
                if (!registryHandler.RegistryRead("PicIconBox" + i, ref sRes))
                {
                    registryHandler.RegistryWrite("PicIconBox" + i, " ");
                }
            }

            // Other status written in Registry when Hottab runs first
            if (!registryHandler.RegistryRead("AutoRotationCtrl", ref sRes))
            {
                registryHandler.RegistryWrite("AutoRotationCtrl", "True");
            }

            // COM Port
            #region BarCodePort & BarCodeSel & BarCodePowerOnly
			if (GlobalVariable.BarcodeType == 1)
			{
				// The port number is taken from the configured location by removing the first
				// "COM": "COM3" becomes "3" and is stored as "3". Without "COM" nothing is
				// written. What is left must be a number from 0 to 255, or Convert.ToByte throws.
				// The three branches differ only in key name, for barcode types 1, 2 and 3; any
				// other type writes no port.
				if (!registryHandler.RegistryRead("OpticonBarcodeScan_PortName", ref sRes))
				{
					string strtmp = "";
					byte PortName = 15;
					int iStart = GlobalVariable.BarcodeCOMLocation.IndexOf("COM", 0);
					if (iStart >= 0)
					{
						strtmp = GlobalVariable.BarcodeCOMLocation.Remove(iStart, 3);
						PortName = Convert.ToByte(strtmp);
						registryHandler.RegistryWrite("OpticonBarcodeScan_PortName", PortName.ToString());
					}
				}
			}
			else if (GlobalVariable.BarcodeType == 2)
			{
				if (!registryHandler.RegistryRead("EA30Scan_PortName", ref sRes))
				{
					string strtmp = "";
					byte PortName = 15;
					int iStart = GlobalVariable.BarcodeCOMLocation.IndexOf("COM", 0);
					if (iStart >= 0)
					{
						strtmp = GlobalVariable.BarcodeCOMLocation.Remove(iStart, 3);
						PortName = Convert.ToByte(strtmp);
						registryHandler.RegistryWrite("EA30Scan_PortName", PortName.ToString());
					}
				}
			}
			else if (GlobalVariable.BarcodeType == 3)
			{
				if (!registryHandler.RegistryRead("SE4500DLScan_PortName", ref sRes))
				{
					string strtmp = "";
					byte PortName = 15;
					int iStart = GlobalVariable.BarcodeCOMLocation.IndexOf("COM", 0);
					if (iStart >= 0)
					{
						strtmp = GlobalVariable.BarcodeCOMLocation.Remove(iStart, 3);
						PortName = Convert.ToByte(strtmp);
						registryHandler.RegistryWrite("SE4500DLScan_PortName", PortName.ToString());
					}
				}
			}
			#endregion
  
			#region TouchMode
			if (!registryHandler.RegistryRead("TouchMode", ref sRes))
			{
				registryHandler.RegistryWrite("TouchMode", GlobalVariable.TouchModeDefault.ToString());
			}
			#endregion

            if (!registryHandler.RegistryRead("UHF_PortName", ref sRes))
            {
				registryHandler.RegistryWrite("UHF_PortName", GlobalVariable.ExtModuleCOMLocation);
            }   

            // UHF RFID Module Type
            if (!registryHandler.RegistryRead("UHF_ExtModuleType", ref sRes))
            {
				registryHandler.RegistryWrite("UHF_ExtModuleType", GlobalVariable.ExtModuleType.ToString()); 
            }

            // UHF RFID M800 Power
            if (!registryHandler.RegistryRead("UHF_RfPower", ref sRes))
            {
				registryHandler.RegistryWrite("UHF_RfPower", GlobalVariable.UhfRfidPowerM800);       
            }

            // Connect BarCode Module
            if (!registryHandler.RegistryRead("isBarcodeConnected", ref sRes))
            {
				// For the three "connected" flags, a stored value overrides the config, and the
				// config value is written only when the key is missing. Convert.ToBoolean throws
				// if the stored text is not "True" or "False".
				if (GlobalVariable.isBarcodeConnected) registryHandler.RegistryWrite("isBarcodeConnected", "True");
				else registryHandler.RegistryWrite("isBarcodeConnected", "False");
            }
            else GlobalVariable.isBarcodeConnected = Convert.ToBoolean(sRes);

            // Connect RFID Module
            if (!registryHandler.RegistryRead("isRfidConnected", ref sRes))
            {
				if (GlobalVariable.isRfidConnected) registryHandler.RegistryWrite("isRfidConnected", "True");
				else registryHandler.RegistryWrite("isRfidConnected", "False");
            }
            else GlobalVariable.isRfidConnected = Convert.ToBoolean(sRes);

            // Connect Extension Module
            if (!registryHandler.RegistryRead("isExtModuleConnected", ref sRes))
            {
				if (GlobalVariable.isExtModuleConnected) registryHandler.RegistryWrite("isExtModuleConnected", "True");
				else registryHandler.RegistryWrite("isExtModuleConnected", "False");
            }
            else GlobalVariable.isExtModuleConnected = Convert.ToBoolean(sRes);

			#region Only Small Battery Power Setting
			if (!registryHandler.RegistryRead("SmallBatteryPowerSettingStatus", ref sRes))
			{
				registryHandler.RegistryWrite("SmallBatteryPowerSettingStatus", "False");
			}

			if (!registryHandler.RegistryRead("SmallBatteryPowerSettingBrightness_Battery", ref sRes))
			{
				registryHandler.RegistryWrite("SmallBatteryPowerSettingBrightness_Battery", "100");
			}

			if (!registryHandler.RegistryRead("SmallBatteryPowerSettingBrightness_AC", ref sRes))
			{
				registryHandler.RegistryWrite("SmallBatteryPowerSettingBrightness_AC", "100");
			}

			if (!registryHandler.RegistryRead("SmallBatteryPowerSettingMaximumProcessor_Battery", ref sRes))
			{
				registryHandler.RegistryWrite("SmallBatteryPowerSettingMaximumProcessor_Battery", "100");
			}

			if (!registryHandler.RegistryRead("SmallBatteryPowerSettingMaximumProcessor_AC", ref sRes))
			{
				registryHandler.RegistryWrite("SmallBatteryPowerSettingMaximumProcessor_AC", "100");
			}

			if (!registryHandler.RegistryRead("SmallBatteryPowerSettingMinimumProcessor_Battery", ref sRes))
			{
				registryHandler.RegistryWrite("SmallBatteryPowerSettingMinimumProcessor_Battery", "5");
			}

			if (!registryHandler.RegistryRead("SmallBatteryPowerSettingMinimumProcessor_AC", ref sRes))
			{
				registryHandler.RegistryWrite("SmallBatteryPowerSettingMinimumProcessor_AC", "5");
			}
			#endregion

			#region Battery Low Tips
			if (!registryHandler.RegistryRead("BatteryLowTips", ref sRes))
			{
				registryHandler.RegistryWrite("BatteryLowTips", "True");
			}
			#endregion

			#region Check Update
			if(!registryHandler.RegistryRead("CHECK_UPDATE", ref sRes))
			{
				registryHandler.RegistryWrite("CHECK_UPDATE", "FALSE");
			}
			#endregion


			// VOLUP
			if (!registryHandler.RegistryRead("VOLUP", ref sRes))
		    {
				// Stored in upper case because WndProc compares the config value, after ToUpper,
				// with "BRIGHTNESS" to decide what the volume keys do.
				registryHandler.RegistryWrite("VOLUP", GlobalVariable.FnKey.VOLUP.Short.ToUpper());
		    }
			// VOLDOWN
			if (!registryHandler.RegistryRead("VOLDOWN", ref sRes))
		    {
				registryHandler.RegistryWrite("VOLDOWN", GlobalVariable.FnKey.VOLDOWN.Short.ToUpper());
		    }

            // Version
            registryHandler.RegistryWrite("Version", this.GetApplicationVersion());
        }

		public string GetApplicationVersion()
        {
			char[] charSeparators = new char[] { '.' }; 
			string[] ApplicationVersionValue = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString().Split(charSeparators);
			return ApplicationVersionValue[0] + "." + ApplicationVersionValue[1] + "." + ApplicationVersionValue[2];
        }

        private void InitializeWMIHandler()
        {
            wmiHandler = new HotTabWMIInformation();
            try
            {
                // These WMI results are copied into HotTabDLL and GlobalVariable for the rest of
                // the program to read.
                HotTabDLL.OSName = wmiHandler.Get_OSName();

                IsWin8 = HotTabWMIInformation.IsWindows8;
                
                GlobalVariable.sBIOSVersion = wmiHandler.GetWMI_BIOSVersion();
                GlobalVariable.sUnitsSN = wmiHandler.GetWMI_BIOSSerialNumber();
                GlobalVariable.sUnitsSN_full = wmiHandler.GetWMI_BIOSSerialNumberFull();
				GlobalVariable.sMainBoardVersion = wmiHandler.GetWMI_BIOSMainBoard();
                IsWin10_1809 = wmiHandler.IsWindows10_1809();
                // get os to global variable
                HotTabRegistry.RegistryRead("SOFTWARE", "OSVersion",ref GlobalVariable.OSVersion);

                // An empty BIOS version is taken to mean WMI data is unavailable, and the process
                // exits with code 1.
                if (GlobalVariable.sBIOSVersion == "")
                {
                    // No WMI exist
                    Environment.Exit(1);
                }
                if (!HotTabDLL.CheckWMMIODriverInstall())
                {
                    // No driver exist
                    Environment.Exit(1);
                }
                // The EC version is read and the HotTab service is told to continue only after the
                // driver check has passed.
                HotTabDLL.WinIO_GetECVersion(out GlobalVariable.sECVersion);
                HotTabDLL.HotTabServiceContinue();

            }
            catch
            {
                // A WMI or driver call that throws ends the program, as a missing WMI or driver does.
                Environment.Exit(1);
            }
            // Read outside the try, so an exception here is not turned into an exit.
            ProcessorName = wmiHandler.Get_ProcessorName();
        }


        private void InitializeDCCharging()
        {
			// DC or AC status
			isDCCharging = PowerManagerDLL.IsDCCharging();
            // Starts the copy equal to the live value, so the first power-status message does not
            // count as a change.
            isDCChargingTmp = isDCCharging;
        }

        private void InitializeForm()
        {
            // Each child form is created only when it is missing or disposed, so calling this
            // again does not make duplicates; all four are then hidden until a bar button opens
            // one.
            if (formRotation == null || formRotation.IsDisposed)
                formRotation = new FormRotation();
			if (formSetting == null || formSetting.IsDisposed)
				formSetting = new FormSetting();
            if (formDevice == null || formDevice.IsDisposed)
                formDevice = new FormDevice(registryHandler);
            if (formShortCut == null || formShortCut.IsDisposed)
                formShortCut = new FormShortCut();
            if (formVolume == null || formVolume.IsDisposed)
                formVolume = new FormNewVolume();
            if (formBrightness == null || formBrightness.IsDisposed)
                formBrightness = new FormNewBrightness();

            // hide dialog if main dialog hide
            formDevice.HideForm();
            formRotation.HideForm();
			formSetting.HideForm();
            formShortCut.HideForm();

			// For OEM variant 5 only, users without administrator rights do not get the Camera,
			// Device and Setting panels.
			if (GlobalVariable.OemSpecialVersion == 5)
			{
				CameraPanel.Visible = isAdministrator;
				DevicePanel.Visible = isAdministrator;
				SettingPanel.Visible = isAdministrator;
			}


            // On Windows 7 the rotation panel is shown whether or not a sensor hub exists. On
            // other systems a sensor hub starts the one-second sensor timer with the count already
            // at 900, so the first tick starts WakeLightSensor.exe at once.
            if (IsSensorHubExist)
            {
				if (HotTabWMIInformation.IsWindows7)
				{
					RotationPanel.Visible = true;
				}
                else
                {
                    sensorhubTimer.Start();
                    iSensorHubCount = 900;
                }
            }
            else
            {
				if (HotTabWMIInformation.IsWindows7)
				{
					RotationPanel.Visible = true;
					
				}
            }

        }

        private void InitializeHook()
        {
            // Thread is not marked as a background thread, so it keeps the process alive until its
            // form's message loop ends or Environment.Exit is called.
            threadHotTabHook = new Thread(new ThreadStart(InitializeHotTabHook));
            threadHotTabHook.Start();
        }

        private void InitializeHotTabHook()
        {

            try
            {
                // The hook form is made invisible and hidden from the taskbar before
                // Application.Run starts its message loop on this thread; the error box, too,
                // appears on this thread.
                formHotTabHook = new FormHotTabHook(true);
                formHotTabHook.ShowInTaskbar = false;
                formHotTabHook.Visible = false;
                formHotTabHook.Opacity = 0;
				Application.Run(formHotTabHook);

            }
            catch
            {
                MessageBox.Show("Can't Open UserActivityHook");
            }
        }
        
        private void InitGlobalVariable()
		{
			// Must succeed before any other code reads configuration from GlobalVariable; on
			// failure a warning is shown and the process exits with code 1.
			if (!GlobalVariable.Load_HottabCfg())
            {
                MessageBox.Show("HottabCfg.ini not exist!", "Warning");
                Environment.Exit(1);
			}
			
        }

		void InitDevice()
		{
			
			#region Device
			// Sensor Hub
			switch (GlobalVariable.SensorHubExist)
			{
				// Value 2 makes the bar act as if a sensor hub is there (rotation panel, sensor
				// timer, restart on resume) while HotTabDLL is told there is none. Any other value
				// leaves both settings as they were.
				case 0: //"false";
					IsSensorHubExist = false;
					HotTabDLL.IsSensorHubExist = IsSensorHubExist;
					break;
				case 1: //"true";
					IsSensorHubExist = true;
					HotTabDLL.IsSensorHubExist = IsSensorHubExist;
					break;
                case 2: //true for taskbar, but false for DLL
                    IsSensorHubExist = true;
                    HotTabDLL.IsSensorHubExist = false;
                    break;
            }

			#endregion
		}

		void InitPackeagePower()
		{
			if (GlobalVariable.DeviceSupport.PackagePowerControl)
			{
				// The helper is started before its temperature limit, detection time and count are
				// set. A PL2 limit is applied only when the configured value is nonzero, and the
				// resume path applies it again.
				ppc = new PackeagePowerClass();
				ppc.Start();
				ppc.IsCPUTempLimit = GlobalVariable.PackagePowerSettingTemperatureLimit;
				ppc.IsDetectionTime = GlobalVariable.PackagePowerSettingTime;
				ppc.IsDetectionCount = GlobalVariable.PackagePowerSettingCount;

				if (GlobalVariable.PackagePowerPL2LimitWatt != 0)
					ppc.SetCPUPL2((byte)GlobalVariable.PackagePowerPL2LimitWatt);
			}
		}

		void AppliedBrightness()
		{
			//auto applied current brightness
			HotTabDLL.WinIO_GetEC_BrightnessLength(out iBrightnessLength);
			string strtmp = "";
			// Reads the stored level for the current power source. int.Parse throws on text that
			// is not a number; a negative level is replaced by 2 on battery or 6 on AC and saved
			// before it is applied through this window's handle.
			if (isDCCharging) registryHandler.RegistryRead("BatteryBrightnessLevel", ref strtmp);
			else registryHandler.RegistryRead("ACBrightnessLevel", ref strtmp);
			int itmp = int.Parse(strtmp);
			if (itmp < 0)
			{
				if (isDCCharging)
				{
					itmp = 2;
					registryHandler.RegistryWrite("BatteryBrightnessLevel", "2");
				}
				else
				{
					itmp = 6;
					registryHandler.RegistryWrite("ACBrightnessLevel", "6");
				}
			}
			HotTabDLL.InitBrightness(this.Handle, (uint)itmp);
		}

        /// <summary>
        /// Every handler runs inside one try whose catch swallows all exceptions, so a failing
        /// handler never stops the message from reaching base.WndProc. The key-lock checks are
        /// different: their early return skips base.WndProc for that message.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            uint OSDirectionState = 0; int iRes =0; 
			string sTypeSel = "", strtmp = "";
			bool bPowerChanged = false;
			bool bNetworkBarCode = false;
			string networkBarCode = "";

			try
			{
				#region Touch

				//Touch Mode
				if (msg_wm_touchmode == m.Msg)
				{
					// Only wParam 0 is handled. The lParam values 0x80 to 0x82 set mode 0 to 2 and
					// save it; the other listed events are accepted and ignored. The broadcast
					// that Process_Execute sends after a mode change carries 0x60 + mode, which
					// matches no case here, so it does not write the mode again.
					int iType = m.WParam.ToInt32();
					switch (iType)
					{
						case 0x0:
							//write last mode

							int iStatus = m.LParam.ToInt32();
							switch (iStatus)
							{
								case 0x70://TOUCH_LOCK_EVENT
									break;
								case 0x71://TOUCH_UNLOCK_EVENT
									break;

								case 0x80://TOUCH_MODE0_EVENT
									iTouchMode = 0;
									registryHandler.RegistryWrite("TouchMode", iTouchMode.ToString());
									break;
								case 0x81://TOUCH_MODE1_EVENT
									iTouchMode = 1;
									registryHandler.RegistryWrite("TouchMode", iTouchMode.ToString());
									break;
								case 0x82://TOUCH_MODE2_EVENT
									iTouchMode = 2;
									registryHandler.RegistryWrite("TouchMode", iTouchMode.ToString());
									break;

								case 0x90://TOUCH_FINGER_EXIST
									break;
								case 0x91://TOUCH_FINGER_leave
									break;
								case 0x92://TOUCH_WAKE_SCREEN
									break;


								}
								break;
						}
				}
				#endregion

				#region Windows Message
				// The numbered 0x8000 + n messages come from the hardware-button side; the rest of
				// the cases are standard Windows messages.
				int iMsg = m.Msg;
                switch (iMsg)
                {
                    // Windows key
                    case (0x8000 + 47)://WM_WIN:
						// 0x5B is the left Windows key. The first call presses it and the second,
						// with flag KEYEVENTF_KEYUP, releases it, so one tap of the Windows key is
						// simulated.
						HotTabDLL.keybd_event(0x5B, 0, 0, 0);
                        HotTabDLL.keybd_event(0x5B, 0, HotTabDLL.KEYEVENTF_KEYUP, 0);
                        break;
                    // minimize all windows
                    case (0x8000 + 17)://WM_CLOSE_ALL:
						{
							// Hides the volume and brightness popups in every case; on Windows 8
							// it also hides the bar and all four child forms.
							formVolume.HideForm();
                        	formBrightness.HideForm();

							if (HotTabWMIInformation.IsWindows8)
							{
								GlobalVariable.HidenShowFormFlag = false;
								HidenShowForm(GlobalVariable.HidenShowFormFlag);
								formDevice.HideForm();
								formRotation.HideForm();
								formSetting.HideForm();
								formShortCut.HideForm();
							}
	                        break;
						}
                    // close dialogs
                    case (0x8000 + 64)://WM_CLOSE_DIALOG:
						formVolume.HideForm();
                        formBrightness.HideForm();
                        break;
                    // Stops the auto-hide countdown and hides the bar without touching the child
                    // forms.
                    case (0x8000 + 72)://WM_RESET_DIALOG_TIMER
                        CloseDialogTimer.Stop();
                        GlobalVariable.HidenShowFormFlag = false;
                        HidenShowForm(GlobalVariable.HidenShowFormFlag);
                        break;
                    // minimize this window
                    case (0x8000 + 16): //WM_CLOSE_HOTTAB:
                        // Toggles the bar. Hiding stops the countdown. Showing first hides the
                        // child forms, then resets CloseDialogCount and starts the one-second
                        // timer, which hides the bar again after about 62 ticks.
                        if (GlobalVariable.HidenShowFormFlag)
                        {
                            CloseDialogTimer.Stop();
                            GlobalVariable.HidenShowFormFlag = false;
                            HidenShowForm(GlobalVariable.HidenShowFormFlag);
                        }
                        else
                        {
                            formDevice.HideForm();
                            formRotation.HideForm();
                            formSetting.HideForm();
                            formShortCut.HideForm();
                            CloseDialogCount = 0;
                            CloseDialogTimer.Start();
                            GlobalVariable.HidenShowFormFlag = true;
                            HidenShowForm(GlobalVariable.HidenShowFormFlag);
                        }
                        break;
                    //-------windows message
                    //wm_powerboardcast
                    case 0x0218://WM_POWERBROADCAST:
                        iRes = m.WParam.ToInt32();
                        switch (iRes)
                        {
                            // Before sleep, the scanner and USB settings of FormDevice are closed
                            // and the form is disposed. The two flags tell the resume branch, the
                            // sensor timer and Picture_Click that a suspend took place.
                            case 4: //PBT_APMSUSPEND
                                bS3Status = true;
                                bS3WedgeReload = true;

                                if (formDevice != null)
                                {
                                    formDevice.BarcodeConfigclose();
                                    formDevice.RFIDConfigclose();
                                    formDevice.USBConfigclose();
                                }
                                formDevice.HideForm();
                                if (formDevice != null) formDevice.Dispose();

                                break;
                            // All three resume reasons share this block. A single wake can deliver
                            // both 18 and 7, and the disposed check stops the second pass from
                            // building another FormDevice.
                            case 6: //PBT_APMRESUMECRITICAL
                            // resume by Power Control Panel
                            // resume by hardware key
                            case 7: //PBT_APMRESUMESUSPEND
                            // resume when auto resume by RTC Alarm
                            case 18: //PBT_APMRESUMEAUTOMATIC
								{
									#region Barcode/RFID Config
                                    UnlockFunctionButton();
                                    
									// Brightness
									AppliedBrightness();

									if (IsSensorHubExist)
									{
										HotTabDLL.Process_Execute("WakeLightSensor.exe");
									}

									//Device Config
									if (GlobalVariable.OemSpecialVersion == 2)
									{
										bBarCodeCheck = false; //S3 check change 
									}

									// All Device Page should be reload because can not make sure USB issue
									if (formDevice == null || formDevice.IsDisposed)
									{
										// The new FormDevice is shown and hidden at once, and
										// touch mode is restored as FormMain_Shown does at
										// start-up.
										formDevice = new FormDevice(registryHandler);
										formDevice.ShowForm();
										formDevice.HideForm();
                                        if (GlobalVariable.TouchSetSupport == 1)
                                        {
                                            formDevice.setTouchMode(bTouchModeSupport);

                                            if (bTouchModeSupport)
                                            {
                                                string sMode = "";
                                                registryHandler.RegistryRead("TouchMode", ref sMode);
                                                int itmp = int.Parse(sMode);

                                                HotTabDLL.SetTouchMode((byte)itmp);

                                                iTouchMode = itmp;
                                            }
                                        }
                                        else
                                            formDevice.setTouchMode(false);
                                    }
									#endregion

									#region Package Power
									if (GlobalVariable.DeviceSupport.PackagePowerControl)
									{
										if (ppc != null)
										{
											if (GlobalVariable.PackagePowerPL2LimitWatt != 0)
												ppc.SetCPUPL2((byte)GlobalVariable.PackagePowerPL2LimitWatt);
										}
									}
									#endregion
									// Cleared only at the end of the block, so the sensor timer
									// does not start WakeLightSensor.exe while a resume is still
									// in progress.
									bS3Status = false;
									break;
								}
							#region AC/Battery MSG
							case 10://PBT_APMPOWERSTATUSCHANGE:
								// After a 20 ms wait the power source is read again. Brightness is
								// set again only when it differs from the last value seen, using
								// the stored level for the new source after another 600 ms.
								// uint.Parse throws if that stored level is not a non-negative
								// number.
								HotTabDLL.Sleep(20); //some device need 20 millisec to do reaction  
									isDCCharging = PowerManagerDLL.IsDCCharging();

								if (isDCCharging != isDCChargingTmp)
									bPowerChanged = true;

								isDCChargingTmp = isDCCharging;

								if (bPowerChanged)
								{
									if (isDCCharging) 
									{
										registryHandler.RegistryRead("BatteryBrightnessLevel", ref strtmp);
                                        HotTabDLL.Sleep(600); //According to panel execute command need time (ms), so change back brightness need a few time
                                    }
									else             
									{
										registryHandler.RegistryRead("ACBrightnessLevel", ref strtmp);
                                        HotTabDLL.Sleep(600);
                                    }
									HotTabDLL.SetBrightnessBetweenBatteryAndAC(uint.Parse(strtmp));
								}
								break;
							#endregion
							#region OnlyPower
							case 0x8013: //PBT_POWERSETTINGCHANGE
								// Copies the POWERBROADCAST_SETTING block that lParam points to
								// and converts its Data into an EC brightness level.
								HotTabDLL.POWERBROADCAST_SETTING ps = new HotTabDLL.POWERBROADCAST_SETTING();
								ps = (HotTabDLL.POWERBROADCAST_SETTING)Marshal.PtrToStructure(m.LParam, typeof(HotTabDLL.POWERBROADCAST_SETTING));
								iRes = HotTabDLL.BrightnessPMLevelConvertECLevel(ps.Data);
								// The converted level is saved, shown and applied only when it is 0
								// or above. It goes under the key for the power source the device
								// is on right now.
								if (iRes >= 0)
								{
									// The level is saved under the key for the current power
									// source. The popup is updated only while it is showing, and
									// then the level is applied. A negative result breaks out
									// before any of this.
									if (PowerManagerDLL.IsDCCharging()) registryHandler.RegistryWrite("BatteryBrightnessLevel", iRes.ToString());
									else registryHandler.RegistryWrite("ACBrightnessLevel", iRes.ToString());
								}
								else break;
								if (formBrightness != null)
								{
									if (formBrightness.Opacity != 0)
										formBrightness.ShowBrightness(iRes);
								}
								HotTabDLL.BrightnessFromPowerManagement((uint)iRes);
								break;
							#endregion

							#region Battery Power Setting  ,No Command Use
							case 5: //"UPDATE_ACPI_INFO" in batterymonitor.cpp
								break;
							#endregion
							#region Battery Power Setting  ,No Command Use
							case 8: //"UPDATE_TEMP_INFO" in batterymonitor.cpp
							case 9: //"UPDATE_FAN_INFO" in batterymonitor.cpp
								break;
								#endregion
                        }
                        break;

                    case 0x0219://WM_DEVICECHANGE
                        // Each device-node change resets the countdown to 10. The detect timer
                        // keeps its default 100 ms interval, so the docking check runs about one
                        // second after the last change in a burst.
                        if (m.WParam.ToInt32() == 7) //DBT_DEVNODES_CHANGED
                        {
                            if (GlobalVariable.DockingVGASupport == 1)
                            {
                                //WM_DOCKING_VGA_CONRTOL
                                iDockingVGATimerCount = 10;
                            }
                        }
                        break;

                    // Volume
                    case (0x8000 + 37)://WM_VOL_UP:
                        // With key lock on and volume-up locked, the key does nothing and the
                        // message never reaches base.WndProc.
                        if (FormSetting.isTurnOnKeylock && GlobalVariable.FunctionKeyLockVolUp)
                            return;
						// On OEM variant 5 this key sends the barcode trigger broadcast (wParam 4,
						// lParam 1) instead of changing volume.
						if (GlobalVariable.OemSpecialVersion == 5)
						{
							HotTabDLL.SendNotifyMessage(0xffff, msg_wm_barcode, 4, 0x1);
						}
						else
						{
							// When the config sets this key to "BRIGHTNESS", in any case, the
							// brightness popup opens with the stored level, or 100 if that cannot
							// be parsed, and steps up once. Otherwise the volume goes up by one,
							// capped at 10, so 10 stays 10.
							if (GlobalVariable.FnKey.VOLUP.Short.ToUpper() == "BRIGHTNESS")
							{
								formVolume.HideForm();
								strtmp = "";
								if (isDCCharging) registryHandler.RegistryRead("BatteryBrightnessLevel", ref strtmp);
								else registryHandler.RegistryRead("ACBrightnessLevel", ref strtmp);
								int iStatus = 0;
								if (!int.TryParse(strtmp, out iStatus)) iStatus = 100;
								formBrightness.ShowBrightness(iStatus);
								formBrightness.BtnUp(1);
							}
							else
							{
								formBrightness.HideForm();
								iRes = PowerManagerDLL.Volume_GetVolume();
								iRes = ((iRes + 1) > 10) ? 10 : (iRes + 1);
								formVolume.ShowVolume(iRes);
								PowerManagerDLL.Volume_SetVolume(iRes);
							}
						}
						break;
                    // Mirrors volume-up: the brightness mode steps down once, and the volume goes
                    // down by one and never below 0.
                    case (0x8000 + 38)://WM_VOL_DOWN:
                        if (FormSetting.isTurnOnKeylock && GlobalVariable.FunctionKeyLockVolDown)
                            return;
						if (GlobalVariable.OemSpecialVersion == 5)
						{
							HotTabDLL.SendNotifyMessage(0xffff, msg_wm_barcode, 4, 0x1);
						}
						else
						{
							if (GlobalVariable.FnKey.VOLDOWN.Short.ToUpper() == "BRIGHTNESS")
							{
								formVolume.HideForm();
								strtmp = "";
								if (isDCCharging) registryHandler.RegistryRead("BatteryBrightnessLevel", ref strtmp);
								else registryHandler.RegistryRead("ACBrightnessLevel", ref strtmp);
								int iStatus = 0;
								if (!int.TryParse(strtmp, out iStatus)) iStatus = 100;
								formBrightness.ShowBrightness(iStatus);
								formBrightness.BtnDown(1);
							}
							else
							{
								formBrightness.HideForm();
								iRes = PowerManagerDLL.Volume_GetVolume();
								iRes = ((iRes - 1) < 0) ? 0 : (iRes - 1);
								formVolume.ShowVolume(iRes);
								PowerManagerDLL.Volume_SetVolume(iRes);
							}
						}
						break;

                    // F1
                    case (0x8000 + 49)://WM_F1_S:
                        // With key lock on and F1 locked, the press is dropped before
                        // base.WndProc.
                        if (FormSetting.isTurnOnKeylock && GlobalVariable.FunctionKeyLockF1)
                            return;

                        // win7 机种F2 特别
                        if (GlobalVariable.OemSpecialVersion == 4)
                        {
                            // barcode trigger
                            
                            if (bBarCodeExist)
                            {


                                // On OEM variant 4, a short F1 press only sends the barcode
                                // trigger (wParam 6), and only when a type-2 barcode reader
                                // exists, the trigger type is 0 and there is one function key.
                                if (GlobalVariable.BarcodeType == 2)
                                {
                                    if (GlobalVariable.BarcodeTriggerType == 0)
                                    {
                                        if (GlobalVariable.FKeyCount == 1)
                                        {
                                            HotTabDLL.SendNotifyMessage(0xffff, msg_wm_barcode, 0x6, 0);
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            if (GlobalVariable.FnKey.F1.Active)
                            {
                                // With three or more function keys, F1 doubles as "down" while a
                                // popup is showing: brightness down if the brightness popup is
                                // visible, otherwise volume down if the volume popup is visible.
                                // Only when neither is showing does it run the action stored in
                                // F1S.
                                if (GlobalVariable.FKeyCount >= 3)
                                {
                                    // Brightness
                                    if (formBrightness != null && formBrightness.Opacity != 0)
                                    {
                                        strtmp = "";
                                        if (isDCCharging) registryHandler.RegistryRead("BatteryBrightnessLevel", ref strtmp);
                                        else registryHandler.RegistryRead("ACBrightnessLevel", ref strtmp);

                                        int iStatus = 0;
                                        if (!int.TryParse(strtmp, out iStatus)) iStatus = 100;
                                        formBrightness.ShowBrightness(iStatus);
                                        formBrightness.BtnDown(1);
                                    }
                                    // Volume
                                    else if (formVolume != null && formVolume.Opacity != 0)
                                    {
                                        formBrightness.HideForm();
                                        iRes = PowerManagerDLL.Volume_GetVolume();
                                        iRes = ((iRes - 1) < 0) ? 0 : (iRes - 1);
                                        formVolume.ShowVolume(iRes);
                                        PowerManagerDLL.Volume_SetVolume(iRes);
                                    }
                                    else
                                    {
                                        registryHandler.RegistryRead("F1S", ref sTypeSel);
                                        Process_Execute(sTypeSel);
                                    }
                                }
                                else
                                {
                                    registryHandler.RegistryRead("F1S", ref sTypeSel);
                                    Process_Execute(sTypeSel);
                                }
                            }
                            else
                            {
                                if (iBarcodeTriggerTypeAutoSel == 1)
                                {
                                    // barcode trigger
                                    Process_Execute("barcode");
                                }
                            }
                        }
                        break;

                    case (0x8000 + 50)://WM_F1_L:
                        if (FormSetting.isTurnOnKeylock && GlobalVariable.FunctionKeyLockF1)
                            return;

                        // With three or more keys, a long press does nothing while either popup is
                        // showing; otherwise it runs the action stored in F1L.
                        if (GlobalVariable.FnKey.F1.Active)
                        {
                            if (GlobalVariable.FKeyCount >= 3)
                            {
                                if (formBrightness != null && formBrightness.Opacity != 0)
                                {
                                }
                                else if (formVolume != null && formVolume.Opacity != 0)
                                {
                                }
                                else
                                {
                                    registryHandler.RegistryRead("F1L", ref sTypeSel);
                                    Process_Execute(sTypeSel);
                                }
                            }
                            else
                            {
                                registryHandler.RegistryRead("F1L", ref sTypeSel);
                                Process_Execute(sTypeSel);
                            }
                        }
                        break;
                    // F2
                    case (0x8000 + 51)://WM_F2_S:
                        if (FormSetting.isTurnOnKeylock && GlobalVariable.FunctionKeyLockF2)
                            return;

                        // Same barcode trigger as F1 on OEM variant 4, but without the check on
                        // the number of function keys.
                        if (GlobalVariable.OemSpecialVersion == 4)
                        {
                            // barcode trigger
                            if (bBarCodeExist)
                            {
                                if (GlobalVariable.BarcodeType == 2)
                                {
                                    if (GlobalVariable.BarcodeTriggerType == 0)
                                    {
                                        HotTabDLL.SendNotifyMessage(0xffff, msg_wm_barcode, 0x6, 0);
                                    }
                                }
                            }
                        }
                        else
                        {
                            if (GlobalVariable.FnKey.F2.Active)
                            {
                                // NetworkBarCode is read only when a barcode device is active.
                                // Boolean.Parse throws on a missing or non-boolean value; the
                                // outer catch then swallows it and the key does nothing.
                                if (GlobalVariable.Device.BarCode.Active)
                                {
                                    registryHandler.RegistryRead("NetworkBarCode", ref networkBarCode);
                                    bNetworkBarCode = Boolean.Parse(networkBarCode);
                                }
                                else
                                    bNetworkBarCode = false;

                                // Barcode F2+F3
                                if (GlobalVariable.FKeyCount == 2 && GlobalVariable.BarcodeTriggerType == 0)
                                {
                                    if (!bNetworkBarCode)
                                    {
                                        registryHandler.RegistryRead("F2S", ref sTypeSel);
                                        Process_Execute(sTypeSel);
                                    }
                                }
                                // 3 Functionkey, For All use
                                else
                                {
                                    if (GlobalVariable.FKeyCount >= 3)
                                    {
                                        // Brightness
                                        if (formBrightness != null && formBrightness.Opacity != 0)
                                        {
                                            strtmp = "";
                                            if (isDCCharging) registryHandler.RegistryRead("BatteryBrightnessLevel", ref strtmp);
                                            else registryHandler.RegistryRead("ACBrightnessLevel", ref strtmp);

                                            int iStatus = 0;
                                            if (!int.TryParse(strtmp, out iStatus)) iStatus = 100;
                                            formBrightness.ShowBrightness(iStatus);
                                            formBrightness.BtnUp(1);
                                        }
                                        // Volume
                                        else if (formVolume != null && formVolume.Opacity != 0)
                                        {
                                            formBrightness.HideForm();
                                            iRes = PowerManagerDLL.Volume_GetVolume();
                                            iRes = ((iRes + 1) > 10) ? 10 : (iRes + 1);
                                            formVolume.ShowVolume(iRes);
                                            PowerManagerDLL.Volume_SetVolume(iRes);
                                        }
                                        else
                                        {
                                            registryHandler.RegistryRead("F2S", ref sTypeSel);
                                            Process_Execute(sTypeSel);
                                        }
                                    }
                                    // if Fx = 2
                                    else
                                    {
                                        registryHandler.RegistryRead("F2S", ref sTypeSel);
                                        Process_Execute(sTypeSel);
                                    }
                                }
                            }
                            else
                            {
                                if (iBarcodeTriggerTypeAutoSel == 1)
                                {
                                    // barcode trigger
                                    Process_Execute("barcode");
                                }
                            }
                        }
                        break;

                    case (0x8000 + 52)://WM_F2_L:
                        if (FormSetting.isTurnOnKeylock && GlobalVariable.FunctionKeyLockF2)
                            return;

                        if (GlobalVariable.FnKey.F2.Active)
                        {

                            if (GlobalVariable.Device.BarCode.Active)
                            {
                                registryHandler.RegistryRead("NetworkBarCode", ref networkBarCode);
                                bNetworkBarCode = Boolean.Parse(networkBarCode);
                            }
                            else
                                bNetworkBarCode = false;

                            // Same rule as the short press: in the two-key case, network barcode
                            // blocks the action, and with three or more keys a visible popup
                            // blocks it.
                            if (GlobalVariable.FKeyCount == 2 && GlobalVariable.BarcodeTriggerType == 0)
                            {
                                if (!bNetworkBarCode)
                                {
                                    registryHandler.RegistryRead("F2L", ref sTypeSel);
                                    Process_Execute(sTypeSel);
                                }
                            }
                            else
                            {
                                if (GlobalVariable.FKeyCount >= 3)
                                {
                                    if (formBrightness != null && formBrightness.Opacity != 0)
                                    {
                                    }
                                    else if (formVolume != null && formVolume.Opacity != 0)
                                    {
                                    }
                                    else
                                    {
                                        registryHandler.RegistryRead("F2L", ref sTypeSel);
                                        Process_Execute(sTypeSel);
                                    }
                                }
                                else
                                {
                                    registryHandler.RegistryRead("F2L", ref sTypeSel);
                                    Process_Execute(sTypeSel);
                                }
                            }
                        }
                        break;
                    // F3
                    case (0x8000 + 53)://WM_F3_S:
                        if (FormSetting.isTurnOnKeylock && GlobalVariable.FunctionKeyLockF3)
                            return;

                        if (GlobalVariable.FnKey.F3.Active)
                        {

                            if (GlobalVariable.Device.BarCode.Active)
                            {
                                registryHandler.RegistryRead("NetworkBarCode", ref networkBarCode);
                                bNetworkBarCode = Boolean.Parse(networkBarCode);
                            }
                            else
                                bNetworkBarCode = false;

                            // Network barcode blocks F3 only when there are exactly three function
                            // keys and trigger type 0; in every other case the action stored in
                            // F3S runs.
                            if (GlobalVariable.FKeyCount == 3 && GlobalVariable.BarcodeTriggerType == 0)
                            {
                                if (!bNetworkBarCode)
                                {
                                    registryHandler.RegistryRead("F3S", ref sTypeSel);
                                    Process_Execute(sTypeSel);
                                }
                            }
                            else
                            {
                                registryHandler.RegistryRead("F3S", ref sTypeSel);
                                Process_Execute(sTypeSel);
                            }
                        }
                        break;

                    case (0x8000 + 54)://WM_F3_L:
                        if (FormSetting.isTurnOnKeylock && GlobalVariable.FunctionKeyLockF3)
                            return;

                        if (GlobalVariable.FnKey.F3.Active)
                        {

                            if (GlobalVariable.Device.BarCode.Active)
                            {
                                registryHandler.RegistryRead("NetworkBarCode", ref networkBarCode);
                                bNetworkBarCode = Boolean.Parse(networkBarCode);
                            }
                            else
                                bNetworkBarCode = false;

                            // Same rule as the short F3 press, applied to the action stored in
                            // F3L.
                            if (GlobalVariable.FKeyCount == 3 && GlobalVariable.BarcodeTriggerType == 0)
                            {
                                if (!bNetworkBarCode)
                                {
                                    registryHandler.RegistryRead("F3L", ref sTypeSel);
                                    Process_Execute(sTypeSel);
                                }
                            }
                            else
                            {
                                registryHandler.RegistryRead("F3L", ref sTypeSel);
                                Process_Execute(sTypeSel);
                            }
                        }
                        break;
                    // Battery Button
            		case (0x8000 + 60)://WM_BATTERY:
            		    // Asks the settings form to refresh its battery information.
            		    formSetting.BatteryINFOupdating();
            		    break;

                    case HotTabMessage_Loader.WM_MSGID_Process:
                        MessageBox.Show("BatterySwitch Error!", "ERROR");
						break;

                    // 126 is 0x7E.
                    case 126://WM_DISPLAYCHANGE:
                        // OSDirectionState holds the current OS display orientation,
                        // which is stored as RotationState.
                        if (HotTabDLL.OK1_Current_OSDirection(out OSDirectionState))
                        {
                            registryHandler.RegistryWrite("RotationState", OSDirectionState.ToString());
                        }

                        // On Windows 7 and 8 a display change hides the bar and every child form
                        // before the rotation flags are raised.
                        if (HotTabWMIInformation.IsWindows7 || HotTabWMIInformation.IsWindows8)
                        {
                            GlobalVariable.HidenShowFormFlag = false;
                            HidenShowForm(GlobalVariable.HidenShowFormFlag);

                            if (formShortCut != null)
                            {
                                formShortCut.HideForm();
                            }
                            if (formDevice != null)
                            {
                                formDevice.HideForm();
                            }
                            if (formRotation != null)
                            {
                                formRotation.HideForm();
                            }
                            if (formSetting != null)
                            {
                                formSetting.HideForm();
                            }
                        }

                        // Raises one rotation flag each for the main form, the device, setting and
                        // shortcut forms, the six function-key setting pages and the camera, so
                        // each can adjust to the new orientation.
                        GlobalVariable.rotationFlag = true;
                        GlobalVariable.RotationFlagFormDevice = true;
                        GlobalVariable.RotationFlagFormSetting = true;
                        GlobalVariable.RotationFlagFormShortCut = true;
                        GlobalVariable.RotationFlagFormMain = true;

                        GlobalVariable.RotationFlagFormSettingFun1S = true;
                        GlobalVariable.RotationFlagFormSettingFun1L = true;
                        GlobalVariable.RotationFlagFormSettingFun2S = true;
                        GlobalVariable.RotationFlagFormSettingFun2L = true;
                        GlobalVariable.RotationFlagFormSettingFun3S = true;
                        GlobalVariable.RotationFlagFormSettingFun3L = true;

                        GlobalVariable.RotationFlagFormCamera = true;

                        break;
					case (0x8000 + 70)://WM_TRIGGER
						// Hides every form, then sends the trigger broadcast only after two checks
						// pass. Example: with BitSel 0x04 and a power byte of 0x01, 0x01 & 0x04 is
						// 0, so a "power is off" warning appears. BitSel 0 skips the power check.
						// The power byte is read only for a device-2 reader; otherwise it stays 0.
						if (GlobalVariable.Device.BarCode.Active)
						{


							#region Barcode hotkey
							formDevice.HideForm();
							formRotation.HideForm();
							formSetting.HideForm();
							formShortCut.HideForm();
							GlobalVariable.HidenShowFormFlag = false;
							HidenShowForm(GlobalVariable.HidenShowFormFlag);

							byte barcodepower = 0;
							if ((GlobalVariable.Device.BarCode.Active) && (GlobalVariable.Device.BarCode.Device == 2))
								HotTabDLL.GetDevice2(out barcodepower);
							if (((barcodepower & GlobalVariable.Device.BarCode.BitSel) == 0) && (GlobalVariable.Device.BarCode.BitSel != 0))
							{
								MessageBox.Show("Barcode power is off, please turn it on.", "Warning");
							}
							else if (!HotTabDLL.CheckComExist(GlobalVariable.BarcodeCOMLocation))
							{
								MessageBox.Show("BarCodeReader is instable, please check Device power or relogin Windows.(2)");
							}
							else
							{
								HotTabDLL.SendNotifyMessage(0xffff, msg_wm_barcode, 4, 0x1);
							}
							#endregion
						}
						break;
					case (0x8000 + 71)://WM_DEF_TRIGGER
						break;


					case (0x8000 + 81):
						// The light-sensor event is passed on only when small-battery mode is off.
						if (!bOnlySmallBatteryUseStatus)
							HotTabDLL.LightSensorTriggerEvent();
						break;

					case (0x8000 + 82)://WM_TOUCHDEVMM
						HotTabDLL.TouchSoftReset();

						break;
                }
				#endregion
			}
			catch (Exception)
			{
			}
			base.WndProc(ref m);
		}

		/// <summary>
		/// Turns an action name into either a program path or an action done in place. Names with
		/// no match are run as given, so a registry value such as a full program path works as a
		/// custom action. It returns true when nothing is left to start and false only when
		/// starting the process throws.
		/// </summary>
		bool Process_Execute(string APName)
        {
            ProcessStartInfo startInfo = new ProcessStartInfo();
            string APFileName = null;
            switch (APName)
            {
                case "InternetExplorer":

                    // Falls back to the Edge protocol on Windows 10 1809. In that case APFileName
                    // stays null, so the method returns true without starting anything else.
                    if (File.Exists(@"C:\Program Files\Internet Explorer\IEXPLORE.EXE"))
                        APFileName = @"C:\Program Files\Internet Explorer\IEXPLORE.EXE";
                    else if (IsWin10_1809)
                         Process.Start("microsoft-edge:");

                    break;
                case "Calculator":
                    APFileName = @"C:\WINDOWS\system32\calc.exe";
                    break;
                case "MediaPlayer":
                    APFileName = @"C:\Program Files\Windows Media Player\wmplayer.exe";
                    break;
                case "MyDocument":
                    APFileName = @"C:\WINDOWS\explorer";
                    break;
                case "Notepad":
                    APFileName = @"C:\WINDOWS\notepad";
                    break;
                case "None":
                    break;
                case "MUTE":
					// 0xAD is the volume-mute virtual key, pressed and then released.
					HotTabDLL.keybd_event(0xad, 0, 0, 0);
                    HotTabDLL.keybd_event(0xad, 0, HotTabDLL.KEYEVENTF_KEYUP, 0);
                    break;
                case "TouchMode":
                    //add touch mode change
					iTouchMode++;
					// Cycles 0, 1, 2, 0. Only when the DLL accepts the new mode is the old popup
					// disposed, the mode saved, a new popup built and the mode broadcast to other
					// programs as 0x60 + mode.
					if (iTouchMode >= 3) iTouchMode = 0;
					
					if (HotTabDLL.SetTouchMode((byte)iTouchMode))
					{
						Trace.WriteLine("SetTouchMode=" + iTouchMode);
						if (formTouchMode != null) 
						{
							Trace.WriteLine("formTouchMode not free");
                        formTouchMode.Dispose();
                        formTouchMode = null;
						}
						else
						{
							Trace.WriteLine("formTouchMode free");
						}
						registryHandler.RegistryWrite("TouchMode", iTouchMode.ToString());
						formTouchMode = new FormTouchMode(iTouchMode);
						HotTabDLL.SendNotifyMessage(0xffff, msg_wm_touchmode, 0, 0x60 + iTouchMode);
					}
					break;
				case "barcode":
					// Same power-bit and COM-port checks and the same broadcast as WM_TRIGGER in
					// WndProc.
					if (GlobalVariable.Device.BarCode.Active)
					{
						formDevice.HideForm();
						formRotation.HideForm();
						formSetting.HideForm();
						formShortCut.HideForm();
						GlobalVariable.HidenShowFormFlag = false;
						HidenShowForm(GlobalVariable.HidenShowFormFlag);

						byte barcodepower = 0;
						if((GlobalVariable.Device.BarCode.Active) && (GlobalVariable.Device.BarCode.Device == 2))
							HotTabDLL.GetDevice2(out barcodepower);
						if (((barcodepower & GlobalVariable.Device.BarCode.BitSel) == 0) && (GlobalVariable.Device.BarCode.BitSel != 0))
						{
							MessageBox.Show("Barcode power is off, please turn it on.", "Warning");
						}
						else if (!HotTabDLL.CheckComExist(GlobalVariable.BarcodeCOMLocation))
						{
							MessageBox.Show("BarCodeReader is instable, please check Device power or relogin Windows.(2)");
						}
						else
						{
							HotTabDLL.SendNotifyMessage(0xffff, msg_wm_barcode, 0x4, 0x1);
						}
					}
                    break;
                case "Webcam":

                    formDevice.HideForm();
                    formRotation.HideForm();
                    formSetting.HideForm();
                    formShortCut.HideForm();
					GlobalVariable.HidenShowFormFlag = false;
                    HidenShowForm(GlobalVariable.HidenShowFormFlag);

                    // The power byte comes from GetDevice for device 1 and GetDevice2 for device
                    // 2. With HotTabCamSupport 0 the built-in full-screen camera opens; otherwise
                    // the external camera program is started. Exceptions from either are
                    // swallowed, and nothing happens while IsInitializingCamera is set.
                    if (GlobalVariable.DeviceSupport.Camera)
                    {
                        byte camerapower=0;
						GlobalVariable.DebugMessage("draleren", "ApplicationCamera_Click", formMainDebug);
						if (!IsInitializingCamera)
						{
							if (GlobalVariable.Device.Camera.Active)
							{
								if (GlobalVariable.Device.Camera.Device == 1)
									HotTabDLL.GetDevice(out camerapower);
								else if (GlobalVariable.Device.Camera.Device == 2)
									HotTabDLL.GetDevice2(out camerapower);
							}

							if (((camerapower & GlobalVariable.Device.Camera.BitSel) == 0) && (GlobalVariable.Device.Camera.BitSel != 0))
							{
                                MessageBox.Show("Camera power is off, please turn it on.", "Warning");
							}
							else
							{
								try
								{
									if (GlobalVariable.HotTabCamSupport == 0)
									{
										FormCameraFullScreenParallel.SwitchFormCamera(registryHandler);
									}
									else
									{
										if (!HotTabDLL.RunHotTabCam())
										{
											MessageBox.Show("HotTabCam is not installed", "Warning");
										}
									}
								}
								catch
								{
								}
							}
							GlobalVariable.DebugMessage("draleren", "ApplicationCamera_Click end", formMainDebug);
						}
					}
					break;
                default:
                    APFileName = APName;
                    break;
            }
            // Actions done in place, "None" and the Edge fallback end here with true.
            if (APFileName == null || APFileName.Equals("")) return true;

            try
            {
                startInfo.FileName = APFileName;
                Process process = new Process();
                process.StartInfo = startInfo;
                process.Start();
                return true;
            }
            catch
            {
                return false;
            }

        }

        #region "MoveEvent"
        private void Pic_MouseMove(object sender, MouseEventArgs e)
        {


        }

        private void Pic_MouseLeave(object sender, EventArgs e)
        {


        }

        #endregion

        /// <summary>
        /// Acts on GlobalVariable.HidenShowFormFlag, not on the parameter; every caller in this
        /// class sets that flag first and passes the same value.
        /// </summary>
        public void HidenShowForm(bool HidenShowFlag)
        {
            if (GlobalVariable.HidenShowFormFlag)
            {
				this.Visible = true;
                // Opacity runs from 0 to 1, and Form limits 100 to 1, which is fully opaque.
                // Showing also reapplies the width and places the panel the same way
                // timerLocation_Tick does.
                this.Opacity = 100;
                HotTabDLL.InitinalLocationWidth(iFormWidth, this);
 
                if (Screen.PrimaryScreen.Bounds.Height <= 400)
                    dispearPanelLoc = 10;
                else if (Screen.PrimaryScreen.Bounds.Height <= 600)
                    dispearPanelLoc = Screen.PrimaryScreen.WorkingArea.Height - dispearPanel.Height;
                else
                    dispearPanelLoc = (Screen.PrimaryScreen.WorkingArea.Height - dispearPanel.Height) / 2;

                dispearPanel.Location = new System.Drawing.Point(5, dispearPanelLoc);
            }
            else
            {
                // Opacity is set to 0 before the form is hidden, matching the Opacity 0 that
                // FormMain_Load sets.
                this.Opacity = 0;
				this.Visible = false;
			}
        }

        private void Picture_Click(object sender, EventArgs e)
        {
			// The first bar click after a sleep, on systems other than Windows 8, restarts the
			// barcode and RFID helper programs. Each old copy is stopped and 100 ms later a new
			// one is started, unless the device is set to power-only. The flag is then cleared, so
			// later clicks skip this.
			if (bS3WedgeReload && !IsWin8)
			{
				#region Barcode/RFID Config Send
				if (GlobalVariable.Device.BarCode.Active)
				{
					if (GlobalVariable.BarcodePowerOnly == 0)
					{
                        if (GlobalVariable.BarcodeType == 1)
                            HotTabDLL.Process_KillDuplicate("OpticonBarcodeScan");
                        else if (GlobalVariable.BarcodeType == 3)
                            HotTabDLL.Process_KillDuplicate("SE4500DLScan");
                        else
                            HotTabDLL.Process_KillDuplicate("EA30Scan");	//Through App Hotkey and S3 to start App
						HotTabDLL.Sleep(100);
						if (GlobalVariable.BarcodeType == 1)
							HotTabDLL.Process_Execute("OpticonBarcodeScan.exe");
						else if (GlobalVariable.BarcodeType == 3)
							HotTabDLL.Process_Execute("SE4500DLScan.exe");
						else
							HotTabDLL.Process_Execute("EA30Scan.exe");	//Through App Hotkey and S3 to start App
		            }
				}

				if (GlobalVariable.Device.RFID.Active)
				{
					if (GlobalVariable.RFIDPowerOnly == 0)
					{
						if (GlobalVariable.RFIDType == 1)
							HotTabDLL.Process_KillDuplicate("M360Scan");
						else
							HotTabDLL.Process_KillDuplicate("RF521Scan");                       
						HotTabDLL.Sleep(100);
						if (GlobalVariable.RFIDType == 1)
							HotTabDLL.Process_Execute("M360Scan.exe");
						else
							HotTabDLL.Process_Execute("RF521Scan.exe");
					}
		        }

                if (GlobalVariable.Device.Usb.Active)
                {
                    if (GlobalVariable.USBPowerOnly == 0)
                    {
                        Trace.WriteLine("FormMain - EnableExtModule");
                    }
                }


				#endregion
				bS3WedgeReload = false;
			}

			// establish the debug string
			string theEventSend = "";
			// Buttons are found by control Name, so each picture and its label share one case;
			// renaming a control in the designer stops its click from matching.
			if (sender is PictureBox)
			{
				theEventSend = ((PictureBox)sender).Name;
			}
			else if (sender is Label)
			{
				theEventSend = ((Label)sender).Name;
			}


			//Debug message send just before make the event happen
            GlobalVariable.DebugMessage("show ", theEventSend, formMainDebug);

            switch(theEventSend)
            {
                case "RotationPic":
                case "RotationLabel":
                    
                    // Rotation, Setting and ShortCut open only while their form is hidden (Opacity
                    // 0), so a second click on an open one does nothing. Opening one hides the
                    // other child forms and the bar.
                    if (formRotation.Opacity == 0)
                    {
                        formRotation.ShowForm();
                        formShortCut.HideForm();
                        formDevice.HideForm();
                        formSetting.HideForm();

						GlobalVariable.HidenShowFormFlag = false;
						HidenShowForm(GlobalVariable.HidenShowFormFlag);
                    }
                    break;

                case "CameraPic":
                case "CameraLabel":
                    formDevice.HideForm();
                    formRotation.HideForm();
                    formSetting.HideForm();
                    formShortCut.HideForm();
                    GlobalVariable.HidenShowFormFlag = false;
                    HidenShowForm(GlobalVariable.HidenShowFormFlag);
                    byte camerapower=0;
                    if (GlobalVariable.DeviceSupport.Camera)
                    {
                            GlobalVariable.DebugMessage("draleren", "ApplicationCamera_Click", formMainDebug);

                            // Same camera power check and launch as the Webcam action in
                            // Process_Execute.
                            if (!IsInitializingCamera)
                            {
                                if (GlobalVariable.Device.Camera.Active)
                                {
                                    if (GlobalVariable.Device.Camera.Device == 1)
                                        HotTabDLL.GetDevice(out camerapower);
                                    else if (GlobalVariable.Device.Camera.Active && GlobalVariable.Device.Camera.Device == 2)
										HotTabDLL.GetDevice2(out camerapower);
								}

                                if (((camerapower & GlobalVariable.Device.Camera.BitSel) == 0) && (GlobalVariable.Device.Camera.BitSel != 0))
                                {
                                    MessageBox.Show("Camera power is off, please turn it on.", "Warning");
                                }
                                else
                                {
                                    try
                                    {
                                        if (GlobalVariable.HotTabCamSupport == 0)
                                        {
                                            FormCameraFullScreenParallel.SwitchFormCamera(registryHandler);
                                        }
                                        else
                                        {
                                            if (!HotTabDLL.RunHotTabCam())
                                            {
                                                MessageBox.Show("HotTabCam is not installed", "Warning");
                                            }
                                        }
                                    }
                                    catch
                                    {
                                    }
                                }
                                GlobalVariable.DebugMessage("draleren", "ApplicationCamera_Click end", formMainDebug);
                            }
                    }
                    break;

                case "DevicePic":
                case "DeviceLabel":
                    // Creates FormDevice when it is null or has been disposed, as the suspend
                    // handler does, before showing it.
                    if (formDevice == null)
                        formDevice = new FormDevice(registryHandler);
                    if (!formDevice.IsDisposed)
                    {
                        formDevice.ShowForm();
                        formShortCut.HideForm();
                        formRotation.HideForm();
                        formSetting.HideForm();
                        GlobalVariable.HidenShowFormFlag = false;
                        HidenShowForm(GlobalVariable.HidenShowFormFlag);
                    }
                    else
                    {
                        formDevice = new FormDevice(registryHandler);
                        formDevice.ShowForm();
                        formShortCut.HideForm();
                        formRotation.HideForm();
                        formSetting.HideForm();
                        GlobalVariable.HidenShowFormFlag = false;
                        HidenShowForm(GlobalVariable.HidenShowFormFlag);
                    }
                    break;
                case "SettingPic":
                case "SettingLabel":
                    if (formSetting.Opacity == 0)
                    {
                        formSetting.ShowForm();
						formSetting.update_icon();
                        formShortCut.HideForm();
                        formDevice.HideForm();
                        formRotation.HideForm();

                        GlobalVariable.HidenShowFormFlag = false;
                        HidenShowForm(GlobalVariable.HidenShowFormFlag);
                    }
                    break;
                case "ShortCutPic":
                case "ShortCutLabel":
                    if (formShortCut.Opacity == 0)
                    {
                        formShortCut.ShowForm();
                        formDevice.HideForm();
                        formRotation.HideForm();
                        formSetting.HideForm();

						GlobalVariable.HidenShowFormFlag = false;
						HidenShowForm(GlobalVariable.HidenShowFormFlag);
                    }
                    break;

            }
        }


        // Closing Dialog Timer
        private int CloseDialogCount = 0;

        /// <summary>
        /// Counts one-second ticks from 0. The bar hides on the tick that finds a count above 60,
        /// which is the 62nd tick after WM_CLOSE_HOTTAB started the timer.
        /// </summary>
        private void CloseDialogTimer_Tick(object sender, EventArgs e)
        {

            if (CloseDialogCount > 60)
            {
                //close
                GlobalVariable.HidenShowFormFlag = false;
                HidenShowForm(GlobalVariable.HidenShowFormFlag);
                CloseDialogTimer.Stop();
            }
            else
            {
                CloseDialogCount++;
            }

           
          
        }

        /// <summary>
        /// SesorHubTimer
        /// </summary>
        private int iSensorHubCount = 0;
        /// <summary>
        /// InitializeForm sets the count to 900, so the first tick starts the helper. After that
        /// the count runs from 0 to 900, which puts one start every 901 one-second ticks, about 15
        /// minutes. A tick that falls during a suspend resets the count without starting the
        /// helper.
        /// </summary>
        private void sensorhubTimer_Tick(object sender, EventArgs e)
        {
            //restart every 15min
            if (iSensorHubCount >= 900)
            {
                if (!bS3Status)
                {
                    if (IsSensorHubExist)
                    {
                        HotTabDLL.Process_Execute("WakeLightSensor.exe");
                    }
                }

                iSensorHubCount = 0;
            }
            else
            {
                iSensorHubCount++;
            }

        }

		/// <summary>
		/// Only the stored text "2" selects type 2; a missing key or any other value gives type 1.
		/// </summary>
		public static void CheckExtModuleRegistry()
		{
			string sRes = "";
			registryHandler.RegistryRead("UHF_ExtModuleType", ref sRes);
			if (sRes == "2") CheckExtModuleType = 2;
			else CheckExtModuleType = 1;
		}

		public static void CheckExtModule()
		{
			Trace.Write("CheckExtModule - ExtModuleType : " + CheckExtModuleType);
			// Kill diff Module process
			Process[] process = Process.GetProcesses();
			// The process of the type not selected is stopped, and the selected one is started
			// after 100 ms if it is not already running. A type other than 1 or 2 stops both and
			// starts neither.
			for (int i = 0; i < process.Length; i++)
			{
				Process p = process[i];
				try {
				if ((!CheckExtModuleType.Equals(1)) && p.ProcessName.IndexOf("UHF_RFID") >= 0) p.Kill();
				if ((!CheckExtModuleType.Equals(2)) && p.ProcessName.Contains("UHFReader")) p.Kill();
				} catch (InvalidOperationException) { }
			}

			// Start that Module process
			if (CheckExtModuleType.Equals(1))
			{
				Process[] allProcesses = Process.GetProcessesByName("UHF_RFID");
				if (allProcesses.Length < 1)
				{
					HotTabDLL.Sleep(100);
					HotTabDLL.Process_Execute("UHF_RFID.exe");
				}
			}
			else if (CheckExtModuleType.Equals(2))
			{
				Process[] allProcesses = Process.GetProcessesByName("UHFReader");
				if (allProcesses.Length < 1)
				{
					HotTabDLL.Sleep(100);
					HotTabDLL.Process_Execute("UHFReader.exe");
				}
			}
		}

		/// <summary>
		/// Runs every 100 ms once FormMain_Shown starts it, but does work only on the tick where
		/// the countdown reaches 0. The status rules match FormMain_Shown. Any other status sets
		/// the countdown back to 10 and tries again about a second later, and exceptions are
		/// swallowed.
		/// </summary>
		private void DockingVGADetectTimer_Tick(object sender, EventArgs e)
        {
			if (GlobalVariable.DockingVGASupport == 1)
            {
                //execute  WM_DOCKING_VGA_CONRTOL after wake up
                //Power Management issue
                if (iDockingVGATimerCount > 0)
                {
                    iDockingVGATimerCount--;

                    if (iDockingVGATimerCount == 0)
                    {
                        try
                        {
                            int iStatus = HotTabDLL.CheckDockingVGAStatus();

                            if (iStatus == -2)
                            {
                                //not dock VGA dongle
                            }
                            else
                            {
                                if (!bDockingLock)
                                {
                                    if (iStatus == -1 && formDevice.IsTurnOnDockingVGA)
                                    {
                                        bDockingLock = true;
                                        HotTabDLL.SetDockingStatus(formDevice.IsTurnOnDockingVGA);
                                    }
                                    else if (iStatus == 0 && formDevice.IsTurnOnDockingVGA)
                                    {
                                        //no change
                                    }
                                    else if (iStatus == 0 && !formDevice.IsTurnOnDockingVGA)
                                    {
                                        bDockingLock = true;
                                        HotTabDLL.SetDockingStatus(formDevice.IsTurnOnDockingVGA);
                                    }
                                    else if (iStatus == -1 && !formDevice.IsTurnOnDockingVGA)
                                    {
                                        Trace.WriteLine("[draleren] Docking VGA already disable");
                                    }
                                    else
                                    {
                                        bDockingLock = false;
                                        iDockingVGATimerCount = 10;
                                    }
                                }
                            }
                        }
						catch (Exception)
                        {
                        }
						// When the countdown is still 0 after the check, the lock is released in
						// the same tick, so it is held only while SetDockingStatus runs.
						if(iDockingVGATimerCount ==0)
						{
							bDockingLock = false;
						}


                    }
                }
            }
        }
    }
}
