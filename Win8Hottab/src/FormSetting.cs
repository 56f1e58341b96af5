/*
 * Builds the settings panel: firmware, OS and unit information, battery levels and charge-time
 * estimates, the function-key, volume, brightness and key-lock shortcuts, and the low-battery,
 * low-temperature and update options. A 200 ms timer runs BatteryINFOupdating every 15 ticks. That
 * method reads the AC status word and battery values through HotTabDLL into shared static fields,
 * logs them, decides which battery is active, and redraws both battery panels. On some battery
 * types it also applies brightness, processor and package-power limits through PowerManagerDLL and
 * FormMain. Settings go to and from FormMain.registryHandler: the load handler reads them into
 * check boxes, and the check boxes' change handlers write them back. An update check runs on a
 * separate thread and reports through registered WM_UPDATE messages, which WndProc assembles into
 * a version string and a result.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.ServiceProcess;
using System.Management;

namespace Win8Hottab
{
    /// <summary>
    /// A borderless, top-most form that is built hidden and shown or hidden through ShowForm and
    /// HideForm. Its battery readings are public static fields, so they hold the values from the
    /// most recent poll and are the same for every instance.
    /// </summary>
    public class FormSetting : System.Windows.Forms.Form
    {
        /// <summary>
        /// These are bit masks over the value from GetACStatus. BAT1_IN needs both bits 1 and 4
        /// set, which is why every test compares (status &amp; mask) == mask and not just != 0.
        /// bACStatus is −1 when the read fails, so every mask then matches.
        /// </summary>
        private const uint WMIO2_BAT1_IN = (1 << 1) + (1 << 4);
        /// <summary>
        /// Battery 2 presence is a single bit, so its mask test is a plain bit test.
        /// OnlyUseSmallBatteryPowerSettingLimit also compares the whole status word to this exact
        /// value.
        /// </summary>
        private const uint WMIO2_BAT2_IN = 1 << 6;
        /// <summary>
        /// This charge bit is consulted only in A-to-D mode. There it picks which pair of raw
        /// thresholds rates the small battery as High, Medium or Low.
        /// </summary>
        private const uint WMIO2_BAT2_CHARGE = 1 << 7;
        /// <summary>
        /// Bit 0 clear means DC power. The charge-time labels, both per-battery brightness caps,
        /// the package power lock and both low-battery latches branch on this bit.
        /// </summary>
        private const uint WMIO2_AC_IN = 1 << 0;

        /// <summary>
        /// The constructor creates these sub-forms hidden, according to FKeyCount. The function-key
        /// picture and label clicks open them, and every visibility change of this form hides them
        /// again.
        /// </summary>
        public FormSettingFun1ShortPress formSettingFun1ShortPress;
        public FormSettingFun1LongPress formSettingFun1LongPress;

        public FormSettingFun2ShortPress formSettingFun2ShortPress;
        public FormSettingFun2LongPress formSettingFun2LongPress;

        public FormSettingFun3ShortPress formSettingFun3ShortPress;
        public FormSettingFun3LongPress formSettingFun3LongPress;

        /// <summary>
        /// Holds the newer version number reported by the update thread. WndProc rebuilds it part
        /// by part from WM_UPDATE messages and shows it when the final result message says an
        /// update exists.
        /// </summary>
        private string g_sLaterVersion;
        
        /// <summary>
        /// MainBat and SecBat mark which battery is supplying power. BatteryINFOupdating derives
        /// them from the AC status word and either the discharge reading or the battery currents,
        /// and uses them to pick red images for the active battery and blue for the other.
        /// BatteryHotSwap_Click toggles them after a successful swap.
        /// </summary>
        public static bool MainBat = true;
        public static bool SecBat = false;
        /// <summary>
        /// Obtained once, when the class is first used, from the message name WM_UPDATE. WndProc
        /// compares each incoming message id with it to pick out the progress and result messages
        /// of the update check.
        /// </summary>
        public static int msg_update = HotTabDLL.RegisterWindowMessage("WM_UPDATE");
        /// <summary>
        /// The battery log lives in a HotTab folder under the user's Personal (Documents) folder.
        /// The constructor writes a header row, and each poll adds one line keyed by the current
        /// time. Both happen only while BatteryLogSupport is 1.
        /// </summary>
        public static string HotTabBatteryLogIniPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\HotTab\HotTabBatteryLog.ini";
        /// <summary>
        /// Backing field for the IsTurnOnKeylock property. The load handler sets it straight from
        /// the registry, while the key-lock clicks go through the property so that the icon and the
        /// registry change together.
        /// </summary>
        static public bool isTurnOnKeylock = false;
        /// <summary>
        /// The b1 and b2 reading fields hold raw values from the latest poll. Each poll resets most
        /// of them to 0 first, and a failed read stores -1. A battery that is not read therefore
        /// shows 0, and a failed read shows -1 in the log.
        /// </summary>
        static public int b1Percentage = 0;
        static public int b2Percentage = 0;
        static public int b1Current = 0;
        static public int b2Current = 0;
        static public int b1RemainingCapacity = 0;
        static public int b2RemainingCapacity = 0;
        static public int b1FullChargeCapacity = 0;
        static public int b2FullChargeCapacity = 0;
        static public int b1ChargingVoltage = 0;
        static public int b2ChargingVoltage = 0;
        static public int b1BatteryStatus = 0;
        static public int b2BatteryStatus = 0;

        /// <summary>
        /// Temperatures are in degrees Celsius, or hold HOTTAB_BATTERY_TEMPERATURE_VALUE_ERROR when
        /// the read failed, threw, or gave a result outside -150..150. b2Temperature is refreshed
        /// only for the two-battery types and only while logging is on.
        /// </summary>
        static public float b2Temperature = 0;
        static public float b1Temperature = 0;
        static public float b1TemperatureTmp = 0;          // 為了減少底層存取次數
        /// <summary>
        /// Status 0 matches no band. The first band seen, normal included, therefore needs three
        /// polls before it latches.
        /// </summary>
        static public int b1TemperatureStatus = 0;  // 0 :initial, 1 :normal, 2 :low temperature warning, 3 :extremely high temperature warning, 4 :extremely low temperature warning
        
        /// <summary>
        /// Both are reset to 0 each poll and stay 0 when their battery is not reported present with
        /// a positive full capacity. The package-power and low-battery checks later in the same
        /// poll read BatteryOneLifePrecent.
        /// </summary>
        static public int BatteryOneLifePrecent = 0;
        static public int BatteryTwoLifePrecent = 0;
        /// <summary>
        /// The raw AC and battery-presence word from GetACStatus, or -1 after a failed read. Every
        /// presence and power-source decision in BatteryINFOupdating masks this one value, and the
        /// log writes it in hex.
        /// </summary>
        static public int bACStatus = 0;

        private UInt32 FormSettingDebug = 0;
               
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.PictureBox volumePic;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.PictureBox backPic;
        private System.Windows.Forms.Label VersionBIOS;
        private System.Windows.Forms.Label VersionEC;
        private System.Windows.Forms.Label VersionHottab;

        private System.Windows.Forms.PictureBox picBat1;
        private System.Windows.Forms.PictureBox picBat2;
        private System.Windows.Forms.Label BAT2ChargeTime;
        private System.Windows.Forms.Label BAT1ChargeTime;
        private System.Windows.Forms.Timer timer2;
        private System.Windows.Forms.Label Bat2LifePrecent;
        private System.Windows.Forms.Label Bat1LifePrecent;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label VersionOS;
        private System.Windows.Forms.Label VersionSN;
        private System.Windows.Forms.Label VersionMB;
        private System.Windows.Forms.Label BrightnessLabel;
        public System.Windows.Forms.PictureBox brightnessPic;
        /// <summary>
        /// The width passed to InitinalLocationWidth. It starts at 30, the load handler raises it
        /// to fit the widest control, and timer1 reuses it to place the form again after a
        /// rotation.
        /// </summary>
        private int iFormWidth = 30;
        private PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox func3Pic;
        private System.Windows.Forms.PictureBox func2Pic;
        private System.Windows.Forms.PictureBox func1Pic;
        private System.Windows.Forms.Label labelfunc3;
        private System.Windows.Forms.Label labelfunc2;
        private System.Windows.Forms.Label labelfunc1;
        private Panel panel1;
        private Label labelKeylock;
        public PictureBox KeylockPic;
        private Panel panelFunc1;
        private Panel panelFunc2;
        private Panel panelBrightness;
        private Panel panelFunc3;
        private Panel panelKeylock;
        private Panel panelBat1;
        private Panel panelBat2;
        private Timer SmallBatteryLostTimer;
        private Button CheckUpdateBtn;
        private CheckBox BatteryLowCheckBox;
        private CheckBox CheckForUpdateCheckBox;
        private Label UpdateStatus_LB;
        private Panel panel2;
        private Label VolumeLabel;
        private CheckBox BatteryLowTempCheckBox;

        /// <summary>
        /// Set while a LargeSmallOnlyDC system reports no usable small battery. It switches on the
        /// blinking replacement display in SmallBatteryLostTimer_Tick, the hand cursor and the
        /// click warning on Bat2LifePrecent. The first poll that finds the small battery again
        /// clears it.
        /// </summary>
        private bool bSmallBatteryLostTimer = false;//判斷小電池是否已經不見.

        /// <summary>
        /// Latches that make the low-charge and low-temperature actions happen once per episode
        /// instead of on every poll. BatteryINFOupdating and the two tip check-box handlers set and
        /// clear them.
        /// </summary>
        private bool bBatteryLowFlag = false;
        private bool bBatteryLowTempFlag = false;

        // this is for checking for update
        private bool bCheckForUpdate = false;
        /// <summary>
        /// This counter is not reset when a reading falls back into the latched band, so the three
        /// out-of-band polls need not be consecutive or in the same band. For example, with normal
        /// latched, the polls high, normal, high, high latch high on the fourth poll, and high,
        /// low, low latch low on the third.
        /// </summary>
        public int b1TemperatureWarningCount = 0;
        /// <summary>
        /// Counts down timer2 ticks until the next battery poll. Starting at 15 puts the first
        /// timed poll about 3 seconds after the timer starts.
        /// </summary>
        private int timeOfChargeInfoCount = 15;

        private System.ComponentModel.IContainer components = null;


        /// <summary>
        /// Builds the controls, then sets them up from GlobalVar: battery panel headings and
        /// visibility, the version and model lines, the optional panels, the function-key sub-forms
        /// and scaling. Battery data and registry settings are read later, in FormSetting_Load, not
        /// here.
        /// </summary>
        public FormSetting()
        {
            // Must run first, because every later statement in the constructor reads or changes a
            // designer-created control.
            InitializeComponent();

            // This writes a header row to the battery log with the column order that
            // BatteryINFOupdating uses for each log entry.
            if(GlobalVar.GlobalVariable.BatteryLogSupport == 1)
                FormMain.registryHandler.IniWriteValue("LOG", NowTimeString(),
                     "\tPerecentage1\tCurrent1\tChargingVoltage1\tRemainingCapacity1\tFullChargeCapacity1\tBatteryStatus1\tTemperature1" + 
                     "\tPerecentage2\tCurrent2\tChargingVoltage2\tRemainingCapacity2\tFullChargeCapacity2\tBatteryStatus2\tTemperature2" +
                     "\tAC Status",
                     HotTabBatteryLogIniPath);

            // With a LargeSmall battery pair, the two panel headings read Internal and External
            // instead of the designer's Main and BackUp.
            if (GlobalVar.GlobalVariable.BatteryType == (uint)HotTabBatteryType.LargeSmall)
            {
                label5.Text = "Internal";
                label6.Text = "External";
            }

            // A single-battery system has no second panel. BatteryINFOupdating hides the panel
            // again if its SingleLarge branch is reached.
            if (GlobalVar.GlobalVariable.BatteryType == (uint)HotTabBatteryType.SingleLarge)
            {
                panelBat2.Visible = false;
            }

            // The form is constructed hidden, and ShowForm makes it visible.
            this.Visible = false;

            // This drops one leading non-digit character from the BIOS version, for example
            // "R1.05" becomes "1.05". Indexing [0] needs a non-empty string.
            if ((GlobalVar.GlobalVariable.sBIOSVersion[0] < '0') || (GlobalVar.GlobalVariable.sBIOSVersion[0] > '9'))
                GlobalVar.GlobalVariable.sBIOSVersion = GlobalVar.GlobalVariable.sBIOSVersion.Substring(1, GlobalVar.GlobalVariable.sBIOSVersion.Length - 1);

            // Each information line appends its value to the prefix text set in
            // InitializeComponent, such as "BIOS Ver.: ". Running these lines twice would repeat
            // the value.
            VersionBIOS.Text += GlobalVar.GlobalVariable.sBIOSVersion;
            VersionEC.Text += GlobalVar.GlobalVariable.sECVersion;
            VersionHottab.Text += GlobalVar.GlobalVariable.HotTabBoardName + "_" + GetApplicationVersion();
            VersionSN.Text += GlobalVar.GlobalVariable.sUnitsSN;
            // These two placeholder model strings hide the model line rather than show a
            // meaningless value.
            if (GlobalVar.GlobalVariable.sMainBoardVersion.Equals("To be filled by O.E.M.") || GlobalVar.GlobalVariable.sMainBoardVersion.Equals("Default string"))
            {
                VersionMB.Visible = false;
            }
            else
                VersionMB.Text += GlobalVar.GlobalVariable.sMainBoardVersion;

            VersionOS.Text += GlobalVar.GlobalVariable.OSVersion;

            // The brightness shortcut panel is made visible on Windows 7 or when SensorHubExist is
            // 2. Otherwise it keeps its designer visibility.
            if (HotTabWMIInformation.IsWindows7 || GlobalVar.GlobalVariable.SensorHubExist == 2)
            {
                panelBrightness.Visible = true;
            }
            
            // The key-lock panel appears only when at least one key-lock option is enabled and the
            // display option is also set.
            if (GlobalVar.GlobalVariable.FunctionKeyLockMenu ||
                GlobalVar.GlobalVariable.FunctionKeyLockF1 ||
                GlobalVar.GlobalVariable.FunctionKeyLockF2 ||
                GlobalVar.GlobalVariable.FunctionKeyLockF3 ||
                GlobalVar.GlobalVariable.FunctionKeyLockVolUp ||
                GlobalVar.GlobalVariable.FunctionKeyLockVolDown)
            {
                if(GlobalVar.GlobalVariable.FunctionKeyLockDisplay)
                    panelKeylock.Visible = true;
                else
                    panelKeylock.Visible = false;
            }
            else
            {
                panelKeylock.Visible = false;
            }





            // Sub-forms are created only for the configured number of function keys, so the fields
            // for higher keys stay null. Methods that use them check FKeyCount first, and the
            // visibility handler checks for null.
            switch (GlobalVar.GlobalVariable.FKeyCount)
            {
                // Each case builds the sub-forms for every key up to the count, so case 2 repeats
                // case 1 and case 3 repeats both. Any other count leaves all six fields null and
                // all three function panels at their designer setting of hidden.
                case 1:
                    panelFunc1.Visible = true;

                    // Each sub-form is created and hidden at once. It then exists for the click
                    // handlers but stays off screen until its picture or label is clicked.
                    formSettingFun1ShortPress = new FormSettingFun1ShortPress();
                    formSettingFun1ShortPress.HideForm();

                    formSettingFun1LongPress = new FormSettingFun1LongPress();
                    formSettingFun1LongPress.HideForm();
                    break;

                case 2:
                    panelFunc1.Visible = true;

                    formSettingFun1ShortPress = new FormSettingFun1ShortPress();
                    formSettingFun1ShortPress.HideForm();

                    formSettingFun1LongPress = new FormSettingFun1LongPress();
                    formSettingFun1LongPress.HideForm();

                    panelFunc2.Visible = true;
                    formSettingFun2ShortPress = new FormSettingFun2ShortPress();
                    formSettingFun2ShortPress.HideForm();

                    formSettingFun2LongPress = new FormSettingFun2LongPress();
                    formSettingFun2LongPress.HideForm();

                    break;

                case 3:
                    panelFunc1.Visible = true;

                    formSettingFun1ShortPress = new FormSettingFun1ShortPress();
                    formSettingFun1ShortPress.HideForm();

                    formSettingFun1LongPress = new FormSettingFun1LongPress();
                    formSettingFun1LongPress.HideForm();

                    panelFunc2.Visible = true;
                    formSettingFun2ShortPress = new FormSettingFun2ShortPress();
                    formSettingFun2ShortPress.HideForm();

                    formSettingFun2LongPress = new FormSettingFun2LongPress();
                    formSettingFun2LongPress.HideForm();

                    panelFunc3.Visible = true;
                    formSettingFun3ShortPress = new FormSettingFun3ShortPress();
                    formSettingFun3ShortPress.HideForm();

                    formSettingFun3LongPress = new FormSettingFun3LongPress();
                    formSettingFun3LongPress.HideForm();
                    break;

            }

            // On systems that are not Win8, scaling follows screen DPI and the form grows to fit
            // its controls.
            if (!FormMain.IsWin8)//在Win7下要設定, 讓他是基於螢幕的DPI去調整控件的Size.
            {
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
                this.AutoSize = true;
            }
        }

        public void ShowForm()
        {
            this.Visible = true;
            // Opacity is a 0–1 fraction, so 100 is simply fully opaque. The form is made visible
            // before it is made opaque, and HideForm reverses that order.
            Opacity = 100;
        }

        /// <summary>
        /// Reverses ShowForm: transparent first, then hidden. The Visible change raises
        /// VisibleChanged, which hides every function-key sub-form as well.
        /// </summary>
        public void HideForm()
        {
            Opacity = 0;
            this.Visible = false;
        }

        public string GetApplicationVersion()
        {
            string[] versionParts;

            char[] delimiters = { '.' };

            versionParts = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString().Split(delimiters);

            return versionParts[0] + "." + versionParts[1] + "." + versionParts[2];
        }

        /// <summary>
        /// Only with exactly one function key are F1 and its panel disabled. F2, F3 and their
        /// panels are disabled for any key count. MobileLight returns before hiding the barcode
        /// option.
        /// </summary>
        public void BarcodeHardwareTriggerActive()
        {
            if (GlobalVar.GlobalVariable.FKeyCount==1)
            {
                GlobalVar.GlobalVariable.FnKey.F1.Active = false;
                panelFunc1.Visible = false;
            }
                GlobalVar.GlobalVariable.FnKey.F2.Active = false;
                GlobalVar.GlobalVariable.FnKey.F3.Active = false;

                panelFunc2.Visible = false;
                panelFunc3.Visible = false;

                if (GlobalVar.GlobalVariable.OemSpecialVersion == (uint)HotTabOEMSpecialVersion.MobileLight)
                {
                    return;
                }

                // This needs at least one function key, because formSettingFun1ShortPress is null
                // when FKeyCount is 0.
                if (GlobalVar.GlobalVariable.FKeyCount >= 1)
                    formSettingFun1ShortPress.BarcodeHide();
        }

        /// <summary>
        /// Hides the barcode option on the short-press form of each configured key, up to three. It
        /// leaves each key's Active flag and panel visibility unchanged.
        /// </summary>
        public void BarcodeHardwareTriggerActive2()
        {
                // FKeyCount must match the sub-forms that were created. Each BarcodeHide call uses
                // a form that exists only for that key count.
                if (GlobalVar.GlobalVariable.FKeyCount >= 2) 
                {
                    formSettingFun1ShortPress.BarcodeHide();
                    formSettingFun2ShortPress.BarcodeHide();
                    if (GlobalVar.GlobalVariable.FKeyCount >= 3)
                        formSettingFun3ShortPress.BarcodeHide();
                }
                else
                    if (GlobalVar.GlobalVariable.FKeyCount >= 1)
                        formSettingFun1ShortPress.BarcodeHide();
        }

        /// <summary>
        /// Hides the barcode option on each configured key's short-press form, written as three
        /// independent count tests. For every key count the effect matches
        /// BarcodeHardwareTriggerActive2.
        /// </summary>
        public void NoBarcode()
        {
            if (GlobalVar.GlobalVariable.FKeyCount >= 1) 
                    formSettingFun1ShortPress.BarcodeHide();
                if (GlobalVar.GlobalVariable.FKeyCount >= 2) 
                    formSettingFun2ShortPress.BarcodeHide();
                if (GlobalVar.GlobalVariable.FKeyCount >= 3)
                    formSettingFun3ShortPress.BarcodeHide();
        }
        
        /// <summary>
        /// The extra styles are added each time the window handle is created, so they apply from
        /// the first show.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                // Activate double buffering at the form level.  All child controls will be double buffered as well.
                CreateParams cp = base.CreateParams;
                // WS_EX_COMPOSITED double-buffers the form and all child controls together.
                // WS_EX_TOOLWINDOW keeps the form out of the taskbar and Alt+Tab.
                cp.ExStyle |= 0x02000000;  // Turn on WS_EX_COMPOSITED
                cp.ExStyle |= 0x80;  // Turn on WS_EX_TOOLWINDOW
                return cp;
            }
        }

        /// <summary>
        /// This resyncs the checkboxes with the shared FormMain flags. Setting Checked raises
        /// CheckedChanged, which writes the value back to the registry and may clear the latch.
        /// </summary>
        public void update_icon()
        {
            if (FormMain.isBatteryLowTips)
                BatteryLowCheckBox.Checked = true;
            else
                BatteryLowCheckBox.Checked = false;

            if (FormMain.isBatteryLowTempTips)
                BatteryLowTempCheckBox.Checked = true;
            else
                BatteryLowTempCheckBox.Checked = false;

            // Rereading the update setting here can start another update check when CHECK_UPDATE
            // is TRUE and no check is running.
            AutoUpdate_Registry_Load();
        }
        /// <summary>
        /// This formats the current time as "yyyy/MM/dd HH:mm:ss.fff", for example "2020/03/07
        /// 09:05:02.041". It is used as the log key in the INI file, so entries sort by time.
        /// </summary>
        public static string NowTimeString()
        {
            // The clock is read once, so every field comes from the same instant.
            DateTime now = DateTime.Now;
            // Every field is padded to a fixed width, so month 3 becomes "03" and millisecond 41
            // becomes "041". The formatting produces only digits, so the result has the same shape
            // under any culture.
            return String.Format("{0:0000}", now.Year) + "/"
                    + String.Format("{0:00}", now.Month) + "/"
                    + String.Format("{0:00}", now.Day) + " "
                    + String.Format("{0:00}", now.Hour) + ":"
                    + String.Format("{0:00}", now.Minute) + ":"
                    + String.Format("{0:00}", now.Second) + "."
                    + String.Format("{0:000}", now.Millisecond);
        }

        /// <summary>
        /// Runs once before the form is first shown. It positions the form, stacks the option
        /// controls, widens the form to fit, loads the key-lock and tip settings from the registry,
        /// fills the battery panel, picks the highlighted volume or brightness shortcut, and loads
        /// the update setting.
        /// </summary>
        private void FormSetting_Load(object sender, EventArgs e)
        {
            // Places the form with the initial width before any control positions are measured.
            // The width checks below may call it again with a larger width.
            HotTabDLL.InitinalLocationWidth(iFormWidth, this);	//Output

            // The height is capped at the full screen height when the form would not fit the
            // working area.
            if (Height >= System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height)
                Height = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height;	//Output
            // The checkboxes and update controls are stacked top to bottom, depending on which tip
            // options are supported. Hidden checkboxes are skipped, and the layout ends with
            // panel1 below the update button.
            BatteryLowCheckBox.Top = BAT1ChargeTime.Bottom;
            // Each option control is placed relative to the bottom of the control above it, with
            // 10 px between visible check boxes. Spacing therefore follows whatever size fonts and
            // DPI scaling gave the earlier controls.
            if(GlobalVar.GlobalVariable.BatteryLowTipsSupport==1)
            {
                if (GlobalVar.GlobalVariable.BatteryLowTemperatureTipsSupport == 1)
                {
                    BatteryLowTempCheckBox.Top = BatteryLowCheckBox.Bottom + 10;
                    CheckForUpdateCheckBox.Top = BatteryLowTempCheckBox.Bottom + 10;
                }
                else
                {

                    CheckForUpdateCheckBox.Top = BatteryLowCheckBox.Bottom + 10; 
                }
            }
            else
            {
                if(GlobalVar.GlobalVariable.BatteryLowTemperatureTipsSupport==1)
                {
                    BatteryLowTempCheckBox.Top = BAT1ChargeTime.Bottom;
                    CheckForUpdateCheckBox.Top = BatteryLowTempCheckBox.Bottom + 10; 
                }
                else
                {
                    // With neither tip supported, both tip check boxes are hidden later in this
                    // handler. The update check box is placed directly below the low-battery box's
                    // position, with no gap.
                    CheckForUpdateCheckBox.Top = BatteryLowCheckBox.Bottom;
                }
            }
            
            // The status label moves from its designer spot beside the check box to directly
            // beneath it, aligned with its left edge. The update button follows below.
            UpdateStatus_LB.Top = CheckForUpdateCheckBox.Bottom;
            UpdateStatus_LB.Left = CheckForUpdateCheckBox.Left;

            CheckUpdateBtn.Top = UpdateStatus_LB.Bottom + 5;
            
                // panel1 holds the function-key, brightness, volume and key-lock shortcuts. It is
                // placed last, below the update controls.
                panel1.Top = CheckUpdateBtn.Bottom + 5;


            // Each of these widens the form so that the right edge of the control plus 5 px fits.
            // They run one after another, so the widest control wins.
            if (VersionHottab.Right > Width)
            {
                iFormWidth = VersionHottab.Right + 5;
                HotTabDLL.InitinalLocationWidth(iFormWidth, this);	//Output
            }
            if (VersionEC.Right > Width)
            {
                iFormWidth = VersionEC.Right + 5;
                HotTabDLL.InitinalLocationWidth(iFormWidth, this);	//Output
            }
            if (panelBat2.Right > Width)
            {
                iFormWidth = panelBat2.Right + 5;
                HotTabDLL.InitinalLocationWidth(iFormWidth, this);	//Output
            }
            if (panel1.Right > Width)
            {
                iFormWidth = panel1.Right + 5;
                HotTabDLL.InitinalLocationWidth(iFormWidth, this);	//Output
            }

            if (CheckUpdateBtn.Right > Width)
            {
                iFormWidth = CheckUpdateBtn.Right + 5;
                HotTabDLL.InitinalLocationWidth(iFormWidth, this);	//Output
            }
            if (BatteryLowTempCheckBox.Right > Width)
            {
                iFormWidth = BatteryLowTempCheckBox.Right + 5;
                HotTabDLL.InitinalLocationWidth(iFormWidth, this);	//Output
            }

            string tempValue = "";

            FormMain.registryHandler.RegistryRead("NetworkKeylock", ref tempValue);
            // A missing or unparsable key-lock value means off.
            if (!bool.TryParse(tempValue, out isTurnOnKeylock))
                isTurnOnKeylock = false;

            // tempValue is emptied before each later read, so text from one key cannot carry over
            // into the next key's parse.
            tempValue = "";
            FormMain.registryHandler.RegistryRead("BatteryLowTips", ref tempValue);
            // A missing or unparsable low-battery tip setting defaults to on. Setting Checked here
            // triggers the handler, which writes the value back.
            if (!bool.TryParse(tempValue, out FormMain.isBatteryLowTips))
                FormMain.isBatteryLowTips = true;
            if (FormMain.isBatteryLowTips)
                BatteryLowCheckBox.Checked = true;
            else
                BatteryLowCheckBox.Checked = false;

            tempValue = "";
            FormMain.registryHandler.RegistryRead("BatteryLowTempTips", ref tempValue);
            // The low-temperature tip is stored under BatteryLowTempTips and defaults the same way
            // as the low-battery tip.
            if (!bool.TryParse(tempValue, out FormMain.isBatteryLowTempTips))
                FormMain.isBatteryLowTempTips = true;
            // The box starts unchecked, so the change handler runs here only when the setting is
            // true. A false setting is not written back.
            if (FormMain.isBatteryLowTempTips)
                BatteryLowTempCheckBox.Checked = true;
            else
                BatteryLowTempCheckBox.Checked = false;

            // The icon is set from the field directly. Going through IsTurnOnKeylock here would
            // write the value straight back to the registry.
            if (isTurnOnKeylock)
                KeylockPic.Image = Properties.Resources.G_KeyLock;
            else
                KeylockPic.Image = Properties.Resources.KeyLock;

            // Battery data is read once at load, so the panel is filled before the first 3-second
            // poll.
            BatteryINFOupdating();



            // Tip check-box visibility is applied after the first battery poll. The positions
            // computed earlier are kept whether or not a box is shown.
            if (GlobalVar.GlobalVariable.BatteryLowTipsSupport == 1)
            {
                BatteryLowCheckBox.Visible = true;
            }
            else
            {
                BatteryLowCheckBox.Visible = false;
            }

            if (GlobalVar.GlobalVariable.BatteryLowTemperatureTipsSupport == 1)
            {
                BatteryLowTempCheckBox.Visible = true;
            }
            else
            {
                BatteryLowTempCheckBox.Visible = false;
            }

           string sVolUpAction = "";
           string sVolDownAction = "";
           // The VOLUP and VOLDOWN registry mappings are copied into the shared FnKey short-press
           // actions on each load. An empty or other value on either key leaves brightness
           // highlighted.
           FormMain.registryHandler.RegistryRead("VOLUP", ref sVolUpAction);
           FormMain.registryHandler.RegistryRead("VOLDOWN", ref sVolDownAction);
           GlobalVar.GlobalVariable.FnKey.VOLUP.Short = sVolUpAction;
           GlobalVar.GlobalVariable.FnKey.VOLDOWN.Short = sVolDownAction;

            // Volume is highlighted only when both VOLUP and VOLDOWN are mapped to "VOLUME",
            // compared case-insensitively. Any other mix highlights brightness.
            if (GlobalVar.GlobalVariable.FnKey.VOLUP.Short.ToUpper() == "VOLUME" &&
                GlobalVar.GlobalVariable.FnKey.VOLDOWN.Short.ToUpper() == "VOLUME")//if both with Volume setting
            {
                brightnessPic.Image = Properties.Resources.Brighness;
                volumePic.Image = Properties.Resources.G_Volume;
            }
            else
            {
                brightnessPic.Image = Properties.Resources.G_Brighness;
                volumePic.Image = Properties.Resources.Volume;
            }

            // The height cap is applied again after the layout and the battery panel have been
            // filled.
            if (Height >= System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height)
                Height = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height;	//Output

            // Loading the update setting last lets the background update check start as soon as
            // the form loads.
            AutoUpdate_Registry_Load();
        }

        /// <summary>
        /// Polls the hardware once and refreshes everything that depends on it, in this order:
        /// reset the readings, read the AC word, read battery 1 and its temperature, read battery 2
        /// for two-battery types, log, decide the active battery, draw battery 1 with its thermal
        /// checks, draw battery 2, set the charge-time labels, and for LargeSmallOnlyDC apply the
        /// power lock and the low-battery and low-temperature actions. Later steps read values that
        /// earlier steps set in the same call, so the order cannot change freely.
        /// </summary>
        public void BatteryINFOupdating()
        {
            // Receives the discharging-battery number from GetBatteryCurrentDischarge on
            // LargeSmall systems.
            Byte BatCur = 0;
            UInt32 u32tmp = 0;
            // Readings are cleared first, so a battery that is not read this poll shows 0 instead
            // of the previous poll's value.
            b1Percentage = 0;
            b2Percentage = 0;

            //current status.
            b1Current = 0;
            b2Current = 0;
            b1RemainingCapacity = 0;
            b2RemainingCapacity = 0;
            b1FullChargeCapacity = 0;
            b2FullChargeCapacity = 0;
            b1ChargingVoltage = 0;
            b2ChargingVoltage = 0;
            BatteryOneLifePrecent = 0;
            BatteryTwoLifePrecent = 0;
            bACStatus = 0;

            //*****************************************************************
            //* Read AC In or Not
            //*****************************************************************
            u32tmp = 0;
            // A failed read stores −1. Because every bit is set in −1, a failed AC read makes
            // every mask test below match.
            if (!HotTabDLL.GetACStatus(out u32tmp))
                bACStatus = -1;
            else
                bACStatus = (int)u32tmp;
            //*****************************************************************

            //*****************************************************************
            //* Battery RemainingCapacity and FullChargeCapacity
            //*****************************************************************
            u32tmp = 0;
            // Each read follows the same pattern: clear u32tmp, let the HotTabDLL getter fill it,
            // and store -1 on a false return. Because -1 is not positive, the later capacity and
            // current checks treat a failed read like an absent or idle battery.
            if (!HotTabDLL.GetBattery1RemainingCapacity(out u32tmp))
                b1RemainingCapacity = -1;
            else
                b1RemainingCapacity = (int)u32tmp;

            u32tmp = 0;
            if (!HotTabDLL.GetBattery1FullChargeCapacity(out u32tmp))
                b1FullChargeCapacity = -1;
            else
                b1FullChargeCapacity = (int)u32tmp;
            //*****************************************************************
            //* Battery Current
            //*****************************************************************
            u32tmp = 0;
            // The unsigned reading is cast to int. Under the default unchecked conversion, values
            // above int.MaxValue come out negative, and only positive currents count as charging
            // in the active-battery and charge-time logic.
            if (!HotTabDLL.GetBattery1Current(out u32tmp))
                b1Current = -1;
            else
                b1Current = (int)u32tmp;
            //*****************************************************************
            //* Battery ChargingVoltage  
            //*****************************************************************
            u32tmp = 0;
            if (!HotTabDLL.GetBattery1ChargingVoltage(out u32tmp))
                b1ChargingVoltage = -1;
            else
                b1ChargingVoltage = (int)u32tmp;

            // Percentage and status are read only when logging is on. Otherwise they keep their
            // reset value of 0, or the last logged value for status.
            if (GlobalVar.GlobalVariable.BatteryLogSupport == 1)
            {
                u32tmp = 0;
                if (!HotTabDLL.GetBattery1Percentage(out u32tmp))
                    b1Percentage = -1;
                else
                    b1Percentage = (int)u32tmp;

                u32tmp = 0;
                if (!HotTabDLL.GetBattery1BatteryStatus(out u32tmp))
                    b1BatteryStatus = -1;
                else
                    b1BatteryStatus = (int)u32tmp;
            }

            //*****************************************************************
            //* Temperature
            //*****************************************************************
            if ((GlobalVar.GlobalVariable.BatteryTemperatureTipsSupport == 1) || (GlobalVar.GlobalVariable.BatteryLowTemperatureTipsSupport == 1) || (GlobalVar.GlobalVariable.BatteryLogSupport == 1))
            {
                try
                {
                    u32tmp = 0;
                    //使用 Reg_ADC0_B0
                    HotTabDLL.WinIO_WriteToECSpace((uint)HotTabMemoryMap.ADC01, (uint)HotTabMemoryMap.EC_ADC0_CH1);

                    // Both failure paths, a false return or the error value itself, store the
                    // error sentinel. Later code therefore needs only one comparison.
                    if (!HotTabDLL.GetBattery1Temperature(out u32tmp))
                        b1Temperature = HotTabDLL.HOTTAB_BATTERY_TEMPERATURE_VALUE_ERROR;
                    else
                    {
                        if (u32tmp == HotTabDLL.HOTTAB_BATTERY_TEMPERATURE_VALUE_ERROR)
                            b1Temperature = HotTabDLL.HOTTAB_BATTERY_TEMPERATURE_VALUE_ERROR;
                        else
                            b1Temperature = (float)(((float)u32tmp) * (0.1) - 273.0);

                        // Any result outside −150..150 °C counts as a bad reading and is replaced
                        // with the error sentinel. Every later temperature check compares against
                        // that sentinel before it uses b1Temperature.
                        if ((b1Temperature > 150) || (b1Temperature < -150))
                        {
                            b1Temperature = HotTabDLL.HOTTAB_BATTERY_TEMPERATURE_VALUE_ERROR;
                        }
                    }
                }
                catch (Exception)
                {
                    b1Temperature = HotTabDLL.HOTTAB_BATTERY_TEMPERATURE_VALUE_ERROR;
                }
            }
            //*****************************************************************
            //*****************************************************************
            if (GlobalVar.GlobalVariable.BatteryType == (UInt32)HotTabBatteryType.LargeLarge ||
                GlobalVar.GlobalVariable.BatteryType == (UInt32)HotTabBatteryType.LargeSmall ||
                GlobalVar.GlobalVariable.BatteryType == (UInt32)HotTabBatteryType.LargeSmallOnlyDC)
            {
                //*****************************************************************
                //* Battery RemainingCapacity and FullChargeCapacity
                //*****************************************************************
                u32tmp = 0;
                if (!HotTabDLL.GetBattery2RemainingCapacity(out u32tmp))
                    b2RemainingCapacity = -1;
                else
                    b2RemainingCapacity = (int)u32tmp;

                u32tmp = 0;
                if (!HotTabDLL.GetBattery2FullChargeCapacity(out u32tmp))
                    b2FullChargeCapacity = -1;
                else
                    b2FullChargeCapacity = (int)u32tmp;
                //*****************************************************************
                //* Battery Current
                //*****************************************************************
                u32tmp = 0;
                if (!HotTabDLL.GetBattery2Current(out u32tmp))
                    b2Current = -1;
                else
                    b2Current = (int)u32tmp;
                //*****************************************************************
                //* Battery ChargingVoltage  
                //*****************************************************************
                u32tmp = 0;
                if (!HotTabDLL.GetBattery2ChargingVoltage(out u32tmp))
                    b2ChargingVoltage = -1;
                else
                    b2ChargingVoltage = (int)u32tmp;

                if (GlobalVar.GlobalVariable.BatteryLogSupport == 1)
                {
                    u32tmp = 0;
                    if (!HotTabDLL.GetBattery2Percentage(out u32tmp))
                        b2Percentage = -1;
                    else
                        b2Percentage = (int)u32tmp;

                    u32tmp = 0;
                    if (!HotTabDLL.GetBattery2BatteryStatus(out u32tmp))
                        b2BatteryStatus = -1;
                    else
                        b2BatteryStatus = (int)u32tmp;
                }

                //*****************************************************************
                //* Temperature
                //*****************************************************************
                if (GlobalVar.GlobalVariable.BatteryLogSupport == 1)
                {
                    try
                    {
                        u32tmp = 0;
                        //使用 Reg_ADC1_B1
                        HotTabDLL.WinIO_WriteToECSpace((uint)HotTabMemoryMap.ADC10, (uint)HotTabMemoryMap.EC_ADC1_CH0);

                        if (!HotTabDLL.GetBattery2Temperature(out u32tmp))
                            b2Temperature = HotTabDLL.HOTTAB_BATTERY_TEMPERATURE_VALUE_ERROR; //Check to see if not ready.
                        else
                        {
                            if (u32tmp == HotTabDLL.HOTTAB_BATTERY_TEMPERATURE_VALUE_ERROR)
                                b2Temperature = HotTabDLL.HOTTAB_BATTERY_TEMPERATURE_VALUE_ERROR;
                            else
                                b2Temperature = (float)(((float)u32tmp) * (0.1) - 273.0);

                            if ((b2Temperature > 150) || (b2Temperature < -150))
                            {
                                b2Temperature = HotTabDLL.HOTTAB_BATTERY_TEMPERATURE_VALUE_ERROR; //Check to see if not ready.
                            }
                        }
                    }
                    catch (Exception)
                    {
                        b2Temperature = HotTabDLL.HOTTAB_BATTERY_TEMPERATURE_VALUE_ERROR; //Check to see if not ready.
                    }
                }
                //*****************************************************************
            }

            GlobalVar.GlobalVariable.DebugMessage("draleren", "Bat1:" + b1RemainingCapacity.ToString() + ", " + b1ChargingVoltage.ToString(), FormSettingDebug);
            GlobalVar.GlobalVariable.DebugMessage("draleren", "Bat2:" + b2RemainingCapacity.ToString() + ", " + b2ChargingVoltage.ToString(), FormSettingDebug);

            if (GlobalVar.GlobalVariable.BatteryLogSupport == 1)
            {
                string sBattery1, sBattery2, sLogLine;

                // Fields follow the header order: percentage, current, charging voltage, remaining
                // capacity, full capacity, status, temperature. The status format sets only a
                // minimum of four hex digits, so a failed status read of -1 prints as 0xFFFFFFFF.
                sBattery1 = b1Percentage.ToString() + "\t" + b1Current.ToString() + "\t" + b1ChargingVoltage.ToString() + "\t" + b1RemainingCapacity.ToString() + "\t" + b1FullChargeCapacity.ToString() +
                "\t" + String.Format("0x{0:X4}", b1BatteryStatus) + "\t" + b1Temperature.ToString();

                sBattery2 = b2Percentage.ToString() + "\t" + b2Current.ToString() + "\t" + b2ChargingVoltage.ToString() + "\t" + b2RemainingCapacity.ToString() + "\t" + b2FullChargeCapacity.ToString() +
                    "\t" + String.Format("0x{0:X4}", b2BatteryStatus) + "\t" + b2Temperature.ToString();

                // Each log line is a tab-separated list of 7 fields per battery plus the AC status
                // in hex, matching the header row written in the constructor.
                sLogLine = "\t" + sBattery1 + "\t" + sBattery2 + "\t" + String.Format("0x{0:X}", bACStatus);

                FormMain.registryHandler.IniWriteValue("LOG", NowTimeString(), sLogLine, HotTabBatteryLogIniPath);
            }


            // BatCur stays 0 for every type except LargeSmall. That means the per-battery
            // brightness limits below, which need BatCur to be 1 or 2, never fire for other types.
            if (GlobalVar.GlobalVariable.BatteryType == (UInt32)HotTabBatteryType.LargeSmall)
                HotTabDLL.GetBatteryCurrentDischarge(out BatCur);

            // With both batteries present, LargeSmall takes the active battery from the discharge
            // reading: 1 means battery 1 and 2 means battery 2. Any other value clears both. Other
            // types take the first battery with a positive current. If neither current is
            // positive, MainBat and SecBat keep their previous values.
            if (((bACStatus & WMIO2_BAT1_IN) == WMIO2_BAT1_IN) && ((bACStatus & WMIO2_BAT2_IN) == WMIO2_BAT2_IN))
            {
                if (GlobalVar.GlobalVariable.BatteryType == (UInt32)HotTabBatteryType.LargeSmall)
                {
                    switch (BatCur)
                    {
                        case 0x01:
                            MainBat = true;
                            SecBat = false;
                            break;

                        case 0x02:
                            MainBat = false;
                            SecBat = true;
                            break;

                        default:
                            MainBat = false;
                            SecBat = false;
                            break;
                    }
                }
                else
                {
                    if ((b1Current >0))
                    {
                        MainBat = true;
                        SecBat = false;
                    }
                    else if ((b2Current > 0))
                    {
                        MainBat = false;
                        SecBat = true;
                    }
                }
            }
            else if ((bACStatus & WMIO2_BAT1_IN) == WMIO2_BAT1_IN)
            {
                if (GlobalVar.GlobalVariable.BatteryType == (UInt32)HotTabBatteryType.LargeSmall)
                {
                    MainBat = true;
                    SecBat = false;
                }
            }
            else if ((bACStatus & WMIO2_BAT2_IN) == WMIO2_BAT2_IN)
            {
                if (GlobalVar.GlobalVariable.BatteryType == (UInt32)HotTabBatteryType.LargeSmall)
                {
                    MainBat = false;
                    SecBat = true;
                }
            }

            //*****************************************************************
            //* To update Battery 1 Button
            //*    At PowerSetting page, we need to get FullChargeCapacity 
            //*    and RemainingCapacity for Battery Percentage.
            //*****************************************************************
            if (((bACStatus & WMIO2_BAT1_IN) == WMIO2_BAT1_IN) && (b1FullChargeCapacity > 0))
            {
                Bat1LifePrecent.Visible = true;
                picBat1.Visible = true;

                // The charge percentage is remaining / full × 100, rounded half away from zero.
                // For example, 4500 / 6000 gives 75, and 4530 / 6000 = 75.5 gives 76. The guard
                // above requires b1FullChargeCapacity > 0, so this never divides by zero.
                BatteryOneLifePrecent = (int)Math.Round(((float)b1RemainingCapacity) / ((float)b1FullChargeCapacity) * 100.0f, 0, MidpointRounding.AwayFromZero);
                Bat1LifePrecent.Text = BatteryOneLifePrecent.ToString() + " %";

                if (GlobalVar.GlobalVariable.TwoBatteryPowerSettingLimitSupport == 1)
                {
                    if (GlobalVar.GlobalVariable.BatteryType == (UInt32)HotTabBatteryType.LargeSmall)
                    {
                        if ((bACStatus & WMIO2_AC_IN) == 0)
                        {
                            // On DC power with LargeSmall, brightness is capped only while battery
                            // 1 is the active source and is at or below the percentage limit. This
                            // is reapplied on every poll, not latched.
                            if (BatCur == 1)
                            {
                                if (BatteryOneLifePrecent <= GlobalVar.GlobalVariable.TwoBatteryPowerSettingPercentageLimit)
                                {
                                    PowerManagerDLL.SetDisplayBrightness(GlobalVar.GlobalVariable.TwoBatteryPowerSettingBrightnessLimit, 0);
                                }
                            }
                        }
                    }
                }

                // Blue images mark the battery that is not supplying power, and red images mark
                // the one in use. SingleLarge always uses blue.
                if ((GlobalVar.GlobalVariable.BatteryType == (UInt32)HotTabBatteryType.SingleLarge) || (!MainBat))
                {
                    // Thresholds are 100, 75, 50, 25 and 10 percent. Anything below 10, including
                    // a negative value from a failed read, gets the lowest image.
                    if (BatteryOneLifePrecent >= 100)
                        picBat1.Image = Properties.Resources.Bbat1001;
                    else if (BatteryOneLifePrecent >= 75)
                        picBat1.Image = Properties.Resources.Bbat751;
                    else if (BatteryOneLifePrecent >= 50)
                        picBat1.Image = Properties.Resources.Bbat501;
                    else if (BatteryOneLifePrecent >= 25)
                        picBat1.Image = Properties.Resources.Bbat251;
                    else if (BatteryOneLifePrecent >= 10)
                        picBat1.Image = Properties.Resources.Bbat01;
                    else
                        picBat1.Image = Properties.Resources.Bbat;

                }
                else
                {
                    if (BatteryOneLifePrecent >= 100)
                        picBat1.Image = Properties.Resources.Rbat100;
                    else if (BatteryOneLifePrecent >= 75)
                        picBat1.Image = Properties.Resources.Rbat75;
                    else if (BatteryOneLifePrecent >= 50)
                        picBat1.Image = Properties.Resources.Rbat50;
                    else if (BatteryOneLifePrecent >= 25)
                        picBat1.Image = Properties.Resources.Rbat25;
                    else if (BatteryOneLifePrecent >= 10)
                        picBat1.Image = Properties.Resources.Rbat0;
                    else
                        picBat1.Image = Properties.Resources.Rbat;
                }

                //*****************************************************************
                //* Bat1 temperature protection mode
                //*****************************************************************
                if ((b1Temperature != HotTabDLL.HOTTAB_BATTERY_TEMPERATURE_VALUE_ERROR) && (GlobalVar.GlobalVariable.BatteryTemperatureTipsSupport == 1))
                {
                    //超高溫
                    if (b1Temperature >= GlobalVar.GlobalVariable.BatteryTemperatureTipsHigh)
                    {
                        // High comes first: a reading at or above BatteryTemperatureTipsHigh is
                        // tested before either low limit.
                        if (b1TemperatureStatus != 3)
                        {
                            // This counter is shared by all four temperature bands. It grows on
                            // every poll whose band differs from the latched status. A status
                            // change and its dialog only happen on the third such poll, so a
                            // single out-of-band reading cannot trigger a warning. The counter is
                            // reset only when a new status latches.
                            b1TemperatureWarningCount = b1TemperatureWarningCount + 1;
                            {
                                if (b1TemperatureWarningCount >= 3)//三次以上
                                {
                                    b1TemperatureWarningCount = 0;

                                    // Status 3 is the latched high-temperature state. Until a
                                    // different band is reached three times, repeated high
                                    // readings do nothing.
                                    b1TemperatureStatus = 3;
                                    if (FormMain.formBatteryThermalMsg != null)
                                    {
                                        FormMain.formBatteryThermalMsg.Dispose();
                                        FormMain.formBatteryThermalMsg = null;
                                    }

                                    // The wireless state is refreshed on every latched band
                                    // change, including the return to normal.
                                    FormMain.formDevice.SetWirelessState();
                                    // The high and very-low states pass true and the configured
                                    // shutdown time. The low-charging state below passes false and
                                    // 10 seconds. Any previous thermal dialog is disposed first,
                                    // so at most one exists at a time.
                                    FormMain.formBatteryThermalMsg = new FormBatteryThermalMsg("Battery's temperature is over operating temperature.[" + b1Temperature.ToString() + "C]", true, GlobalVar.GlobalVariable.BatteryTemperatureTipsShutdownTime);
                                }
                            }
                        }
                    }
                    //超低溫
                    else if (b1Temperature < GlobalVar.GlobalVariable.BatteryTemperatureTipsLowShutdown)
                    {
                        // This test comes before the plain low limit, so a reading below both
                        // limits latches status 4, not 2.
                        if (b1TemperatureStatus != 4)
                        {
                            b1TemperatureWarningCount = b1TemperatureWarningCount + 1;
                            {
                                if (b1TemperatureWarningCount >= 3)//三次以上
                                {
                                    b1TemperatureWarningCount = 0;

                                    b1TemperatureStatus = 4;
                                    if (FormMain.formBatteryThermalMsg != null)
                                    {
                                        FormMain.formBatteryThermalMsg.Dispose();
                                        FormMain.formBatteryThermalMsg = null;
                                    }

                                    FormMain.formDevice.SetWirelessState();
                                    // The very-low band opens the same shutdown dialog as the high
                                    // band, with the same message text.
                                    FormMain.formBatteryThermalMsg = new FormBatteryThermalMsg("Battery's temperature is over operating temperature.[" + b1Temperature.ToString() + "C]", true, GlobalVar.GlobalVariable.BatteryTemperatureTipsShutdownTime);
                                }
                            }
                        }
                    }
                    //過低溫
                    else if (b1Temperature < GlobalVar.GlobalVariable.BatteryTemperatureTipsLow)
                    {
                        // Status 2 is the band between the two low limits. For example, with
                        // limits of -10 and 0, a reading of -5 lands here while -12 goes to status
                        // 4.
                        if (b1TemperatureStatus != 2)
                        {
                            b1TemperatureWarningCount = b1TemperatureWarningCount + 1;
                            {
                                if (b1TemperatureWarningCount >= 3)//三次以上
                                {
                                    b1TemperatureWarningCount = 0;

                                    b1TemperatureStatus = 2;
                                    if (FormMain.formBatteryThermalMsg != null)
                                    {
                                        FormMain.formBatteryThermalMsg.Dispose();
                                        FormMain.formBatteryThermalMsg = null;
                                    }

                                    FormMain.formDevice.SetWirelessState();
                                    FormMain.formBatteryThermalMsg = new FormBatteryThermalMsg("Battery's temperature is over operating temperature to terminate charging.[" + b1Temperature.ToString() + "C]", false, 10);//10 sec
                                }
                            }
                        }
                    }
                    //*****************************************************************
                    //*Bat1 normal temperature mode
                    //*****************************************************************
                    else
                    {
                        // Returning to the normal band also needs three polls. It closes any open
                        // thermal dialog without opening a new one.
                        if (b1TemperatureStatus != 1)
                        {
                            b1TemperatureWarningCount = b1TemperatureWarningCount + 1;
                            {
                                if (b1TemperatureWarningCount >= 3)//三次以上
                                {
                                    b1TemperatureWarningCount = 0;

                                    b1TemperatureStatus = 1;
                                    if (FormMain.formBatteryThermalMsg != null)
                                    {
                                        FormMain.formBatteryThermalMsg.Dispose();
                                        FormMain.formBatteryThermalMsg = null;
                                    }
                                    FormMain.formDevice.SetWirelessState();
                                }
                            }
                        }
                    }
                    //*****************************************************************
                    b1TemperatureTmp = b1Temperature;
                }
                //*****************************************************************

            }
            else
            {
                Bat1LifePrecent.Visible = false;
                picBat1.Visible = false;
            }

            //*****************************************************************
            if (GlobalVar.GlobalVariable.SmallBatteryUseAtoD == 1)
            {
                //FullChargeCapacity 只有極少數會在平行使用下
                b2FullChargeCapacity = 330;
                // In A-to-D mode the small battery's full capacity comes from the ADC channel, not
                // from the battery. A raw value under 100 gives 0, which fails the presence test
                // below, and anything else gives 330.
                u32tmp = 0;
                //使用 Reg_ADC1_B1
                HotTabDLL.WinIO_ReadFromECSpace((uint)HotTabMemoryMap.EC_ADC1_CH1, out u32tmp);

                if (u32tmp < 100)
                    b2FullChargeCapacity = 0;
                else
                    b2FullChargeCapacity = 330;
            }

            // Battery 2 is drawn only when its presence bit is set and its full capacity is
            // positive. Otherwise LargeSmallOnlyDC shows the lost-battery state and other types
            // hide it.
            if (((bACStatus & WMIO2_BAT2_IN) == WMIO2_BAT2_IN) && (b2FullChargeCapacity > 0))
            {
                // Finding the small battery again clears the lost flag and restores the normal
                // font and colour set when it went missing; the font is made only on that change.
                bSmallBatteryLostTimer = false;
                if (Bat2LifePrecent.Font.Underline)
                    Bat2LifePrecent.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                Bat2LifePrecent.ForeColor = System.Drawing.Color.White;

                Bat2LifePrecent.Visible = true;
                picBat2.Visible = true;

                u32tmp = 0;
                if (GlobalVar.GlobalVariable.SmallBatteryUseAtoD == 1)
                {
                    //使用 Reg_ADC1_B1
                    HotTabDLL.WinIO_ReadFromECSpace((uint)HotTabMemoryMap.EC_ADC1_CH1, out u32tmp);
                    // In A-to-D mode this "percentage" is the raw ADC reading, not 0–100. That is
                    // why the level thresholds below are switched to raw values in that mode.
                    BatteryTwoLifePrecent = (int)u32tmp;

                }
                else
                    BatteryTwoLifePrecent = (int)Math.Round(((float)b2RemainingCapacity) / ((float)b2FullChargeCapacity) * 100.0f, 0, MidpointRounding.AwayFromZero);

                // Only LargeSmall shows a numeric percentage here. The coarse branch further down
                // writes High, Medium or Low for the other types.
                if (GlobalVar.GlobalVariable.BatteryType == (UInt32)HotTabBatteryType.LargeSmall)
                    Bat2LifePrecent.Text = BatteryTwoLifePrecent.ToString() + " %";

                if (GlobalVar.GlobalVariable.TwoBatteryPowerSettingLimitSupport == 1)
                {
                    if (GlobalVar.GlobalVariable.BatteryType == (UInt32)HotTabBatteryType.LargeSmall)
                    {
                        if ((bACStatus & WMIO2_AC_IN) == 0)
                        {
                            // Mirrors the battery-1 cap. It applies only when battery 2 is the
                            // discharging battery and is at or below the percentage limit.
                            if (BatCur == 2)
                            {
                                if (BatteryTwoLifePrecent <= GlobalVar.GlobalVariable.TwoBatteryPowerSettingPercentageLimit)
                                {
                                    PowerManagerDLL.SetDisplayBrightness(GlobalVar.GlobalVariable.TwoBatteryPowerSettingBrightnessLimit, 0);
                                }
                            }
                        }
                    }
                }

                if (GlobalVar.GlobalVariable.BatteryType == (UInt32)HotTabBatteryType.SingleLarge)
                {
                    panelBat2.Visible = false;
                }
                else if (GlobalVar.GlobalVariable.BatteryType == (UInt32)HotTabBatteryType.LargeSmall)
                {
                    // The red set marks battery 2 as the active source. It uses the same 100, 75,
                    // 50, 25 and 10 thresholds as battery 1.
                    if (SecBat)
                    {
                        if (BatteryTwoLifePrecent >= 100)
                            picBat2.Image = Properties.Resources.Rbat100;
                        else if (BatteryTwoLifePrecent >= 75)
                            picBat2.Image = Properties.Resources.Rbat75;
                        else if (BatteryTwoLifePrecent >= 50)
                            picBat2.Image = Properties.Resources.Rbat50;
                        else if (BatteryTwoLifePrecent >= 25)
                            picBat2.Image = Properties.Resources.Rbat25;
                        else if (BatteryTwoLifePrecent >= 10)
                            picBat2.Image = Properties.Resources.Rbat0;
                        else
                            picBat2.Image = Properties.Resources.Rbat;
                    }
                    else
                    {
                        if (BatteryTwoLifePrecent >= 100)
                            picBat2.Image = Properties.Resources.Bbat1001;
                        else if (BatteryTwoLifePrecent >= 75)
                            picBat2.Image = Properties.Resources.Bbat751;
                        else if (BatteryTwoLifePrecent >= 50)
                            picBat2.Image = Properties.Resources.Bbat501;
                        else if (BatteryTwoLifePrecent >= 25)
                            picBat2.Image = Properties.Resources.Bbat251;
                        else if (BatteryTwoLifePrecent >= 10)
                            picBat2.Image = Properties.Resources.Bbat01;
                        else
                            picBat2.Image = Properties.Resources.Bbat;
                    }
                }
                else
                {
                    // The default thresholds are 80 and 50 percent for High and Medium. In A-to-D
                    // mode they become raw ADC levels, which differ while the charge bit is set. A
                    // charging battery reads higher for the same level, so its thresholds are
                    // higher.
                    int iHighLevel = 80;
                    int iMediumLevel = 50;
                    // For example, in A-to-D mode a raw 0xA5 while charging is below 0xAA but at
                    // least 0x9F, so it shows Medium. The same reading while not charging is at
                    // least 0xA0 and shows High.
                    if (GlobalVar.GlobalVariable.SmallBatteryUseAtoD == 1)
                    {
                        if ((bACStatus & WMIO2_BAT2_CHARGE) == WMIO2_BAT2_CHARGE)
                        {
                            iHighLevel = 0xAA;
                            iMediumLevel = 0x9F;
                        }
                        else
                        {
                            iHighLevel = 0xa0;
                            iMediumLevel = 0x9A;
                        }
                    }
                    if (SecBat)
                    {
                        if (BatteryTwoLifePrecent >= iHighLevel)
                        {
                            picBat2.Image = Properties.Resources.Rbat100;
                            Bat2LifePrecent.Text = "High";
                        }
                        else if (BatteryTwoLifePrecent >= iMediumLevel)
                        {
                            picBat2.Image = Properties.Resources.Rbat50;
                            Bat2LifePrecent.Text = "Medium";
                        }
                        else
                        {
                            picBat2.Image = Properties.Resources.Rbat0;
                            Bat2LifePrecent.Text = "Low";
                        }
                    }
                    else
                    {
                        if (BatteryTwoLifePrecent >= iHighLevel)
                        {
                            picBat2.Image = Properties.Resources.Bbat1001;
                            Bat2LifePrecent.Text = "High";
                        }
                        else if (BatteryTwoLifePrecent >= iMediumLevel)
                        {
                            picBat2.Image = Properties.Resources.Bbat501;
                            Bat2LifePrecent.Text = "Medium";
                        }
                        else
                        {
                            picBat2.Image = Properties.Resources.Bbat01;
                            Bat2LifePrecent.Text = "Low";
                        }
                    }
                }



            }
            else
            {
                // For LargeSmallOnlyDC, a missing small battery is not hidden. The flag starts the
                // blink timer and makes the label clickable for the replacement warning.
                if (GlobalVar.GlobalVariable.BatteryType == (uint)HotTabBatteryType.LargeSmallOnlyDC)
                {
                    // The lost flag is set on every poll that misses the small battery. The
                    // underlined font is created only on the first such poll.
                    bSmallBatteryLostTimer = true;
                    if (!Bat2LifePrecent.Font.Underline)
                        Bat2LifePrecent.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                    Bat2LifePrecent.ForeColor = System.Drawing.Color.Red;
                }
                else
                {
                    Bat2LifePrecent.Visible = false;
                    picBat2.Visible = false;
                }
            }
            //*****************************************************************
            //* Charge time
            //*****************************************************************
            if ((bACStatus & WMIO2_AC_IN) == 0)
            {
                BAT1ChargeTime.Visible = false;
                BAT2ChargeTime.Visible = false;
            }
            else
            {
                if (((bACStatus & WMIO2_BAT1_IN) == WMIO2_BAT1_IN) && (b1Current > 0) &&
                    ((bACStatus & WMIO2_BAT2_IN) == WMIO2_BAT2_IN) && (b2Current > 0))
                {
                    BAT1ChargeTime.Visible = true;
                    // The estimated hours are (full − remaining) / current × 1.25, rounded to one
                    // decimal. For example, (6000 − 4500) / 1200 × 1.25 = 1.5625, shown as 1.6 h.
                    // The branch conditions require current > 0, so a discharging or idle battery
                    // never reaches this division.
                    BAT1ChargeTime.Text = "BAT1ChargeTime: " + Convert.ToString(Math.Round((((float)(b1FullChargeCapacity - b1RemainingCapacity)) / ((float)b1Current) * 1.25), 1)) + " h";
                    BAT2ChargeTime.Visible = false;
                    // BAT2's text is filled in even though its label stays hidden while both
                    // batteries charge.
                    BAT2ChargeTime.Text = "BAT2ChargeTime: " + Convert.ToString(Math.Round((((float)(b2FullChargeCapacity - b2RemainingCapacity)) / ((float)b2Current) * 1.25), 1)) + " h";
                }
                else if (((bACStatus & WMIO2_BAT1_IN) == WMIO2_BAT1_IN) && (b1Current > 0))
                {
                    BAT1ChargeTime.Visible = true;
                    BAT2ChargeTime.Visible = false;
                    BAT1ChargeTime.Text = "BAT1ChargeTime: " + Convert.ToString(Math.Round((((float)(b1FullChargeCapacity - b1RemainingCapacity)) / ((float)b1Current) * 1.25), 1)) + " h";
                }
                else if (((bACStatus & WMIO2_BAT2_IN) == WMIO2_BAT2_IN) && (b2Current > 0))
                {
                    BAT1ChargeTime.Visible = true;
                    BAT2ChargeTime.Visible = false;
                    // When only battery 2 charges, its estimate is written into the BAT1 label,
                    // which is the one made visible, with a BAT2 prefix.
                    BAT1ChargeTime.Text = "BAT2ChargeTime: " + Convert.ToString(Math.Round((((float)(b2FullChargeCapacity - b2RemainingCapacity)) / ((float)b2Current) * 1.25), 1)) + " h";
                }
                else
                {
                    BAT1ChargeTime.Visible = false;
                    BAT2ChargeTime.Visible = false;
                }
            }
            //*****************************************************************

            if (GlobalVar.GlobalVariable.BatteryType == (uint)HotTabBatteryType.LargeSmallOnlyDC)
            {
                // The rest of the poll acts only on LargeSmallOnlyDC systems: first the package
                // power lock, then the low-battery latch, then the low-temperature latch.
                if (GlobalVar.GlobalVariable.DeviceSupport.PackagePowerControl)
                {
                    // The lock logic runs only when at least one of the two package power limits
                    // is set above 0.
                    if (GlobalVar.GlobalVariable.PackagePowerPercentageLimit > 0 || GlobalVar.GlobalVariable.PackagePowerPL2MinimumWattLimit > 0)
                    {
                        // When FormMain.ppc is null, the lock is left unchanged.
                        if (FormMain.ppc != null)
                        {
                            // On DC power, the minimum-watt lock is on when battery 1 is low, too
                            // cold, or not readable. On AC power it is always off. Each write is
                            // guarded by a compare, so the property is only assigned when its
                            // value actually changes.
                            if (((bACStatus & (WMIO2_AC_IN)) == 0))//DC
                            {
                                if (((bACStatus & WMIO2_BAT1_IN) == WMIO2_BAT1_IN) && (b1FullChargeCapacity > 0))
                                {
                                    // For example, with a 20 percent limit on DC, 15 percent turns
                                    // the lock on and 25 percent turns it off. The exception is
                                    // when low-temperature tips are supported and a valid
                                    // temperature is at or below the low-temperature limit, which
                                    // keeps the lock on.
                                    if ((BatteryOneLifePrecent < GlobalVar.GlobalVariable.PackagePowerPercentageLimit) ||
                                        (GlobalVar.GlobalVariable.BatteryLowTemperatureTipsSupport == 1 && b1Temperature <= GlobalVar.GlobalVariable.BatteryLowTemperatureTipsTempLimit && b1Temperature != HotTabDLL.HOTTAB_BATTERY_TEMPERATURE_VALUE_ERROR))
                                    {
                                        if (!FormMain.ppc.IsMinimumWattLock)
                                             FormMain.ppc.IsMinimumWattLock = true;
                                    }
                                    else
                                    {
                                        if (FormMain.ppc.IsMinimumWattLock) 
                                            FormMain.ppc.IsMinimumWattLock = false;
                                    }
                                }
                                else
                                {
                                    // If battery 1 is absent or has no valid capacity, the lock is
                                    // forced on while on DC power.
                                    if (!FormMain.ppc.IsMinimumWattLock) 
                                        FormMain.ppc.IsMinimumWattLock = true;
                                }
                            }
                            else//AC
                            {
                                if (FormMain.ppc.IsMinimumWattLock) 
                                    FormMain.ppc.IsMinimumWattLock = false;
                            }
                        }
                    }
                }


                // This check uses BatteryOneLifePrecent from this poll, which stays 0 when battery
                // 1 is not drawn. The inner presence test keeps that 0 from counting as a low
                // charge on DC.
                if (GlobalVar.GlobalVariable.BatteryLowTipsSupport == 1)
                {
                    if (((bACStatus & (WMIO2_AC_IN)) == 0))//DC
                    {
                        if (((bACStatus & WMIO2_BAT1_IN) == WMIO2_BAT1_IN) && (b1FullChargeCapacity > 0))//必須明定
                        {
                            // For example, with a 20 percent limit, a brightness limit of 30 and
                            // tips on, dropping to 19 percent at brightness 80 sets the latch,
                            // lowers brightness to 30 and shows the tip. Later polls at 19 percent
                            // do nothing until the latch clears.
                            if (BatteryOneLifePrecent < GlobalVar.GlobalVariable.BatteryLowTipsPercentageLimit)
                            {
                                // bBatteryLowFlag latches after the first low reading. Brightness
                                // is capped and the tip shown once per low episode. The flag
                                // clears when charge rises to the limit or above, when battery 1
                                // goes missing, or when the tip setting is re-enabled.
                                if (!bBatteryLowFlag)
                                {
                                    bBatteryLowFlag = true;

                                    uint brightnessResult = 0;
                                    bool AdjustBrightness = false;
                                    // If the current brightness cannot be read, the cap is applied
                                    // anyway. If it can be read, the cap is applied only when
                                    // brightness is above the limit.
                                    if (PowerManagerDLL.GetDisplayBrightness(out brightnessResult, 0))
                                    {
                                        if (brightnessResult > GlobalVar.GlobalVariable.BatteryLowTipsBrightnessLimit)
                                        {
                                            AdjustBrightness = true;
                                            PowerManagerDLL.SetDisplayBrightness(GlobalVar.GlobalVariable.BatteryLowTipsBrightnessLimit, 0);
                                        }
                                    }
                                    else
                                    {
                                        AdjustBrightness = true;
                                        PowerManagerDLL.SetDisplayBrightness(GlobalVar.GlobalVariable.BatteryLowTipsBrightnessLimit, 0);
                                    }
                                    // The tip window is shown only when brightness was actually
                                    // lowered and the user has tips enabled. An older tip window
                                    // is disposed first, so only one exists.
                                    if ((FormMain.isBatteryLowTips && AdjustBrightness))
                                    {
                                        if (FormMain.formBatteryLowTrip != null)
                                        {
                                            FormMain.formBatteryLowTrip.Dispose();
                                            FormMain.formBatteryLowTrip = null;
                                        }
                                            FormMain.formBatteryLowTrip = new FormBatteryLowTrip();
                                    }

                                }
                            }
                            else
                            {
                                bBatteryLowFlag = false;
                            }
                        }
                        else
                        {
                            bBatteryLowFlag = false;
                        }

                    }
                    else//AC
                    {
                        // On AC power the latch clears only once charge is back to the limit or
                        // above. Plugging in a still-low battery therefore does not rearm the
                        // warning.
                        if (BatteryOneLifePrecent >= GlobalVar.GlobalVariable.BatteryLowTipsPercentageLimit)
                        {
                            bBatteryLowFlag = false;
                        }
                    }

                }

                // The low-temperature latch follows the low-battery pattern, but it compares
                // b1Temperature with BatteryLowTemperatureTipsTempLimit and opens
                // FormBatteryLowTempTrip.
                if (GlobalVar.GlobalVariable.BatteryLowTemperatureTipsSupport == 1)
                {
                    if (((bACStatus & (WMIO2_AC_IN)) == 0))//DC
                    {
                        if (((bACStatus & WMIO2_BAT1_IN) == WMIO2_BAT1_IN) && (b1FullChargeCapacity > 0))//必須明定
                        {
                            // An error reading leaves the low-temperature latch unchanged, neither
                            // setting nor clearing it.
                            if (b1Temperature != HotTabDLL.HOTTAB_BATTERY_TEMPERATURE_VALUE_ERROR)
                            {
                                if (b1Temperature <= GlobalVar.GlobalVariable.BatteryLowTemperatureTipsTempLimit)
                                {
                                    if (!bBatteryLowTempFlag)
                                    {
                                        bBatteryLowTempFlag = true;

                                        uint brightnessResult = 0;
                                        bool AdjustBrightness = false;

                                        if (PowerManagerDLL.GetDisplayBrightness(out brightnessResult, 0))
                                        {
                                            // The low-temperature path reuses the low-battery
                                            // brightness limit, not a separate one.
                                            if (brightnessResult > GlobalVar.GlobalVariable.BatteryLowTipsBrightnessLimit)
                                            {
                                                AdjustBrightness = true;
                                                PowerManagerDLL.SetDisplayBrightness(GlobalVar.GlobalVariable.BatteryLowTipsBrightnessLimit, 0);
                                            }
                                        }
                                        else
                                        {
                                            AdjustBrightness = true;
                                            PowerManagerDLL.SetDisplayBrightness(GlobalVar.GlobalVariable.BatteryLowTipsBrightnessLimit, 0);
                                        }

                                        if ((FormMain.isBatteryLowTempTips && AdjustBrightness))
                                        {
                                            if (FormMain.formBatteryLowTempTrip != null)
                                            {
                                                FormMain.formBatteryLowTempTrip.Dispose();
                                                FormMain.formBatteryLowTempTrip = null;
                                            }
                                                FormMain.formBatteryLowTempTrip = new FormBatteryLowTempTrip();
                                        }
                                    }
                                }
                                else
                                {
                                    bBatteryLowTempFlag = false;
                                }
                            }
                        }
                        else
                        {
                            // If battery 1 goes missing on DC, the latch clears, so the next valid
                            // cold reading can act again.
                            bBatteryLowTempFlag = false;
                        }

                    }
                    else//AC
                    {
                        // Any AC connection clears the low-temperature latch, unlike the
                        // low-battery latch, which also waits for charge to recover.
                        bBatteryLowTempFlag = false;
                    }

                }

            }
        }

        /// <summary>
        /// Applies or removes the small-battery-only power limits. timer2_Tick calls it on
        /// LargeSmallOnlyDC systems just before each poll. It reads the AC word itself. Entering
        /// the mode saves the brightness and processor states to FormMain fields and the registry
        /// and then lowers them. Leaving the mode restores them.
        /// </summary>
        private void OnlyUseSmallBatteryPowerSettingLimit()
        {
            UInt32 u32tmp = 0;
            //*************************************************************************
            //     When Small Battery is only battery in used.
            //*************************************************************************
            u32tmp = 0;
            // A failed status read changes nothing: the method neither enters nor leaves the
            // limited mode.
            if (HotTabDLL.GetACStatus(out u32tmp))
            {
                // This is an exact equality, not a mask test. The power limits apply only when bit
                // 6 is the sole bit set, meaning the small battery is present and neither AC nor
                // battery 1 is reported.
                if (u32tmp == WMIO2_BAT2_IN)
                {
                    if (!FormMain.bOnlySmallBatteryUseStatus)
                    {
                        // The current brightness and processor states, for index 0 (battery) and
                        // index 1 (AC), are captured before anything is overridden. They are also
                        // written to the registry. The restore branch below puts these exact
                        // values back, so they must be read before the Set calls.
                        if (PowerManagerDLL.GetDisplayBrightness(out FormMain.iBrightnessLevel_Battery, 0) &&
                            PowerManagerDLL.GetDisplayBrightness(out FormMain.iBrightnessLevel_AC, 1))
                        {
                            //要保留變數，關閉供電時，使用。
                            if (PowerManagerDLL.GetMaximumProcessorState(out FormMain.iMaximumProcessor_Battery, 0))
                            {
                                FormMain.registryHandler.RegistryWrite("SmallBatteryPowerSettingMaximumProcessor_Battery", FormMain.iMaximumProcessor_Battery.ToString());
                            }
                            if (PowerManagerDLL.GetMaximumProcessorState(out FormMain.iMaximumProcessor_AC, 1))
                            {
                                FormMain.registryHandler.RegistryWrite("SmallBatteryPowerSettingMaximumProcessor_AC", FormMain.iMaximumProcessor_AC.ToString());
                            }
                            if (PowerManagerDLL.GetMinimumProcessorState(out FormMain.iMinimumProcessor_Battery, 0))
                            {
                                FormMain.registryHandler.RegistryWrite("SmallBatteryPowerSettingMinimumProcessor_Battery", FormMain.iMinimumProcessor_Battery.ToString());
                            }
                            if (PowerManagerDLL.GetMinimumProcessorState(out FormMain.iMinimumProcessor_AC, 1))
                            {
                                FormMain.registryHandler.RegistryWrite("SmallBatteryPowerSettingMinimumProcessor_AC", FormMain.iMinimumProcessor_AC.ToString());
                            }


                            // Brightness is set to the limit for both index 0 and index 1 without
                            // comparing it with the current level, unlike the processor states
                            // below.
                            PowerManagerDLL.SetDisplayBrightness(GlobalVar.GlobalVariable.SmallBatteryPowerSettingBrightnessLimit, 0);
                            PowerManagerDLL.SetDisplayBrightness(GlobalVar.GlobalVariable.SmallBatteryPowerSettingBrightnessLimit, 1);


                            // The processor limit only ever lowers a state. A state that is
                            // already below the limit is left untouched.
                            if (FormMain.iMaximumProcessor_Battery >= GlobalVar.GlobalVariable.SmallBatteryPowerSettingProcessorLimit)
                                PowerManagerDLL.SetMaximumProcessorState(GlobalVar.GlobalVariable.SmallBatteryPowerSettingProcessorLimit, 0);
                            if (FormMain.iMaximumProcessor_AC >= GlobalVar.GlobalVariable.SmallBatteryPowerSettingProcessorLimit)
                                PowerManagerDLL.SetMaximumProcessorState(GlobalVar.GlobalVariable.SmallBatteryPowerSettingProcessorLimit, 1);

                            // For example, with a limit of 50, a saved maximum of 100 is set to
                            // 50, while a saved minimum of 5 is left as it is.
                            if (FormMain.iMinimumProcessor_Battery >= GlobalVar.GlobalVariable.SmallBatteryPowerSettingProcessorLimit)
                                PowerManagerDLL.SetMinimumProcessorState(GlobalVar.GlobalVariable.SmallBatteryPowerSettingProcessorLimit, 0);
                            if (FormMain.iMinimumProcessor_AC >= GlobalVar.GlobalVariable.SmallBatteryPowerSettingProcessorLimit)
                                PowerManagerDLL.SetMinimumProcessorState(GlobalVar.GlobalVariable.SmallBatteryPowerSettingProcessorLimit, 1);


                            // The status flag is persisted, so the limited mode and its saved
                            // values are known across restarts. While it is true, later polls only
                            // reapply brightness and do not overwrite the saved originals.
                            FormMain.bOnlySmallBatteryUseStatus = true;
                            FormMain.registryHandler.RegistryWrite("SmallBatteryPowerSettingStatus", FormMain.bOnlySmallBatteryUseStatus.ToString());


                            FormMain.registryHandler.RegistryWrite("SmallBatteryPowerSettingBrightness_Battery", FormMain.iBrightnessLevel_Battery.ToString());
                            FormMain.registryHandler.RegistryWrite("SmallBatteryPowerSettingBrightness_AC", FormMain.iBrightnessLevel_AC.ToString());

                        }
                    }
                    else
                    {
                        // Brightness is reapplied on every poll while only the small battery is in
                        // use, so a user change is pulled back to the limit within one poll.
                        PowerManagerDLL.SetDisplayBrightness(GlobalVar.GlobalVariable.SmallBatteryPowerSettingBrightnessLimit, 0);
                        PowerManagerDLL.SetDisplayBrightness(GlobalVar.GlobalVariable.SmallBatteryPowerSettingBrightnessLimit, 1);
                    }
                }
                else
                {
                    //如果有切換回到大電池其他方式，將降頻.亮度的模式取消.有使用hotswap功能的時候比較容易進這個.
                    if (FormMain.bOnlySmallBatteryUseStatus)
                    {
                        // This restores the values saved on entry, in both power modes, then
                        // clears and persists the flag so the restore happens only once.
                        PowerManagerDLL.SetDisplayBrightness(FormMain.iBrightnessLevel_Battery, 0);
                        PowerManagerDLL.SetDisplayBrightness(FormMain.iBrightnessLevel_AC, 1);
                        PowerManagerDLL.SetMaximumProcessorState(FormMain.iMaximumProcessor_Battery, 0);
                        PowerManagerDLL.SetMaximumProcessorState(FormMain.iMaximumProcessor_AC, 1);
                        PowerManagerDLL.SetMinimumProcessorState(FormMain.iMinimumProcessor_Battery, 0);
                        PowerManagerDLL.SetMinimumProcessorState(FormMain.iMinimumProcessor_AC, 1);
                        FormMain.bOnlySmallBatteryUseStatus = false;
                        FormMain.registryHandler.RegistryWrite("SmallBatteryPowerSettingStatus", FormMain.bOnlySmallBatteryUseStatus.ToString());
                    }
                }
            }
            //*************************************************************************
        }

        /// <summary>
        /// Opens the function 1 short-press settings form. labelfunc1 is wired to the same handler,
        /// and the form exists only when FKeyCount is at least 1.
        /// </summary>
        private void func1Pic_Click(object sender, EventArgs e)
        {
            formSettingFun1ShortPress.ShowForm();
        }

        /// <summary>
        /// Opens the function 2 short-press form, which exists only when FKeyCount is at least 2.
        /// labelfunc2 shares this handler.
        /// </summary>
        private void func2Pic_Click(object sender, EventArgs e)
        {
            formSettingFun2ShortPress.ShowForm();
        }

        /// <summary>
        /// Opens the function 3 short-press form, which exists only when FKeyCount is 3. labelfunc3
        /// shares this handler.
        /// </summary>
        private void func3Pic_Click(object sender, EventArgs e)
        {
            formSettingFun3ShortPress.ShowForm();
        }

        private void KeylockPic_Click(object sender, EventArgs e)
        {
            // Going through the property, not the field, updates the icon and persists the new
            // state to the registry.
            IsTurnOnKeylock = !IsTurnOnKeylock;// will reverse IsTrunOnKeyLock's value, will call FormSetting.IsTurnOnKeyLock (s's set function : auto save into register
        }

        /// <summary>
        /// Setting the property updates the static field, traces the new value, swaps the icon and
        /// writes NetworkKeylock to the registry. Reading it returns the static field, which the
        /// load handler fills from the same key.
        /// </summary>
        public bool IsTurnOnKeylock
        {
            set
            {
                isTurnOnKeylock = value;

                System.Diagnostics.Trace.WriteLine("isTurnOnKeylock : " + isTurnOnKeylock);

                if (isTurnOnKeylock)
                    KeylockPic.Image = Properties.Resources.G_KeyLock;    //turn on image
                else
                    KeylockPic.Image = Properties.Resources.KeyLock;      //turn off image

                FormMain.registryHandler.RegistryWrite("NetworkKeylock", isTurnOnKeylock.ToString());
            }
            get
            {
                return isTurnOnKeylock;
            }
        }

        /// <summary>
        /// timer1 ticks every second and does nothing unless GlobalVar's RotationFlagFormSetting is
        /// set.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {

            // After a screen rotation the form is hidden and repositioned once. The flag is then
            // cleared, so this runs once per rotation.
            if (GlobalVar.GlobalVariable.RotationFlagFormSetting)
            {
                // The form is hidden first, so it must be opened again after a rotation. The
                // height cap matches the one in the load handler.
                this.Visible = false;
                HotTabDLL.InitinalLocationWidth(iFormWidth, this);	//Output
                if (Height >= System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height)
                    Height = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height;	//Output
                GlobalVar.GlobalVariable.RotationFlagFormSetting = false;
            }

        }

        /// <summary>
        /// Hover highlight for a shortcut picture: dim gray while the pointer moves over it, and
        /// black again on leave. InitializeComponent wires both handlers to volumePic.
        /// </summary>
        private void Pic_MouseMove(object sender, MouseEventArgs e)
        {
            // The sender is expected to be a PictureBox. Other controls wired to this handler
            // would make pic null.
            PictureBox pic = sender as PictureBox;
            pic.BackColor = Color.DimGray;
        }

        private void Pic_MouseLeave(object sender, EventArgs e)
        {
            PictureBox pic = sender as PictureBox;
            pic.BackColor = Color.Black;
        }

        /// <summary>
        /// Closing the panel also hides FormMain's volume and brightness popups.
        /// </summary>
        private void backPic_Click(object sender, EventArgs e)
        {
            this.HideForm();
            FormMain.formVolume.HideForm();
            FormMain.formBrightness.HideForm();
        }

        /// <summary>
        /// Maps both volume keys to volume. It persists the mapping, updates the shared FnKey
        /// actions, swaps the highlighted icon, hides the brightness popup and shows the volume
        /// popup at the current volume.
        /// </summary>
        private void volumePic_Click(object sender, EventArgs e)
        {
            FormMain.registryHandler.RegistryWrite("VOLUP", "VOLUME");
            FormMain.registryHandler.RegistryWrite("VOLDOWN", "VOLUME");

            FormMain.formBrightness.HideForm();

            volumePic.Image = Properties.Resources.G_Volume;
            brightnessPic.Image = Properties.Resources.Brighness;

            GlobalVar.GlobalVariable.FnKey.VOLUP.Short = "Volume";
            GlobalVar.GlobalVariable.FnKey.VOLDOWN.Short = "Volume";
            FormMain.formVolume.ShowVolume(PowerManagerDLL.Volume_GetVolume());
        }

        /// <summary>
        /// The brightness counterpart of volumePic_Click. It maps both volume keys to brightness
        /// and opens the brightness popup at the level stored for the current power source.
        /// BrightnessLabel shares this handler.
        /// </summary>
        private void brightnessPic_Click(object sender, EventArgs e)
        {
            int oldBrightness = 0;
            string tempValue = "";//AC or BAT

            FormMain.registryHandler.RegistryWrite("VOLUP", "BRIGHTNESS");
            FormMain.registryHandler.RegistryWrite("VOLDOWN", "BRIGHTNESS");

            // The brightness level stored for the current power source is read, battery on DC and
            // AC otherwise. int.Parse needs that stored value to be a valid integer.
            if (FormMain.isDCCharging)//BAT
                FormMain.registryHandler.RegistryRead("BatteryBrightnessLevel", ref tempValue);
            else//AC
                FormMain.registryHandler.RegistryRead("ACBrightnessLevel", ref tempValue);

            oldBrightness = int.Parse(tempValue);//get old brightness value

            GlobalVar.GlobalVariable.DebugMessage("BatteryBrightnessLevel", oldBrightness.ToString(), FormSettingDebug);

            FormMain.formVolume.HideForm();

            brightnessPic.Image = Properties.Resources.G_Brighness;
            volumePic.Image = Properties.Resources.Volume;

            GlobalVar.GlobalVariable.FnKey.VOLUP.Short = "Brightness";
            GlobalVar.GlobalVariable.FnKey.VOLDOWN.Short = "Brightness";
            FormMain.formBrightness.ShowBrightness(oldBrightness);
        }

        private void timer2_Tick(object sender, EventArgs e)
        {
            // timer2 ticks every 200 ms, so a count of 15 makes a full battery poll every 3
            // seconds. The small-battery limits run before the refresh on the same tick.
            if (timeOfChargeInfoCount > 0)
            {
                timeOfChargeInfoCount -= 1;
                if (timeOfChargeInfoCount == 0)
                {
                    if (GlobalVar.GlobalVariable.BatteryType == (uint)HotTabBatteryType.LargeSmallOnlyDC)
                        OnlyUseSmallBatteryPowerSettingLimit();

                    BatteryINFOupdating();
                    // The count is restored only after the poll finishes, so the next poll comes
                    // 15 ticks after this one ends.
                    timeOfChargeInfoCount = 15;//3 * 5per;


                }
            }
        }

        /// <summary>
        /// Every show or hide of this form closes all function-key sub-forms that exist.
        /// </summary>
        private void FormSetting_VisibleChanged(object sender, EventArgs e)
        {
            if (formSettingFun1ShortPress != null)
            {
                formSettingFun1ShortPress.HideForm();
            }

            if (formSettingFun1LongPress != null)
            {
                formSettingFun1LongPress.HideForm();
            }

            if (formSettingFun2ShortPress != null)
            {
                formSettingFun2ShortPress.HideForm();
            }

            if (formSettingFun2LongPress != null)
            {
                formSettingFun2LongPress.HideForm();
            }

            if (formSettingFun3ShortPress != null)
            {
                formSettingFun3ShortPress.HideForm();
            }

            if (formSettingFun3LongPress != null)
            {
                formSettingFun3LongPress.HideForm();
            }
        }

        /// <summary>
        /// Nothing happens unless SoftwareHotSwapSupport is 1 and both battery images are visible.
        /// The tapped picture is identified by comparing its Name with picBat1 and picBat2.
        /// </summary>
        private void BatteryHotSwap_Click(object sender, EventArgs e)
        {
            int hwnd;
            PictureBox pic = sender as PictureBox;

            if (GlobalVar.GlobalVariable.SoftwareHotSwapSupport == 1)
            {
                if (picBat1.Visible && picBat2.Visible)
                {
                    // The swap is attempted only when both batteries are shown and the tapped
                    // battery is not the one currently in use. Tapping the active battery does
                    // nothing.
                    if ((pic.Name.Equals(picBat1.Name) && !MainBat) || (pic.Name.Equals(picBat2.Name) && !SecBat))
                    {
                        try
                        {
                            // The FormMain window is found by its title before the swap. The
                            // handle is used only if the swap call fails.
                            hwnd = HotTabDLL.FindWindow(null, "FormMain");

                            if (!HotTabDLL.WinIO_SetHotSwap())
                            {
                                // If the hot-swap call fails, a process message is posted to the
                                // window titled FormMain, and the local battery state is left
                                // unchanged.
                                HotTabDLL.PostMessage(hwnd, HotTabMessage_Loader.WM_MSGID_Process, 0, 0);
                            }
                            else
                            {
                                //swap BAT1, BAT2
                                if (MainBat)//目前是大電池
                                {
                                    MainBat = false;
                                    SecBat = true;
                                }
                                else
                                {
                                    MainBat = true;
                                    SecBat = false;
                                }

                                // The flags are toggled locally, then the form pauses 200 ms
                                // before re-reading battery data.
                                HotTabDLL.Sleep(200);
                                BatteryINFOupdating();
                            }

                        }
                        catch (Exception ex)
                        {
                            // Any exception from the lookup, the swap or the refresh is shown in a
                            // message box and does not escape the click handler.
                            MessageBox.Show(ex.Message);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// This ticks every second while the small battery is flagged lost. It toggles picBat2's
        /// visibility so the red battery image blinks, and keeps the replacement text shown.
        /// </summary>
        private void SmallBatteryLostTimer_Tick(object sender, EventArgs e)
        {
            // The timer runs from construction, but each tick does nothing unless the system is
            // LargeSmallOnlyDC and the lost flag is set.
            if (GlobalVar.GlobalVariable.BatteryType == (uint)HotTabBatteryType.LargeSmallOnlyDC)
            {
                if (bSmallBatteryLostTimer)
                {
                    // Both branches set the same image and text, and only picBat2.Visible
                    // alternates. With the 1-second interval, the image shows for one second and
                    // hides for the next.
                    if (picBat2.Visible)
                    {
                        Bat2LifePrecent.Visible = true;
                        picBat2.Visible = false;
                        picBat2.Image = Properties.Resources.Redbat;
                        Bat2LifePrecent.Text = "Need" + '\n' + "Replacement";
                    }
                    else
                    {
                        Bat2LifePrecent.Visible = true;
                        picBat2.Visible = true;
                        picBat2.Image = Properties.Resources.Redbat;
                        Bat2LifePrecent.Text = "Need" + '\n' + "Replacement";
                    }
                }
            }
        }

        /// <summary>
        /// The warning appears only while the small battery is flagged lost. At other times,
        /// clicking the percentage label does nothing.
        /// </summary>
        private void Bat2LifePrecent_Click(object sender, EventArgs e)
        {
            if (bSmallBatteryLostTimer)
            {
                MessageBox.Show("HotTab utility has detected that your hotswap battery needs to be replaced, and has disabled the hotswap battery. Please contact manufacturer’s service center or sales representative for battery replacement.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// The hand cursor appears only while the lost-battery warning is active, which is when the
        /// label click shows the message.
        /// </summary>
        private void Bat2LifePrecent_MouseMove(object sender, MouseEventArgs e)
        {
            if (bSmallBatteryLostTimer)
                Cursor.Current = Cursors.Hand;
        }

        /// <summary>
        /// Restores the default cursor on leave, but only while the lost flag is set, matching the
        /// move handler.
        /// </summary>
        private void Bat2LifePrecent_MouseLeave(object sender, EventArgs e)
        {
            if (bSmallBatteryLostTimer)
                Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Launches the updater executable through HotTabDLL. The button is made visible only when
        /// a result reports an available update.
        /// </summary>
        private void CheckUpdateBtn_Click(object sender, EventArgs e)
        {
            HotTabDLL.Process_Execute("updater.exe");
        }

        /// <summary>
        /// Stores the low-battery tip setting in FormMain and the registry. Turning the tip off
        /// leaves the latch as it is.
        /// </summary>
        private void BatteryLowCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            FormMain.isBatteryLowTips = BatteryLowCheckBox.Checked;
            FormMain.registryHandler.RegistryWrite("BatteryLowTips", FormMain.isBatteryLowTips.ToString());
            // Re-enabling the tip clears the latch, so the next poll below the limit shows the tip
            // again.
            if (FormMain.isBatteryLowTips)
                bBatteryLowFlag = false;
        }

        /// <summary>
        /// Reads CHECK_UPDATE and makes the update controls match it. When the value is TRUE, it
        /// shows the checking text, hides the update button, checks the box and starts a background
        /// check unless one is running. When the value is FALSE, it clears the status and unchecks
        /// the box.
        /// </summary>
        private void AutoUpdate_Registry_Load()
        {
            // load registry
            string sCheckUpdate = "";
            if (!FormMain.registryHandler.RegistryRead("CHECK_UPDATE", ref sCheckUpdate))//read value into sCheckUpdate; if failed, write the default
            {
                // A failed read creates the key with FALSE, so update checking defaults to off.
                sCheckUpdate = "FALSE";
                FormMain.registryHandler.RegistryWrite("CHECK_UPDATE", sCheckUpdate);
            }
            // An unreadable value is first replaced by "FALSE" and written back. Convert.ToBoolean
            // accepts "TRUE"/"FALSE" in any case, but throws on other text already stored under
            // the key.
            bCheckForUpdate = Convert.ToBoolean(sCheckUpdate);


            if (bCheckForUpdate)
            {
                UpdateStatus_LB.Text = "Checking for update...";
                CheckUpdateBtn.Visible = false;
               
                CheckForUpdateCheckBox.Checked = true;
                // Checking the box can re-enter this method through its change handler, and the
                // panel's load and its icon refresh both come here: while a check runs (its box
                // stays disabled until the result) no second one starts to garble the version.
                if (!CheckForUpdateCheckBox.Enabled)
                    return;
                
                // The update check runs on a separate STA thread and reports back only through the
                // WM_UPDATE messages handled in WndProc. The checkbox stays disabled until the
                // final message arrives.
                OnlineUpdate online_update = new OnlineUpdate();
                System.Threading.Thread th_online_update = new System.Threading.Thread(new System.Threading.ThreadStart(online_update.Check));
                th_online_update.SetApartmentState(System.Threading.ApartmentState.STA);
                th_online_update.Start();
                CheckForUpdateCheckBox.Enabled = false;
            }
            else
            {
                UpdateStatus_LB.Text = "";
                CheckForUpdateCheckBox.Checked = false;
            }
        }
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == msg_update)
            {
                IntPtr Data = m.WParam;
                switch (Data.ToInt32())
                {
                    case 0:
                        {
                            g_sLaterVersion = "";
                            Data = m.LParam;
                            g_sLaterVersion = Data.ToInt32().ToString();
                            break;
                        }
                    case 1:
                        {
                            Data = m.LParam;
                            g_sLaterVersion = g_sLaterVersion + '.' + Data.ToInt32().ToString();
                            break;
                        }
                    case 2:
                        {
                            Data = m.LParam;
                            g_sLaterVersion = g_sLaterVersion + '.' + Data.ToInt32().ToString();
                            break;
                        }
                    case 3:
                        {
                            Data = m.LParam;
                            g_sLaterVersion = g_sLaterVersion + '.' + Data.ToInt32().ToString();
                            break;
                        }
                    case 4:
                        {
                            // The result is shown only if checking is still enabled. The checkbox
                            // is re-enabled on every result, because starting a check disabled it.
                            if (CheckForUpdateCheckBox.Checked)
                            {
                                Data = m.LParam;
                                if (Data.ToInt32() == 1)//有版本要更新
                                {
                                    UpdateStatus_LB.Text = "Update available" + " - V" + g_sLaterVersion;
                                    CheckUpdateBtn.Visible = true;
                                }
                                else if (Data.ToInt32() == 0)//上來的就是最新版
                                {
                                    UpdateStatus_LB.Text = "Your software is up to date.";
                                    CheckUpdateBtn.Visible = false;
                                }
                            }
                            // Any wParam-4 message re-enables the checkbox, including results
                            // other than 0 or 1.
                            CheckForUpdateCheckBox.Enabled = true;
                            break;
                        }
                }
            }

            // Every message, including the update messages, still goes to the base window
            // procedure.
            base.WndProc(ref m);
        }

        /// <summary>
        /// Checking the box persists TRUE and starts a check through AutoUpdate_Registry_Load.
        /// Unchecking persists FALSE and hides the status and the update button. A result that
        /// arrives after unchecking is ignored by WndProc, but it still re-enables the box.
        /// </summary>
        private void CheckForUpdateCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (CheckForUpdateCheckBox.Checked)
            {
                bCheckForUpdate = true;
                FormMain.registryHandler.RegistryWrite("CHECK_UPDATE", "TRUE");
                UpdateStatus_LB.Visible = true;
                // Checking the box rereads the setting just written. That starts a new check and
                // disables the box until the result message arrives.
                AutoUpdate_Registry_Load();
            }
            else
            {
                bCheckForUpdate = false;
                FormMain.registryHandler.RegistryWrite("CHECK_UPDATE", "FALSE");
                UpdateStatus_LB.Visible = false;
                CheckUpdateBtn.Visible = false;
            }
        }

        /// <summary>
        /// Works like BatteryLowCheckBox_CheckedChanged, but stores the setting in
        /// FormMain.isBatteryLowTempTips and under BatteryLowTempTips.
        /// </summary>
        private void BatteryLowTempCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            FormMain.isBatteryLowTempTips = BatteryLowTempCheckBox.Checked;
            FormMain.registryHandler.RegistryWrite("BatteryLowTempTips", FormMain.isBatteryLowTempTips.ToString());
            // Re-enabling clears the low-temperature latch, so the next cold reading can warn
            // again.
            if (FormMain.isBatteryLowTempTips)
                bBatteryLowTempFlag = false;
        }

        /// <summary>
        /// Disposes the designer container, which owns the three timers, before the base form
        /// disposes its controls. The function-key sub-forms are not in that container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout: creates every control, sets fixed positions that FormSetting_Load
        /// later adjusts, and wires the events. All three timers start enabled: timer1 and
        /// SmallBatteryLostTimer at 1000 ms and timer2 at 200 ms. Polling therefore begins once the
        /// form is constructed, whether or not it is visible.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label1 = new System.Windows.Forms.Label();
            this.volumePic = new System.Windows.Forms.PictureBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.VersionBIOS = new System.Windows.Forms.Label();
            this.VersionEC = new System.Windows.Forms.Label();
            this.VersionHottab = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.picBat2 = new System.Windows.Forms.PictureBox();
            this.picBat1 = new System.Windows.Forms.PictureBox();
            this.label5 = new System.Windows.Forms.Label();
            this.Bat2LifePrecent = new System.Windows.Forms.Label();
            this.Bat1LifePrecent = new System.Windows.Forms.Label();
            this.BAT2ChargeTime = new System.Windows.Forms.Label();
            this.BAT1ChargeTime = new System.Windows.Forms.Label();
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.backPic = new System.Windows.Forms.PictureBox();
            this.VersionOS = new System.Windows.Forms.Label();
            this.VersionSN = new System.Windows.Forms.Label();
            this.VersionMB = new System.Windows.Forms.Label();
            this.BrightnessLabel = new System.Windows.Forms.Label();
            this.brightnessPic = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.func3Pic = new System.Windows.Forms.PictureBox();
            this.func2Pic = new System.Windows.Forms.PictureBox();
            this.func1Pic = new System.Windows.Forms.PictureBox();
            this.labelfunc3 = new System.Windows.Forms.Label();
            this.labelfunc2 = new System.Windows.Forms.Label();
            this.labelfunc1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.VolumeLabel = new System.Windows.Forms.Label();
            this.panelKeylock = new System.Windows.Forms.Panel();
            this.labelKeylock = new System.Windows.Forms.Label();
            this.KeylockPic = new System.Windows.Forms.PictureBox();
            this.panelFunc3 = new System.Windows.Forms.Panel();
            this.panelBrightness = new System.Windows.Forms.Panel();
            this.panelFunc2 = new System.Windows.Forms.Panel();
            this.panelFunc1 = new System.Windows.Forms.Panel();
            this.panelBat1 = new System.Windows.Forms.Panel();
            this.panelBat2 = new System.Windows.Forms.Panel();
            this.SmallBatteryLostTimer = new System.Windows.Forms.Timer(this.components);
            this.CheckUpdateBtn = new System.Windows.Forms.Button();
            this.BatteryLowCheckBox = new System.Windows.Forms.CheckBox();
            this.CheckForUpdateCheckBox = new System.Windows.Forms.CheckBox();
            this.UpdateStatus_LB = new System.Windows.Forms.Label();
            this.BatteryLowTempCheckBox = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.volumePic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBat2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBat1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.backPic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.brightnessPic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.func3Pic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.func2Pic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.func1Pic)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panelKeylock.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.KeylockPic)).BeginInit();
            this.panelFunc3.SuspendLayout();
            this.panelBrightness.SuspendLayout();
            this.panelFunc2.SuspendLayout();
            this.panelFunc1.SuspendLayout();
            this.panelBat1.SuspendLayout();
            this.panelBat2.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Black;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 27.75F);
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(0, 4);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(134, 42);
            this.label1.TabIndex = 2;
            this.label1.Text = "Setting";
            // 
            // volumePic
            // 
            this.volumePic.Image = global::Win8Hottab.Properties.Resources.Volume;
            this.volumePic.Location = new System.Drawing.Point(5, 0);
            this.volumePic.Name = "volumePic";
            this.volumePic.Size = new System.Drawing.Size(55, 55);
            this.volumePic.TabIndex = 1;
            this.volumePic.TabStop = false;
            this.volumePic.Click += new System.EventHandler(this.volumePic_Click);
            this.volumePic.MouseLeave += new System.EventHandler(this.Pic_MouseLeave);
            this.volumePic.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Pic_MouseMove);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.ForeColor = System.Drawing.Color.White;
            this.label8.Location = new System.Drawing.Point(6, 54);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(132, 24);
            this.label8.TabIndex = 4;
            this.label8.Text = "PC Information";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.ForeColor = System.Drawing.Color.White;
            this.label9.Location = new System.Drawing.Point(6, 193);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(163, 24);
            this.label9.TabIndex = 5;
            this.label9.Text = "Battery Information";
            // 
            // VersionBIOS
            // 
            this.VersionBIOS.AutoSize = true;
            this.VersionBIOS.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VersionBIOS.ForeColor = System.Drawing.Color.White;
            this.VersionBIOS.Location = new System.Drawing.Point(16, 82);
            this.VersionBIOS.Name = "VersionBIOS";
            this.VersionBIOS.Size = new System.Drawing.Size(81, 18);
            this.VersionBIOS.TabIndex = 7;
            this.VersionBIOS.Text = "BIOS Ver.: ";
            // 
            // VersionEC
            // 
            this.VersionEC.AutoSize = true;
            this.VersionEC.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VersionEC.ForeColor = System.Drawing.Color.White;
            this.VersionEC.Location = new System.Drawing.Point(164, 82);
            this.VersionEC.Name = "VersionEC";
            this.VersionEC.Size = new System.Drawing.Size(67, 18);
            this.VersionEC.TabIndex = 8;
            this.VersionEC.Text = "EC Ver.: ";
            // 
            // VersionHottab
            // 
            this.VersionHottab.AutoSize = true;
            this.VersionHottab.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VersionHottab.ForeColor = System.Drawing.Color.White;
            this.VersionHottab.Location = new System.Drawing.Point(16, 104);
            this.VersionHottab.Name = "VersionHottab";
            this.VersionHottab.Size = new System.Drawing.Size(95, 18);
            this.VersionHottab.TabIndex = 9;
            this.VersionHottab.Text = "HotTab Ver.: ";
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.Black;
            this.label6.Dock = System.Windows.Forms.DockStyle.Top;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = System.Drawing.Color.White;
            this.label6.Location = new System.Drawing.Point(0, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(132, 28);
            this.label6.TabIndex = 14;
            this.label6.Text = "BackUp";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // picBat2
            // 
            this.picBat2.Location = new System.Drawing.Point(-3, 47);
            this.picBat2.Name = "picBat2";
            this.picBat2.Size = new System.Drawing.Size(78, 31);
            this.picBat2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picBat2.TabIndex = 0;
            this.picBat2.TabStop = false;
            this.picBat2.Click += new System.EventHandler(this.BatteryHotSwap_Click);
            // 
            // picBat1
            // 
            this.picBat1.Location = new System.Drawing.Point(-3, 32);
            this.picBat1.Name = "picBat1";
            this.picBat1.Size = new System.Drawing.Size(100, 46);
            this.picBat1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picBat1.TabIndex = 1;
            this.picBat1.TabStop = false;
            this.picBat1.Click += new System.EventHandler(this.BatteryHotSwap_Click);
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.Black;
            this.label5.Dock = System.Windows.Forms.DockStyle.Top;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = System.Drawing.Color.White;
            this.label5.Location = new System.Drawing.Point(0, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(100, 28);
            this.label5.TabIndex = 13;
            this.label5.Text = "Main";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Bat2LifePrecent
            // 
            this.Bat2LifePrecent.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.Bat2LifePrecent.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Bat2LifePrecent.ForeColor = System.Drawing.Color.White;
            this.Bat2LifePrecent.Location = new System.Drawing.Point(0, 81);
            this.Bat2LifePrecent.Name = "Bat2LifePrecent";
            this.Bat2LifePrecent.Size = new System.Drawing.Size(132, 64);
            this.Bat2LifePrecent.TabIndex = 16;
            this.Bat2LifePrecent.Text = "??%";
            this.Bat2LifePrecent.Click += new System.EventHandler(this.Bat2LifePrecent_Click);
            this.Bat2LifePrecent.MouseLeave += new System.EventHandler(this.Bat2LifePrecent_MouseLeave);
            this.Bat2LifePrecent.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Bat2LifePrecent_MouseMove);
            // 
            // Bat1LifePrecent
            // 
            this.Bat1LifePrecent.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.Bat1LifePrecent.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Bat1LifePrecent.ForeColor = System.Drawing.Color.White;
            this.Bat1LifePrecent.Location = new System.Drawing.Point(0, 81);
            this.Bat1LifePrecent.Name = "Bat1LifePrecent";
            this.Bat1LifePrecent.Size = new System.Drawing.Size(100, 64);
            this.Bat1LifePrecent.TabIndex = 15;
            this.Bat1LifePrecent.Text = "??%";
            // 
            // BAT2ChargeTime
            // 
            this.BAT2ChargeTime.AutoSize = true;
            this.BAT2ChargeTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BAT2ChargeTime.ForeColor = System.Drawing.Color.White;
            this.BAT2ChargeTime.Location = new System.Drawing.Point(27, 383);
            this.BAT2ChargeTime.Name = "BAT2ChargeTime";
            this.BAT2ChargeTime.Size = new System.Drawing.Size(133, 18);
            this.BAT2ChargeTime.TabIndex = 14;
            this.BAT2ChargeTime.Text = "BAT2ChargeTime: ";
            // 
            // BAT1ChargeTime
            // 
            this.BAT1ChargeTime.AutoSize = true;
            this.BAT1ChargeTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BAT1ChargeTime.ForeColor = System.Drawing.Color.White;
            this.BAT1ChargeTime.Location = new System.Drawing.Point(27, 365);
            this.BAT1ChargeTime.Name = "BAT1ChargeTime";
            this.BAT1ChargeTime.Size = new System.Drawing.Size(129, 18);
            this.BAT1ChargeTime.TabIndex = 13;
            this.BAT1ChargeTime.Text = "BAT1ChargeTime:";
            // 
            // timer2
            // 
            this.timer2.Enabled = true;
            this.timer2.Interval = 200;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // backPic
            // 
            this.backPic.Image = global::Win8Hottab.Properties.Resources.Cancel;
            this.backPic.Location = new System.Drawing.Point(204, 4);
            this.backPic.Name = "backPic";
            this.backPic.Size = new System.Drawing.Size(55, 55);
            this.backPic.TabIndex = 6;
            this.backPic.TabStop = false;
            this.backPic.Click += new System.EventHandler(this.backPic_Click);
            // 
            // VersionOS
            // 
            this.VersionOS.AutoSize = true;
            this.VersionOS.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VersionOS.ForeColor = System.Drawing.Color.White;
            this.VersionOS.Location = new System.Drawing.Point(16, 126);
            this.VersionOS.Name = "VersionOS";
            this.VersionOS.Size = new System.Drawing.Size(68, 18);
            this.VersionOS.TabIndex = 16;
            this.VersionOS.Text = "OS Ver.: ";
            // 
            // VersionSN
            // 
            this.VersionSN.AutoSize = true;
            this.VersionSN.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VersionSN.ForeColor = System.Drawing.Color.White;
            this.VersionSN.Location = new System.Drawing.Point(16, 148);
            this.VersionSN.Name = "VersionSN";
            this.VersionSN.Size = new System.Drawing.Size(75, 18);
            this.VersionSN.TabIndex = 17;
            this.VersionSN.Text = "Units SN: ";
            // 
            // VersionMB
            // 
            this.VersionMB.AutoSize = true;
            this.VersionMB.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VersionMB.ForeColor = System.Drawing.Color.White;
            this.VersionMB.Location = new System.Drawing.Point(16, 170);
            this.VersionMB.Name = "VersionMB";
            this.VersionMB.Size = new System.Drawing.Size(101, 18);
            this.VersionMB.TabIndex = 18;
            this.VersionMB.Text = "Model Name: ";
            // 
            // BrightnessLabel
            // 
            this.BrightnessLabel.BackColor = System.Drawing.Color.Black;
            this.BrightnessLabel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.BrightnessLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.BrightnessLabel.ForeColor = System.Drawing.Color.White;
            this.BrightnessLabel.Location = new System.Drawing.Point(0, 55);
            this.BrightnessLabel.Name = "BrightnessLabel";
            this.BrightnessLabel.Size = new System.Drawing.Size(65, 15);
            this.BrightnessLabel.TabIndex = 25;
            this.BrightnessLabel.Text = "Brightness";
            this.BrightnessLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.BrightnessLabel.Click += new System.EventHandler(this.brightnessPic_Click);
            // 
            // brightnessPic
            // 
            this.brightnessPic.Image = global::Win8Hottab.Properties.Resources.Brighness;
            this.brightnessPic.Location = new System.Drawing.Point(5, 0);
            this.brightnessPic.Name = "brightnessPic";
            this.brightnessPic.Size = new System.Drawing.Size(55, 55);
            this.brightnessPic.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.brightnessPic.TabIndex = 21;
            this.brightnessPic.TabStop = false;
            this.brightnessPic.Click += new System.EventHandler(this.brightnessPic_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.pictureBox1.Image = global::Win8Hottab.Properties.Resources.WhiteLine;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(260, 11);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 29;
            this.pictureBox1.TabStop = false;
            // 
            // func3Pic
            // 
            this.func3Pic.Image = global::Win8Hottab.Properties.Resources.function;
            this.func3Pic.Location = new System.Drawing.Point(5, 0);
            this.func3Pic.Name = "func3Pic";
            this.func3Pic.Size = new System.Drawing.Size(55, 55);
            this.func3Pic.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.func3Pic.TabIndex = 24;
            this.func3Pic.TabStop = false;
            this.func3Pic.Click += new System.EventHandler(this.func3Pic_Click);
            // 
            // func2Pic
            // 
            this.func2Pic.Image = global::Win8Hottab.Properties.Resources.function;
            this.func2Pic.Location = new System.Drawing.Point(5, 0);
            this.func2Pic.Name = "func2Pic";
            this.func2Pic.Size = new System.Drawing.Size(55, 55);
            this.func2Pic.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.func2Pic.TabIndex = 23;
            this.func2Pic.TabStop = false;
            this.func2Pic.Click += new System.EventHandler(this.func2Pic_Click);
            // 
            // func1Pic
            // 
            this.func1Pic.Image = global::Win8Hottab.Properties.Resources.function;
            this.func1Pic.Location = new System.Drawing.Point(5, 0);
            this.func1Pic.Name = "func1Pic";
            this.func1Pic.Size = new System.Drawing.Size(55, 55);
            this.func1Pic.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.func1Pic.TabIndex = 22;
            this.func1Pic.TabStop = false;
            this.func1Pic.Click += new System.EventHandler(this.func1Pic_Click);
            // 
            // labelfunc3
            // 
            this.labelfunc3.BackColor = System.Drawing.Color.Black;
            this.labelfunc3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.labelfunc3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.labelfunc3.ForeColor = System.Drawing.Color.White;
            this.labelfunc3.Location = new System.Drawing.Point(0, 55);
            this.labelfunc3.Name = "labelfunc3";
            this.labelfunc3.Size = new System.Drawing.Size(65, 15);
            this.labelfunc3.TabIndex = 28;
            this.labelfunc3.Text = "Function 3";
            this.labelfunc3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelfunc3.Click += new System.EventHandler(this.func3Pic_Click);
            // 
            // labelfunc2
            // 
            this.labelfunc2.BackColor = System.Drawing.Color.Black;
            this.labelfunc2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.labelfunc2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.labelfunc2.ForeColor = System.Drawing.Color.White;
            this.labelfunc2.Location = new System.Drawing.Point(0, 55);
            this.labelfunc2.Name = "labelfunc2";
            this.labelfunc2.Size = new System.Drawing.Size(65, 15);
            this.labelfunc2.TabIndex = 27;
            this.labelfunc2.Text = "Function 2";
            this.labelfunc2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelfunc2.Click += new System.EventHandler(this.func2Pic_Click);
            // 
            // labelfunc1
            // 
            this.labelfunc1.BackColor = System.Drawing.Color.Black;
            this.labelfunc1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.labelfunc1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.labelfunc1.ForeColor = System.Drawing.Color.White;
            this.labelfunc1.Location = new System.Drawing.Point(0, 55);
            this.labelfunc1.Name = "labelfunc1";
            this.labelfunc1.Size = new System.Drawing.Size(65, 15);
            this.labelfunc1.TabIndex = 26;
            this.labelfunc1.Text = "Function 1";
            this.labelfunc1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelfunc1.Click += new System.EventHandler(this.func1Pic_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.panelKeylock);
            this.panel1.Controls.Add(this.panelFunc3);
            this.panel1.Controls.Add(this.panelBrightness);
            this.panel1.Controls.Add(this.panelFunc2);
            this.panel1.Controls.Add(this.panelFunc1);
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Location = new System.Drawing.Point(7, 534);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(260, 163);
            this.panel1.TabIndex = 30;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.VolumeLabel);
            this.panel2.Controls.Add(this.volumePic);
            this.panel2.Location = new System.Drawing.Point(93, 88);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(65, 70);
            this.panel2.TabIndex = 39;
            // 
            // VolumeLabel
            // 
            this.VolumeLabel.BackColor = System.Drawing.Color.Black;
            this.VolumeLabel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.VolumeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.VolumeLabel.ForeColor = System.Drawing.Color.White;
            this.VolumeLabel.Location = new System.Drawing.Point(0, 55);
            this.VolumeLabel.Name = "VolumeLabel";
            this.VolumeLabel.Size = new System.Drawing.Size(65, 15);
            this.VolumeLabel.TabIndex = 25;
            this.VolumeLabel.Text = "Volume";
            this.VolumeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelKeylock
            // 
            this.panelKeylock.Controls.Add(this.labelKeylock);
            this.panelKeylock.Controls.Add(this.KeylockPic);
            this.panelKeylock.Location = new System.Drawing.Point(183, 88);
            this.panelKeylock.Name = "panelKeylock";
            this.panelKeylock.Size = new System.Drawing.Size(65, 70);
            this.panelKeylock.TabIndex = 38;
            this.panelKeylock.Visible = false;
            // 
            // labelKeylock
            // 
            this.labelKeylock.BackColor = System.Drawing.Color.Black;
            this.labelKeylock.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.labelKeylock.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.labelKeylock.ForeColor = System.Drawing.Color.White;
            this.labelKeylock.Location = new System.Drawing.Point(0, 55);
            this.labelKeylock.Name = "labelKeylock";
            this.labelKeylock.Size = new System.Drawing.Size(65, 15);
            this.labelKeylock.TabIndex = 33;
            this.labelKeylock.Text = "Key  Lock";
            this.labelKeylock.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelKeylock.Click += new System.EventHandler(this.KeylockPic_Click);
            // 
            // KeylockPic
            // 
            this.KeylockPic.Image = global::Win8Hottab.Properties.Resources.KeyLock;
            this.KeylockPic.Location = new System.Drawing.Point(5, 0);
            this.KeylockPic.Name = "KeylockPic";
            this.KeylockPic.Size = new System.Drawing.Size(55, 55);
            this.KeylockPic.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.KeylockPic.TabIndex = 32;
            this.KeylockPic.TabStop = false;
            this.KeylockPic.Click += new System.EventHandler(this.KeylockPic_Click);
            // 
            // panelFunc3
            // 
            this.panelFunc3.Controls.Add(this.func3Pic);
            this.panelFunc3.Controls.Add(this.labelfunc3);
            this.panelFunc3.Location = new System.Drawing.Point(183, 13);
            this.panelFunc3.Name = "panelFunc3";
            this.panelFunc3.Size = new System.Drawing.Size(65, 70);
            this.panelFunc3.TabIndex = 37;
            this.panelFunc3.Visible = false;
            // 
            // panelBrightness
            // 
            this.panelBrightness.Controls.Add(this.BrightnessLabel);
            this.panelBrightness.Controls.Add(this.brightnessPic);
            this.panelBrightness.Location = new System.Drawing.Point(3, 88);
            this.panelBrightness.Name = "panelBrightness";
            this.panelBrightness.Size = new System.Drawing.Size(65, 70);
            this.panelBrightness.TabIndex = 36;
            // 
            // panelFunc2
            // 
            this.panelFunc2.Controls.Add(this.labelfunc2);
            this.panelFunc2.Controls.Add(this.func2Pic);
            this.panelFunc2.Location = new System.Drawing.Point(93, 13);
            this.panelFunc2.Name = "panelFunc2";
            this.panelFunc2.Size = new System.Drawing.Size(65, 70);
            this.panelFunc2.TabIndex = 35;
            this.panelFunc2.Visible = false;
            // 
            // panelFunc1
            // 
            this.panelFunc1.Controls.Add(this.func1Pic);
            this.panelFunc1.Controls.Add(this.labelfunc1);
            this.panelFunc1.Location = new System.Drawing.Point(3, 13);
            this.panelFunc1.Name = "panelFunc1";
            this.panelFunc1.Size = new System.Drawing.Size(65, 70);
            this.panelFunc1.TabIndex = 34;
            this.panelFunc1.Visible = false;
            // 
            // panelBat1
            // 
            this.panelBat1.Controls.Add(this.label5);
            this.panelBat1.Controls.Add(this.Bat1LifePrecent);
            this.panelBat1.Controls.Add(this.picBat1);
            this.panelBat1.Location = new System.Drawing.Point(30, 217);
            this.panelBat1.Name = "panelBat1";
            this.panelBat1.Size = new System.Drawing.Size(100, 145);
            this.panelBat1.TabIndex = 31;
            // 
            // panelBat2
            // 
            this.panelBat2.BackColor = System.Drawing.Color.Black;
            this.panelBat2.Controls.Add(this.label6);
            this.panelBat2.Controls.Add(this.Bat2LifePrecent);
            this.panelBat2.Controls.Add(this.picBat2);
            this.panelBat2.Location = new System.Drawing.Point(142, 217);
            this.panelBat2.Name = "panelBat2";
            this.panelBat2.Size = new System.Drawing.Size(132, 145);
            this.panelBat2.TabIndex = 32;
            // 
            // SmallBatteryLostTimer
            // 
            this.SmallBatteryLostTimer.Enabled = true;
            this.SmallBatteryLostTimer.Interval = 1000;
            this.SmallBatteryLostTimer.Tick += new System.EventHandler(this.SmallBatteryLostTimer_Tick);
            // 
            // CheckUpdateBtn
            // 
            this.CheckUpdateBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F);
            this.CheckUpdateBtn.Location = new System.Drawing.Point(30, 497);
            this.CheckUpdateBtn.Name = "CheckUpdateBtn";
            this.CheckUpdateBtn.Size = new System.Drawing.Size(80, 32);
            this.CheckUpdateBtn.TabIndex = 34;
            this.CheckUpdateBtn.Text = "Update";
            this.CheckUpdateBtn.UseVisualStyleBackColor = true;
            this.CheckUpdateBtn.Visible = false;
            this.CheckUpdateBtn.Click += new System.EventHandler(this.CheckUpdateBtn_Click);
            // 
            // BatteryLowCheckBox
            // 
            this.BatteryLowCheckBox.AutoSize = true;
            this.BatteryLowCheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F);
            this.BatteryLowCheckBox.ForeColor = System.Drawing.Color.White;
            this.BatteryLowCheckBox.Location = new System.Drawing.Point(30, 395);
            this.BatteryLowCheckBox.Name = "BatteryLowCheckBox";
            this.BatteryLowCheckBox.Size = new System.Drawing.Size(166, 28);
            this.BatteryLowCheckBox.TabIndex = 35;
            this.BatteryLowCheckBox.Text = "Battery Low Tips";
            this.BatteryLowCheckBox.UseVisualStyleBackColor = true;
            this.BatteryLowCheckBox.Visible = false;
            this.BatteryLowCheckBox.CheckedChanged += new System.EventHandler(this.BatteryLowCheckBox_CheckedChanged);
            // 
            // CheckForUpdateCheckBox
            // 
            this.CheckForUpdateCheckBox.AutoSize = true;
            this.CheckForUpdateCheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F);
            this.CheckForUpdateCheckBox.ForeColor = System.Drawing.Color.White;
            this.CheckForUpdateCheckBox.Location = new System.Drawing.Point(30, 463);
            this.CheckForUpdateCheckBox.Name = "CheckForUpdateCheckBox";
            this.CheckForUpdateCheckBox.Size = new System.Drawing.Size(174, 28);
            this.CheckForUpdateCheckBox.TabIndex = 36;
            this.CheckForUpdateCheckBox.Text = "Check for Update";
            this.CheckForUpdateCheckBox.UseVisualStyleBackColor = true;
            this.CheckForUpdateCheckBox.CheckedChanged += new System.EventHandler(this.CheckForUpdateCheckBox_CheckedChanged);
            // 
            // UpdateStatus_LB
            // 
            this.UpdateStatus_LB.AutoSize = true;
            this.UpdateStatus_LB.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.UpdateStatus_LB.ForeColor = System.Drawing.Color.White;
            this.UpdateStatus_LB.Location = new System.Drawing.Point(210, 468);
            this.UpdateStatus_LB.Name = "UpdateStatus_LB";
            this.UpdateStatus_LB.Size = new System.Drawing.Size(55, 18);
            this.UpdateStatus_LB.TabIndex = 37;
            this.UpdateStatus_LB.Text = "Update";
            // 
            // BatteryLowTempCheckBox
            // 
            this.BatteryLowTempCheckBox.AutoSize = true;
            this.BatteryLowTempCheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F);
            this.BatteryLowTempCheckBox.ForeColor = System.Drawing.Color.White;
            this.BatteryLowTempCheckBox.Location = new System.Drawing.Point(30, 429);
            this.BatteryLowTempCheckBox.Name = "BatteryLowTempCheckBox";
            this.BatteryLowTempCheckBox.Size = new System.Drawing.Size(280, 28);
            this.BatteryLowTempCheckBox.TabIndex = 38;
            this.BatteryLowTempCheckBox.Text = "Battery Low Temperature Tips";
            this.BatteryLowTempCheckBox.UseVisualStyleBackColor = true;
            this.BatteryLowTempCheckBox.Visible = false;
            this.BatteryLowTempCheckBox.CheckedChanged += new System.EventHandler(this.BatteryLowTempCheckBox_CheckedChanged);
            // 
            // FormSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(350, 705);
            this.ControlBox = false;
            this.Controls.Add(this.BatteryLowTempCheckBox);
            this.Controls.Add(this.UpdateStatus_LB);
            this.Controls.Add(this.CheckForUpdateCheckBox);
            this.Controls.Add(this.BatteryLowCheckBox);
            this.Controls.Add(this.CheckUpdateBtn);
            this.Controls.Add(this.panelBat2);
            this.Controls.Add(this.panelBat1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.BAT2ChargeTime);
            this.Controls.Add(this.BAT1ChargeTime);
            this.Controls.Add(this.backPic);
            this.Controls.Add(this.VersionMB);
            this.Controls.Add(this.VersionSN);
            this.Controls.Add(this.VersionOS);
            this.Controls.Add(this.VersionHottab);
            this.Controls.Add(this.VersionEC);
            this.Controls.Add(this.VersionBIOS);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSetting";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "FormSetting";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.FormSetting_Load);
            this.VisibleChanged += new System.EventHandler(this.FormSetting_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.volumePic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBat2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBat1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.backPic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.brightnessPic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.func3Pic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.func2Pic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.func1Pic)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panelKeylock.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.KeylockPic)).EndInit();
            this.panelFunc3.ResumeLayout(false);
            this.panelBrightness.ResumeLayout(false);
            this.panelFunc2.ResumeLayout(false);
            this.panelFunc1.ResumeLayout(false);
            this.panelBat1.ResumeLayout(false);
            this.panelBat2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

    }
}
