/*
 * Hosts a hidden WinForms window that drives an M360Api serial RFID reader and takes commands from
 * other processes through the registered WM_RFID message: show, hide, exit, switch module power,
 * or append clipboard text. On first show it loads every setting from the registry through
 * GetRegistry, which caches values in sRegistryValue and writes defaults back for missing keys;
 * each UI handler stores its change with SetRegistry. Checking Connect runs M360Init, which opens
 * the port, probes the firmware and restores the controls through InitializeM360ScanGUI. Checking
 * Disconnect closes the port and leaves the field null until the next M360Init. In auto mode
 * ReadTimer polls RFIDTrigger, which chooses a read or write call from the output type, block and
 * ISO15693 type.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Threading;
using Microsoft.Win32;

namespace M360Scan
{
    public partial class FormM360 : Form
    {
        /// <summary>
        /// Serial reader wrapper created with the form. DisconnectComport sets it to null, and
        /// M360Init creates a new one when it finds null.
        /// </summary>
        public M360Api m_M360_SerialPort = new M360Api();

        /// <summary>
        /// Initial values are overwritten by Registry_Load and InitializeM360ScanGUI from the
        /// stored port name and baud rate before M360Init uses them.
        /// </summary>
        public int iPortNumber = 3;
        public int iPortBaudrate = 115200;
        public const string NameTriggerMode = "M360_TriggerMode";
        public const string NameSound = "M360_Sound";
        public const string NameReadTime = "M360_ReadTime";
        public const string NameOutputType = "M360_OutputType";
        public const string NameISO15693Type = "M360_ISO15693Type";
        public const string NameBlock = "M360_Block";
        public const string NameSuffix = "M360_Suffix";
        public const string NamePrefix = "M360_Prefix";
        public const string NamePortName = "M360_PortName";
        public const string NamePortBaudrate = "M360_PortBaudrate";
        public const string NameDataOutput = "M360_DataOutput";
        public const string NamePower = "NetworkRFID";
        public const string NameRegexSubst = "M360_RegexSubst";
        public const string NameReplaceWith = "M360_ReplaceWith";
        public const string NameRegexFilter = "M360_RegexFilter";
        public const string NameAddEnter = "M360_AddEnter";
        public const string NameAddTab = "M360_AddTab";
        public const string NameOutputPortName = "M360_OutputPortName";
        public const string NameIsRfidConnected = "isRfidConnected";
        /// <summary>
        /// Three parallel tables: sRegistryKeyName, sRegistryDefaultValue and sRegistryValue share
        /// one index per setting. The key and default tables each hold 19 entries, so a new setting
        /// must be added at the same position in both.
        /// </summary>
        public static string[] sRegistryKeyName = new string[]
        {
            NameTriggerMode,
            NameSound,
            NameReadTime,
            NameOutputType,
            NameISO15693Type,
            NameBlock,
            NameSuffix,
            NamePrefix,
            NamePortName,
            NamePortBaudrate,
            NameDataOutput,
            NamePower,
            NameRegexSubst,
            NameReplaceWith,
            NameRegexFilter,
            NameAddEnter,
            NameAddTab,
            NameOutputPortName,
            NameIsRfidConnected
        };
        /// <summary>
        /// Defaults are strings, because every setting is stored as text and parsed by the caller.
        /// Example: a missing M360_PortBaudrate yields "115200", and Convert.ToInt32 turns it into
        /// 115200.
        /// </summary>
        public static string[] sRegistryDefaultValue = new string[]
        {
            "Auto",
            "True",
            "0",
            "0",
            "0",
            "0",
            "",
            "",
            "3",
            "115200",
            "KEYBOARD",
            "False",
            "",
            "",
            "",
            "False",
            "False",
            "0",
            "False"
        };
        /// <summary>
        /// Cache of the last value read or written for each key, sized from the key table so the
        /// indexes line up.
        /// </summary>
        public static string[] sRegistryValue = new string[sRegistryKeyName.Length];

        public string firmwareversion;

        /// <summary>
        /// iOutputType holds the reader call selector that RFIDTrigger compares with
        /// M360Api.OUTPUT_TYPE. The other three mirror the ISO15693 type, block and read-time combo
        /// boxes through their SelectedIndexChanged handlers.
        /// </summary>
        public int iOutputType = 0;
        public int iISO15693Type = 0;
        public int iBlock = 0;
        /// <summary>
        /// Poll interval in milliseconds for ReadTimer. It stays 0 until ReadTimeComBox is first
        /// selected, and ReadTimer_Tick treats 0 as its fast fallback.
        /// </summary>
        public int iReadTime = 0;

        public static int iOutputPortNumber = 0;

        /// <summary>
        /// Created in InitializeRegistry. GetRegistry and SetRegistry dereference it, so that
        /// method must run before any registry access.
        /// </summary>
        public static HotTabRegistry registryHandler;
        /// <summary>
        /// Static flag set only by DevicePowerStatus. Power panels, resume handling and startup
        /// read it to decide whether the module counts as powered.
        /// </summary>
        public static bool bPowerEnable = false;

        private DllErrorCode m_Error;
        /// <summary>
        /// True while M360Init is opening and probing the port. The power panel and picture click
        /// handlers ignore clicks during that time.
        /// </summary>
        private bool bLock = false;
        /// <summary>
        /// Set for the duration of InitializeM360ScanGUI so DataOutputComboBox_SelectedIndexChanged
        /// does not open the COM selection dialog while saved values are restored.
        /// </summary>
        private bool InitializeScanGUIing = false;

        /// <summary>
        /// Counts timerStressTest ticks; odd counts power the module on and even counts power it
        /// off.
        /// </summary>
        private int PowerControlCount = 0;

        /// <summary>
        /// Message id obtained for the name "WM_RFID". WndProc dispatches on its wParam, and the
        /// power handlers send it with PowerControl.
        /// </summary>
        public static int msg_m360 = User32DLL.RegisterWindowMessage("WM_RFID");

        private const int WM_SYSCOMMAND = 0x0112;
        private const int WM_POWERBROADCAST = 0x0218;
        private const int SC_RESTORE = 0xF120;

        /// <summary>
        /// Used by ApplicationIsActivated to find which process owns the foreground window.
        /// </summary>
        [DllImport("user32.dll", CharSet=CharSet.Auto, ExactSpelling=true)]
        private static extern IntPtr GetForegroundWindow();
        [DllImport("user32.dll", CharSet=CharSet.Auto, SetLastError=true)]
        private static extern int GetWindowThreadProcessId(IntPtr handle, out int processId);

        public FormM360()
        {
            InitializeComponent();
        }

        private void FormM360_Load(object sender, EventArgs e)
        {
        }

        private void FormM360_Shown(object sender, EventArgs e)
        {
            // The returned list includes the current process, so a count above one means another
            // copy with the same process name is running. That case exits with code 1 before any
            // registry or port work.
            Process[] vProcesses = Process.GetProcessesByName("M360Scan");

            if (vProcesses.Length > 1)
            {
                MessageBox.Show("Application already running.","WARNING", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                System.Environment.Exit(1);
            }

            // Order matters: InitializeRegistry creates registryHandler and fills the cache before
            // Registry_Load parses port settings and power state from it.
            HideForm();
            InitializeRegistry();
            Registry_Load();

            Trace.WriteLine("M360 - Power : " + bPowerEnable);

            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);

            // Only on systems where HotTabWMIInformation reports not Windows 8 does the form
            // switch to DPI scaling with AutoSize. Otherwise AutoScaleMode stays None as set in
            // the designer.
            if (!HotTabWMIInformation.IsWindows8)
            {
                this.AutoScaleMode = AutoScaleMode.Dpi;
                this.AutoSize = true;
            }

            // At 120 DPI, which GetDPI reports as 125, the font drops from the designer's 15.75 pt
            // to 12 pt.
            if (GetDPI() == 125)
            {
                this.Font = new Font("Calibri", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            }

            // When power is off, the three main group boxes stay disabled and groupBoxConnect
            // keeps its designer state of disabled. When power is on, checking a connect radio
            // button fires its CheckedChanged handler, which runs M360Init or DisconnectComport.
            if (!bPowerEnable)
            {
                SetFormEnable(false);
            }
            else
            {
                groupBoxConnect.Enabled = true;

                if (Convert.ToBoolean(GetRegistry(NameIsRfidConnected)))
                {
                    radioButtonConnect.Checked = true;
                }
                else
                {
                    radioButtonDisconnect.Checked = true;
                }
            }

            // Hides again after the connect step so the form remains invisible until a WM_RFID
            // message with wParam 0 calls ShowForm.
            HideForm();
        }

        /// <summary>
        /// Converts horizontal DPI to a scaling percent: 96 gives 100 and 120 gives 125. 144 and
        /// every other value, for example 110, give 150.
        /// </summary>
        public int GetDPI()
        {
            float dpi;

            using (Graphics g = this.CreateGraphics())
            {
                dpi = g.DpiX;
            }

            switch ((int)dpi)
            {
                case 96:
                    return 100;
                case 120:
                    return 125;
                case 144:
                default:
                    return 150;
            }
        }

        public void ShowForm()
        {
            richTextBoxOutput.Clear();
            // Centres the form in the primary screen's working area before it becomes visible.
            Location = new Point((Screen.PrimaryScreen.WorkingArea.Width - this.Width) / 2, (Screen.PrimaryScreen.WorkingArea.Height - this.Height) / 2);
            this.Invalidate();
            Opacity = 100;
            this.Visible = true;
            // Setting TopMost on and then off brings the window to the front without keeping it
            // always on top.
            TopMost = true;
            TopMost = false;
        }

        public void HideForm()
        {
            // Opacity 0 together with Visible false keeps the form out of sight, matching the
            // designer's initial Opacity of 0.
            Opacity = 0;
            this.Visible = false;
        }

        public void M360Init()
        {
            bLock = true;
            // An existing port object is closed before Initialize reopens it, so a repeated
            // connect does not reuse an open handle.
            if(m_M360_SerialPort == null)
            {
                m_M360_SerialPort = new M360Api();
            }
            else
            {
                m_M360_SerialPort.Close();
            }

            m_Error = m_M360_SerialPort.Initialize(iPortNumber, iPortBaudrate);

            // INTERF_PORT_NOT_AVAILABLE and every other error except NO_ERROR produce the same
            // title. Only NO_ERROR goes on to probe the device.
            if(m_Error == DllErrorCode.INTERF_PORT_NOT_AVAILABLE)
            {
                this.Text = "M360Scan(COM" + iPortNumber.ToString() + " not available.)";
            }
            else if(m_Error == DllErrorCode.NO_ERROR)
            {
                CheckRFIDExist();
            }
            else
            {
                this.Text = "M360Scan(COM" + iPortNumber.ToString() + " not available.)";
            }

            bLock = false;
        }

        private void CheckRFIDExist()
        {
            int i;

            // Makes up to 15 attempts. A failed GetFirmwareVersion retries at once, while a
            // successful one waits 200 ms before IsSupportM360 is checked. The first supported
            // result enables the form, restores the controls and shows the firmware version in the
            // title.
            for(i = 0; i < 15; i++)
            {
                if(m_M360_SerialPort.GetFirmwareVersion() == DllErrorCode.NO_ERROR)
                {
                    Thread.Sleep(200);
                    if(m_M360_SerialPort.IsSupportM360())
                    {
                        SetFormEnable(true);
                        InitializeM360ScanGUI();
                        this.Text = "M360Scan(" + m_M360_SerialPort.firmwareversion + ")";
                        break;
                    }
                }
            }

            // Checked again after the loop so that 15 failures, or a firmware the reader does not
            // support, close the port and leave the controls disabled.
            if(!m_M360_SerialPort.IsSupportM360())
            {
                m_M360_SerialPort.Close();
                SetFormEnable(false);
                this.Text = "M360Scan(No device found.)";
            }
        }

        private void InitializeRegistry()
        {
            int i;

            registryHandler = new HotTabRegistry();
            
            // Each GetRegistry call writes the default for a missing key, so after this loop all
            // 19 keys exist in the store.
            for (i = 0; i < sRegistryKeyName.Length; i++)
            {
                sRegistryValue[i] = GetRegistry(sRegistryKeyName[i]);
            }
        }

        private void Registry_Load()
        {
            iPortNumber = Convert.ToInt32(GetRegistry(NamePortName));
            iPortBaudrate = Convert.ToInt32(GetRegistry(NamePortBaudrate));
            iOutputPortNumber = Convert.ToInt32(GetRegistry(NameOutputPortName));

            // Only the text "true" in any letter case counts as on. DevicePowerStatus sets
            // bPowerEnable and the power panel colours.
            if (GetRegistry(NamePower).ToUpper() == "TRUE")
            {
                DevicePowerStatus(true);
            }
            else
            {
                DevicePowerStatus(false);
            }
        }

        private void FormM360_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (m_M360_SerialPort != null)
            {
                m_M360_SerialPort.Close();
            }

            // Closes the port and then ends the whole process with exit code 1.
            System.Environment.Exit(1);
        }

        private void FormM360_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (m_M360_SerialPort != null)
            {
                m_M360_SerialPort.Close();
            }

            System.Environment.Exit(1);
        }

        private void InitializeM360ScanGUI()
        {
            InitializeScanGUIing = true;

            // Re-reads port settings because FormSettings or FormSelectCOM may have changed them
            // before this method is called again.
            iPortNumber = Convert.ToInt32(GetRegistry(NamePortName));
            iPortBaudrate = Convert.ToInt32(GetRegistry(NamePortBaudrate));
            iOutputPortNumber = Convert.ToInt32(GetRegistry(NameOutputPortName));

            // Only "single" in any letter case selects single scan. Any other stored text falls
            // back to auto scan.
            if (GetRegistry(NameTriggerMode).ToUpper() == "SINGLE")
            {
                radioButtonSingleScan.Checked = true;
            }
            else
            {
                radioButtonAutoScan.Checked = true;
            }

            // Stored text maps to combo index: "UI" gives 1, "COM" gives 2, and anything else
            // gives 0 for keyboard. The selection fires DataOutputComboBox_SelectedIndexChanged,
            // but InitializeScanGUIing stops it from opening the COM dialog here.
            if (GetRegistry(NameDataOutput).ToUpper() == "UI")
            {
                if(m_M360_SerialPort != null)
                {
                    m_M360_SerialPort.iDataOutputType = (int)M360Api.DATA_OUTPUT.UI;
                }
                DataOutputComboBox.SelectedIndex = 1;
            }
            else if(GetRegistry(NameDataOutput).ToUpper() == "COM")
            {
                if (m_M360_SerialPort != null)
                {
                    m_M360_SerialPort.iDataOutputType = (int)M360Api.DATA_OUTPUT.COM;
                }
                DataOutputComboBox.SelectedIndex = 2;
            }
            else
            {
                if (m_M360_SerialPort != null)
                {
                    m_M360_SerialPort.iDataOutputType = (int)M360Api.DATA_OUTPUT.KEYBOARD;
                }
                DataOutputComboBox.SelectedIndex = 0;
            }

            // Any text other than "true" in any letter case turns sound off. Setting
            // SoundCheckBox.Checked fires its handler, which writes the value back to the
            // registry.
            if(GetRegistry(NameSound).ToUpper() == "TRUE")
            {
                if (m_M360_SerialPort != null)
                {
                    m_M360_SerialPort.bSoundEnable = true;
                }
                SoundCheckBox.Checked = true;
            }
            else
            {
                if (m_M360_SerialPort != null)
                {
                    m_M360_SerialPort.bSoundEnable = false;
                }
                SoundCheckBox.Checked = false;
            }

            // Restore order matters: selecting the output type rebuilds the block list and resets
            // it to block 0, and selecting the ISO15693 type does the same, each storing 0, so the
            // saved type and block are read first and the block index is applied last. Each stored
            // value must parse as 0 to 255 and fall within its combo box's item count, or the
            // assignment throws.
            byte iSavedISO15693Type = Convert.ToByte(GetRegistry(NameISO15693Type));
            // Convert.ToByte throws on text that is not a number from 0 to 255.
            byte iSavedBlock = Convert.ToByte(GetRegistry(NameBlock));
            ReadTimeComBox.SelectedIndex = Convert.ToByte(GetRegistry(NameReadTime));
            OutputTypeComBox.SelectedIndex = Convert.ToByte(GetRegistry(NameOutputType));
            ISO15693TypeComBox.SelectedIndex = iSavedISO15693Type;
            BlockComBox.SelectedIndex = iSavedBlock;

            if (m_M360_SerialPort != null)
            {
                // Passes the prefix, suffix, regex substitution, replacement, add-enter, add-tab
                // and regex filter settings as stored strings for the reader to format its output.
                m_M360_SerialPort.SetFormat(GetRegistry(NamePrefix), GetRegistry(NameSuffix),
                    GetRegistry(NameRegexSubst), GetRegistry(NameReplaceWith), GetRegistry(NameAddEnter), GetRegistry(NameAddTab), GetRegistry(NameRegexFilter));
            }
            InitializeScanGUIing = false;
        }

        /// <summary>
        /// Maps a reader error code to a message box text. Codes without their own case show
        /// "Internal error".
        /// </summary>
        private void MessageError(DllErrorCode error)
        {
            string sMessage;

            switch (error)
            {
                case DllErrorCode.DATA_LENGTH_ERROR:
                    sMessage = "Data length error";
                    break;
                case DllErrorCode.INTERF_PORT_NOT_AVAILABLE:
                    sMessage = String.Format("Unable to open the COM{0}", iPortNumber);
                    break;
                default:
                    sMessage = "Internal error";
                    break;
            }

            MessageBox.Show(sMessage, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void ReadTimer_Tick(object sender, EventArgs e)
        {
            // Polls only when a port object exists and the reader reports M360 support, so no
            // reads happen before a successful connect.
            if(m_M360_SerialPort != null)
            {
                if (m_M360_SerialPort.IsSupportM360() == true)
                {
                    // When idle, it schedules the next tick and triggers a read. While a scan is
                    // running it only reschedules. With iReadTime still 0 the intervals are 250 ms
                    // idle and 500 ms busy; otherwise the chosen seconds apply, for example 3000
                    // ms for "3 seconds".
                    if (m_M360_SerialPort.bScanning == false)
                    {
                        if (iReadTime == 0)
                        {
                            ReadTimer.Interval = 250;
                        }
                        else
                        {
                            ReadTimer.Interval = iReadTime;
                        }

                        // Only output type values 0, 1 and 2 trigger from the timer, so write
                        // modes act only through SendBtn.
                        if (iOutputType == 0 || iOutputType == 1 || iOutputType == 2)
                        {
                            RFIDTrigger();
                        }
                    }
                    else
                    {
                        if (iReadTime == 0)
                        {
                            ReadTimer.Interval = 500;
                        }
                        else
                        {
                            ReadTimer.Interval = iReadTime;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Updates only the shared flag and the visuals: the green or plain picture, and the ON
        /// panel green or the OFF panel red. It does not open or close the port.
        /// </summary>
        private void DevicePowerStatus(Boolean bEnable)
        {
            if (bEnable)
            {
                bPowerEnable = true;

                pictureBox1.Image = Properties.Resources.G_RFID;

                panelOn.BackColor = Color.Green;
                panelOff.BackColor = Color.White;
            }
            else
            {
                bPowerEnable = false;

                pictureBox1.Image = Properties.Resources.RFID;

                panelOn.BackColor = Color.White;
                panelOff.BackColor = Color.Red;
            }
        }

        protected override void WndProc(ref Message m)
        {
            IntPtr wParam;
            // Registered-message commands carried in wParam: 0 shows the form, 1 hides it, 3
            // closes the port and exits, PowerControl switches power from lParam, and 96 appends
            // clipboard text.
            if (m.Msg == msg_m360)
            {
                wParam = m.WParam;

                switch (wParam.ToInt32())
                {
                    case 0:
                        {
                            ShowForm();
                            break;
                        }
                    case 1:
                        {
                            HideForm();
                            break;
                        }
                    case 3:
                        {
                            if (m_M360_SerialPort != null)
                            {
                                m_M360_SerialPort.Close();
                            }
                            System.Environment.Exit(1);
                            break;
                        }
                    case M360Api.PowerControl:
                        {
                            Trace.WriteLine("M360 - PowerControl(0x05) : " + m.LParam);

                            // lParam 0 marks power off and locks the connect radios. lParam 1
                            // marks power on and re-checks the stored connect choice, whose
                            // handler connects or disconnects.
                            if (m.LParam == (IntPtr)0)
                            {
                                DevicePowerStatus(false);
                                groupBoxConnect.Enabled = false;
                            }
                            else if (m.LParam == (IntPtr)1)
                            {
                                DevicePowerStatus(true);
                                groupBoxConnect.Enabled = true;
                                if (Convert.ToBoolean(GetRegistry(NameIsRfidConnected)))
                                {
                                    radioButtonConnect.Checked = true;
                                }
                                else
                                {
                                    radioButtonDisconnect.Checked = true;
                                }
                            }

                            break;
                        }
                    case 96:
                        {
                            // Clears the box when it already exceeds 8192 characters, which
                            // matches the designer MaxLength, before appending the clipboard text.
                            if (richTextBoxOutput.TextLength > 8192)
                            {
                                richTextBoxOutput.Clear();
                            }

                            richTextBoxOutput.AppendText(Clipboard.GetText());
                            break;
                        }
                }
            }
            else
            {
                switch (m.Msg)
                {
                    case WM_POWERBROADCAST:
                        {
                            wParam = m.WParam;

                            switch (wParam.ToInt32())
                            {
                                // On suspend the port is closed. On resume the controls are
                                // disabled again if power is off; the port is not reopened here.
                                case 4: //PBT_APMSUSPEND
                                    {
                                        if (m_M360_SerialPort != null)
                                        {
                                            m_M360_SerialPort.Close();
                                        }
                                        break;
                                    }
                                case 6: //PBT_APMRESUMECRITICAL
                                case 7: //PBT_APMRESUMESUSPEND
                                    {
                                        if (!bPowerEnable)
                                        {
                                            SetFormEnable(false);
                                        }
                                        break;
                                    }
                            }
                            break;
                        }
                    case WM_SYSCOMMAND:
                        {
                            wParam = m.WParam;

                            // A restore request is not passed to the base class. It announces
                            // wParam 2 on msg_m360 and hides the form instead.
                            if (wParam.ToInt32() == SC_RESTORE)
                            {
                                User32DLL.SendNotifyMessage(65535, msg_m360, 2, 0);
                                HideForm();
                                return;
                            }
                            break;
                        }
                }
            }
            base.WndProc(ref m);
        }

        private void OutputTypeComBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Indices 0 to 2 are used as is, and indices 3 and above are shifted by 8. For
            // example, index 3 gives output type 11. The registry stores the raw combo index, not
            // the shifted value.
            if (OutputTypeComBox.SelectedIndex >= 3)
            {
                iOutputType = OutputTypeComBox.SelectedIndex + 8;
            }
            else
            {
                iOutputType = OutputTypeComBox.SelectedIndex;
            }

            SetRegistry(NameOutputType, OutputTypeComBox.SelectedIndex.ToString());

            // Each branch shows only the inputs its mode needs: block list, ISO15693 type, and
            // write data.
            if (iOutputType == (int)M360Api.OUTPUT_TYPE.DEFAULT_CODE)
            {
                BlockComBox.Enabled = false;
                BlockComBox.Visible = false;
                RFIDBlockAddressLB.Visible = false;
                ISO15693TypeComBox.Enabled = false;
                ISO15693TypeComBox.Visible = false;
                RFIDISO15693LB.Visible = false;

                WriteDataTextBox.Visible = false;
                RFIDWriteDataLB.Visible = false;
            }
            else if(iOutputType == (int)M360Api.OUTPUT_TYPE.TYPEA_ISO14443_3A_PAGE)
            {
                BlockComBox.Enabled = true;
                BlockComBox.Visible = true;
                RFIDBlockAddressLB.Visible = true;
                ISO15693TypeComBox.Enabled = false;
                ISO15693TypeComBox.Visible = false;
                RFIDISO15693LB.Visible = false;

                WriteDataTextBox.Visible = false;
                RFIDWriteDataLB.Visible = false;

                // The page modes rebuild a 64-entry block list and select block 0. That selection
                // fires BlockComBox_SelectedIndexChanged, which stores block 0.
                BlockComBox.Items.Clear();
                int i;
                for (i = 0; i < 64; i++)
                {
                    BlockComBox.Items.Add("Block - " + i.ToString());
                }
                BlockComBox.SelectedIndex = 0;
            }
            else if(iOutputType == (int)M360Api.OUTPUT_TYPE.ISO15693)
            {
                BlockComBox.Enabled = true;
                BlockComBox.Visible = true;
                RFIDBlockAddressLB.Visible = true;
                ISO15693TypeComBox.Enabled = true;
                ISO15693TypeComBox.Visible = true;
                RFIDISO15693LB.Visible = true;

                WriteDataTextBox.Visible = false;
                RFIDWriteDataLB.Visible = false;

                // The ISO15693 modes reset the tag type to index 0, whose handler rebuilds the
                // block list. When the index is already 0 the event does not fire and the current
                // list stays.
                ISO15693TypeComBox.SelectedIndex = 0;
            }
            else if (iOutputType == (int)M360Api.OUTPUT_TYPE.TYPEA_ISO14443_3A_PAGE_WRITE)
            {
                BlockComBox.Enabled = true;
                BlockComBox.Visible = true;
                RFIDBlockAddressLB.Visible = true;
                ISO15693TypeComBox.Enabled = false;
                ISO15693TypeComBox.Visible = false;
                RFIDISO15693LB.Visible = false;

                WriteDataTextBox.Visible = true;
                RFIDWriteDataLB.Visible = true;
                WriteDataTextBox.Text = "";

                BlockComBox.Items.Clear();
                int i;
                for (i = 0; i < 64; i++)
                {
                    BlockComBox.Items.Add("Block - " + i.ToString());
                }
                BlockComBox.SelectedIndex = 0;

                // Write data is limited to 32 characters for page writes and 16 for ISO15693
                // writes.
                WriteDataTextBox.MaxLength = 32;
            }
            else if((iOutputType == (int)M360Api.OUTPUT_TYPE.ISO15693_WRITE))
            {
                BlockComBox.Enabled = true;
                BlockComBox.Visible = true;
                RFIDBlockAddressLB.Visible = true;
                ISO15693TypeComBox.Enabled = true;
                ISO15693TypeComBox.Visible = true;
                RFIDISO15693LB.Visible = true;

                WriteDataTextBox.Visible = true;
                RFIDWriteDataLB.Visible = true;
                WriteDataTextBox.Text = "";

                ISO15693TypeComBox.SelectedIndex = 0;

                WriteDataTextBox.MaxLength = 16;
            }
            else
            {
                BlockComBox.Enabled = false;
                BlockComBox.Visible = false;
                RFIDBlockAddressLB.Visible = false;
                ISO15693TypeComBox.Enabled = false;
                ISO15693TypeComBox.Visible = false;
                RFIDISO15693LB.Visible = false;

                WriteDataTextBox.Visible = false;
                RFIDWriteDataLB.Visible = false;
            }

            richTextBoxOutput.Focus();
        }

        private void ISO15693TypeComBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            iISO15693Type = ISO15693TypeComBox.SelectedIndex;

            SetRegistry(NameISO15693Type, ISO15693TypeComBox.SelectedIndex.ToString());

            // The block count depends on the tag type: index 0 gives 64 blocks, 1 gives 12, 2
            // gives 28, and any other index gives 64. Each rebuild selects and stores block 0.
            if (iISO15693Type == 0)
            {
                int i;
                BlockComBox.Items.Clear();
                for (i = 0; i < 64; i++)
                {
                    BlockComBox.Items.Add("Block - " + i.ToString());
                }
                BlockComBox.SelectedIndex = 0;
            }
            else if (iISO15693Type == 1)
            {
                int i;
                BlockComBox.Items.Clear();
                for (i = 0; i < 12; i++)
                {
                    BlockComBox.Items.Add("Block - " + i.ToString());
                }
                BlockComBox.SelectedIndex = 0;
            }
            else if(iISO15693Type == 2)
            {
                int i;
                BlockComBox.Items.Clear();
                for (i = 0; i < 28; i++)
                {
                    BlockComBox.Items.Add("Block - " + i.ToString());
                }
                BlockComBox.SelectedIndex = 0;
            }
            else
            {
                int i;
                BlockComBox.Items.Clear();
                for (i = 0; i < 64; i++)
                {
                    BlockComBox.Items.Add("Block - " + i.ToString());
                }
                BlockComBox.SelectedIndex = 0;
            }
            richTextBoxOutput.Focus();
        }

        private void BlockComBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            iBlock = BlockComBox.SelectedIndex;
            SetRegistry(NameBlock, BlockComBox.SelectedIndex.ToString());

            richTextBoxOutput.Focus();
        }

        private void ClearBtn_Click(object sender, EventArgs e)
        {
            richTextBoxOutput.Clear();
            richTextBoxOutput.Focus();
        }

        private void SendBtn_Click(object sender, EventArgs e)
        {
            richTextBoxOutput.Focus();

            if(m_M360_SerialPort != null)
            {
                RFIDTrigger();
            }
        }

        private void radioButtonAutoScan_CheckedChanged(object sender, EventArgs e)
        {
            // Runs when the button is checked and when it is unchecked. Only checking writes
            // "Auto", but the timer is started either way.
            if (radioButtonAutoScan.Checked)
            {
                SetRegistry(NameTriggerMode, "Auto");
            }

            ReadTimer.Start();
            richTextBoxOutput.Clear();
            richTextBoxOutput.Focus();
        }

        private void radioButtonSingleScan_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonSingleScan.Checked)
            {
                SetRegistry(NameTriggerMode, "Single");
            }

            // Stops polling so reads come only from SendBtn.
            ReadTimer.Stop();
            richTextBoxOutput.Clear();
            richTextBoxOutput.Focus();
        }

        private void ReadTimeComBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index to milliseconds: index 0 gives 1000, and index 8 ("9 seconds") gives 9000.
            iReadTime = (ReadTimeComBox.SelectedIndex + 1) * 1000;

            SetRegistry(NameReadTime, ReadTimeComBox.SelectedIndex.ToString());

            richTextBoxOutput.Clear();
            richTextBoxOutput.Focus();
        }

        /// <summary>
        /// Wired to the combo boxes' Enter events in the designer. Auto polling pauses while a
        /// combo box has focus.
        /// </summary>
        private void DisableSendEmulateKeyboardInputEvent(object sender, EventArgs e)
        {
            if (radioButtonAutoScan.Checked)
            {
                ReadTimer.Stop();
            }
        }

        /// <summary>
        /// Wired to Leave and MouseLeave, so polling resumes in auto mode whenever focus or the
        /// mouse leaves a combo box.
        /// </summary>
        private void EnableSendEmulateKeyboardInputEvent(object sender, EventArgs e)
        {
            if (radioButtonAutoScan.Checked)
            {
                ReadTimer.Start();
            }
            richTextBoxOutput.Focus();
        }

        /// <summary>
        /// Calls the reader method that matches iOutputType. Write modes pass the current
        /// WriteDataTextBox text. An unmatched type does nothing.
        /// </summary>
        private void RFIDTrigger()
        {
            if(iOutputType == (int)M360Api.OUTPUT_TYPE.DEFAULT_CODE)
            {
                m_M360_SerialPort.OnceRead();
                return;
            }
            else if (iOutputType == (int)M360Api.OUTPUT_TYPE.TYPEA_ISO14443_3A_PAGE)
            {
                m_M360_SerialPort.ReadDataPageBlock(iBlock);
                return;
            }
            else if (iOutputType == (int)M360Api.OUTPUT_TYPE.ISO15693)
            {
                m_M360_SerialPort.read_block_iso15693(iISO15693Type, iBlock);
                return;
            }
            else if (iOutputType == (int)M360Api.OUTPUT_TYPE.TYPEA_ISO14443_3A_PAGE_WRITE)
            {
                m_M360_SerialPort.WriteDataPageBlock(iBlock, WriteDataTextBox.Text);
            }
            else if (iOutputType == (int)M360Api.OUTPUT_TYPE.ISO15693_WRITE)
            {
                m_M360_SerialPort.write_block_iso15693(iISO15693Type, iBlock, WriteDataTextBox.Text);
            }
        }

        private void SoundCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            m_M360_SerialPort.bSoundEnable = SoundCheckBox.Checked;

            if (m_M360_SerialPort != null)
            {
                // The stored text is the bool's ToString, "True" or "False", which
                // InitializeM360ScanGUI compares in upper case.
                SetRegistry(NameSound, m_M360_SerialPort.bSoundEnable.ToString());
            }

            richTextBoxOutput.Focus();
        }

        public static void SetRegistry(string key, string value)
        {
            int i = 0;

            // A linear search over the key table. The found index is used for both the cache and
            // the registry write.
            for (i = 0; i < sRegistryKeyName.Length; i++)
            {
                if (key == sRegistryKeyName[i])
                    break;
            }
            sRegistryValue[i] = value;
            registryHandler.RegistryWrite(sRegistryKeyName[i], sRegistryValue[i]);
        }

        public static string GetRegistry(string key)
        {
            string strDataString = "";
            int i = 0;

            for (i = 0; i < sRegistryKeyName.Length; i++)
            {
                if (key == sRegistryKeyName[i])
                    break;
            }
            // On a failed read, the default is used and persisted, so the next read succeeds with
            // the same value.
            if (!registryHandler.RegistryRead(sRegistryKeyName[i], ref strDataString))
            {
                strDataString = sRegistryDefaultValue[i];
                registryHandler.RegistryWrite(sRegistryKeyName[i], strDataString);
            }
            sRegistryValue[i] = strDataString;

            return sRegistryValue[i];
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            if (bLock == false)
            {
                // Toggles module power by sending PowerControl with ON or OFF through
                // SendNotifyMessage. When switching off, the port is closed first. The actual
                // state change arrives back in WndProc.
                if (!bPowerEnable)
                {
                    User32DLL.SendNotifyMessage(65535, msg_m360, M360Api.PowerControl, (int)M360Api.OnOff.ON);
                }
                else
                {
                    if (m_M360_SerialPort != null)
                    {
                        m_M360_SerialPort.Close();
                    }
                    User32DLL.SendNotifyMessage(65535, msg_m360, M360Api.PowerControl, (int)M360Api.OnOff.OFF);
                }
            }

            Cursor.Current = Cursors.Default;
        }

        private void panelOff_Click(object sender, EventArgs e)
        {
            if (bLock == false)
            {
                if (bPowerEnable)
                {
                    // Marks the panel as pending and defers the power-off to PowerOffTimer, which
                    // fires once after 500 ms and then stops itself.
                    panelOff.BackColor = Color.Wheat;
                    PowerOffTimer.Start();
                }
            }
        }

        private void PowerOffTimer_Tick(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            // Checking Disconnect runs radioButtonDisconnect_CheckedChanged, which stores "False".
            // Writing "True" afterwards keeps the connect choice, so a later power-on reconnects
            // through WndProc. Swapping these two lines would lose that choice.
            if (radioButtonConnect.Checked)
            {
                radioButtonDisconnect.Checked = true;
                SetRegistry(NameIsRfidConnected, "True");
            }
            else
            {
                radioButtonDisconnect.Checked = true;
            }

            User32DLL.SendNotifyMessage(65535, msg_m360, M360Api.PowerControl, (int)M360Api.OnOff.OFF);

            Cursor.Current = Cursors.Default;

            PowerOffTimer.Stop();
        }

        private void panelOn_Click(object sender, EventArgs e)
        {
            if (bLock == false)
            {
                if (!bPowerEnable)
                {
                    // Like panelOff_Click, this defers the power-on request to PowerOnTimer for
                    // one 500 ms tick.
                    panelOn.BackColor = Color.Wheat;
                    PowerOnTimer.Start();
                }
            }
        }

        private void PowerOnTimer_Tick(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            User32DLL.SendNotifyMessage(65535, msg_m360, M360Api.PowerControl, (int)M360Api.OnOff.ON);
            Cursor.Current = Cursors.Default;

            PowerOnTimer.Stop();
        }

        private void DataOutputComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_M360_SerialPort != null)
            {
                if (DataOutputComboBox.SelectedIndex == 2)
                {
                    m_M360_SerialPort.iDataOutputType = (int)M360Api.DATA_OUTPUT.COM;

                    SetRegistry(NameDataOutput, "COM");

                    // Outside InitializeM360ScanGUI, choosing COM opens FormSelectCOM modally with
                    // bSettingLock held, then reloads all controls from the registry. The reload
                    // sets the combo back to 2, which the InitializeScanGUIing flag keeps from
                    // reopening the dialog.
                    if (!InitializeScanGUIing)
                    {
                        m_M360_SerialPort.bSettingLock = true;
                        FormSelectCOM formSelectCOM = new FormSelectCOM();
                        formSelectCOM.ShowDialog();
                        InitializeM360ScanGUI();
                        m_M360_SerialPort.bSettingLock = false;

                        richTextBoxOutput.Clear();
                        richTextBoxOutput.Focus();
                    }
                }
                else if(DataOutputComboBox.SelectedIndex == 1)
                {
                    m_M360_SerialPort.iDataOutputType = (int)M360Api.DATA_OUTPUT.UI;

                    SetRegistry(NameDataOutput, "UI");
                }
                else if (DataOutputComboBox.SelectedIndex == 0)
                {
                    m_M360_SerialPort.iDataOutputType = (int)M360Api.DATA_OUTPUT.KEYBOARD;

                    SetRegistry(NameDataOutput, "KEYBOARD");
                }
            }
        }

        /// <summary>
        /// bSettingLock is held while the modal settings dialog is open. Afterwards every control
        /// is restored from the registry, so changes made in the dialog take effect.
        /// </summary>
        private void SettingBtn_Click(object sender, EventArgs e)
        {
            if (m_M360_SerialPort != null)
            {
                m_M360_SerialPort.bSettingLock = true;
            }

            FormSettings formSettings = new FormSettings();
            formSettings.ShowDialog();

            if (m_M360_SerialPort != null)
            {
                m_M360_SerialPort.bSettingLock = false;
            }
            InitializeM360ScanGUI();

            richTextBoxOutput.Clear();
            richTextBoxOutput.Focus();
        }

        private void MessageOutputTimer_Tick(object sender, EventArgs e)
        {
            // Runs on every MessageOutputTimer tick, which uses the default 100 ms interval.
            // bMessageOutputLock is true while this process owns the foreground window and false
            // otherwise.
            if (ApplicationIsActivated())
            {
                if(m_M360_SerialPort != null)
                {
                    m_M360_SerialPort.bMessageOutputLock = true;
                }
            }
            else
            {
                if (m_M360_SerialPort != null)
                {
                    m_M360_SerialPort.bMessageOutputLock = false;
                }
            }
        }

        public static bool ApplicationIsActivated()
        {
            // No foreground window counts as not active. Otherwise the process id of the window's
            // owner is compared with this process's id.
            var activatedHandle = GetForegroundWindow();
            if (activatedHandle == IntPtr.Zero)
            {
                return false;
            }

            var procId = Process.GetCurrentProcess().Id;
            int activeProcId;
            GetWindowThreadProcessId(activatedHandle, out activeProcId);

            return activeProcId == procId;
        }

        private void radioButtonConnect_CheckedChanged(object sender, EventArgs e)
        {
            // Acts only when the button becomes checked, so unchecking, which happens when
            // Disconnect is checked, does not connect again.
            if (radioButtonConnect.Checked)
            {
                SetRegistry(NameIsRfidConnected, "True");
                M360Init();
            }
        }

        private void radioButtonDisconnect_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonDisconnect.Checked)
            {
                SetRegistry(NameIsRfidConnected, "False");
                DisconnectComport();
            }
        }

        private void DisconnectComport()
        {
            Trace.WriteLine("M360 - Disconnect");

            if (m_M360_SerialPort != null)
            {
                m_M360_SerialPort.Close();
                // After this the field stays null until M360Init creates a new object.
                m_M360_SerialPort = null;
            }

            SetFormEnable(false);

            richTextBoxOutput.Clear();
            richTextBoxOutput.Focus();

            this.Text = "M360Scan";
        }

        /// <summary>
        /// Enables or disables the trigger, output and settings groups together. The connect group
        /// and power panel are handled separately.
        /// </summary>
        private void SetFormEnable(bool bIsEnable)
        {
            groupBoxOutput.Enabled = bIsEnable;
            groupBoxTrigger.Enabled = bIsEnable;
            groupBoxSettings.Enabled = bIsEnable;
        }

        private void DisconnectBtn_Click(object sender, EventArgs e)
        {
            DisconnectComport();
        }

        private void timerStressTest_Tick(object sender, EventArgs e)
        {
            PowerControlCount++;

            // Alternates every 3000 ms: odd counts request power on and even counts request power
            // off. The log number is count / 2 + 1, so counts 1 and 3 log No.1 and No.2. Both
            // click handlers ignore their arguments, so null is passed.
            if(PowerControlCount%2 == 1)
            {
                Trace.WriteLine("M360 - Module Power On. No." + (PowerControlCount / 2 + 1));
                panelOn_Click(null, null);
            }
            else
            {
                panelOff_Click(null, null);
            }
        }
    }
}
