/*
 * Hidden window that keeps the Opticon scanner's settings in the shared registry and acts on
 * WM_BARCODE broadcasts. On Shown it reads every key, writing defaults for any missing, then
 * checks one of the two radio buttons; that button's handler either builds a new OpticonBarCode
 * and loads the controls from the registry, or closes and drops the current one. Each control
 * handler writes its value to both the registry and the scanner object, but only while
 * InitializeScanGUIing is false, so that filling the controls from the registry does not write
 * back. The static registryHandler must exist before GetRegistry or SetRegistry is called.
 */
using System;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Windows.Forms;

namespace OpticonBarcodeScan
{
    /// <summary>
    /// Hidden window that owns the OpticonBarCode object: connects it as the shared registry says,
    /// applies the output settings kept there, and triggers a scan on each WM_BARCODE (4, 1).
    /// </summary>
    public partial class FormOpticonBarcode : Form
    {
        /// <summary>
        /// Null while disconnected and replaced on every connect, so each use outside BarcodeInit
        /// first checks it for null.
        /// </summary>
        OpticonBarCode m_BarCode;

        /// <summary>
        /// These start at the same values as the defaults in sRegistryDefaultValue, and BarcodeInit
        /// overwrites them from the registry.
        /// </summary>
        public static int iPortNumber = 5;
        public static int iPortBaudrate = 9600;
        public static int iOutputPortNumber = 0;

        public const string NamePortName = "OpticonBarcodeScan_PortName";
        public const string NamePortBaudrate = "OpticonBarcodeScan_PortBaudrate";
        public const string NameDataOutput = "OpticonBarcodeScan_DataOutput";
        public const string NameOutputPortName = "OpticonBarcodeScan_OutputPortName";
        public const string NameSound = "OpticonBarcodeScan_Sound";
        public const string NameTriggerTimeout = "OpticonBarcodeScan_TriggerTimeout";
        public const string NamePrefix = "OpticonBarcodeScan_Prefix";
        public const string NameSuffix = "OpticonBarcodeScan_Suffix";
        public const string NameRegexSubst = "OpticonBarcodeScan_RegexSubst";
        public const string NameReplaceWith = "OpticonBarcodeScan_ReplaceWith";
        public const string NameRegexFilter = "OpticonBarcodeScan_RegexFilter";
        public const string NameAddEnter = "OpticonBarcodeScan_AddEnter";
        public const string NameAddTab = "OpticonBarcodeScan_AddTab";
        public const string NameIsBarcodeConnected = "isBarcodeConnected";
        /// <summary>
        /// Parallel to sRegistryDefaultValue, as in FormM360.
        /// </summary>
        public static string[] sRegistryKeyName = new string[]
        {
            NamePortName,
            NamePortBaudrate,
            NameDataOutput,
            NameOutputPortName,
            NameSound,
            NameTriggerTimeout,
            NamePrefix,
            NameSuffix,
            NameRegexSubst,
            NameReplaceWith,
            NameRegexFilter,
            NameAddEnter,
            NameAddTab,
            NameIsBarcodeConnected
        };
        /// <summary>
        /// Matched to sRegistryKeyName by position: for example NameSound is at index 4 in both
        /// arrays, so its default is "True". A new key needs its default at the same index.
        /// </summary>
        public static string[] sRegistryDefaultValue = new string[]
        {
            "5",
            "9600",
            "KEYBOARD",
            "0",
            "True",
            "0",
            "",
            "",
            "",
            "",
            "",
            "False",
            "False",
            "False"
        };

        /// <summary>
        /// Static so the static GetRegistry and SetRegistry can reach it; it is created in Shown,
        /// and any call before that meets a null reference.
        /// </summary>
        public static HotTabRegistry registryHandler;

        /// <summary>
        /// True while controls are filled by code, so their change handlers skip writing to the
        /// registry and the scanner.
        /// </summary>
        private bool InitializeScanGUIing = false;

        /// <summary>
        /// RegisterWindowMessage returns the same number to every process that registers the same
        /// name, so this matches the value the other HotTab programs use.
        /// </summary>
        public static int msg_barcode = User32DLL.RegisterWindowMessage("WM_BARCODE");

        public FormOpticonBarcode()
        {
            InitializeComponent();
        }

        private void FormOpticonBarcode_Shown(object sender, EventArgs e)
        {
            // Hidden before set-up, so the window is not seen while the registry is read and the
            // port is opened.
            HideForm();
            registryHandler = new HotTabRegistry();
            // Only seeds missing keys with their defaults; the values returned are not used here.
            foreach (string name in sRegistryKeyName)
            {
                GetRegistry(name);
            }

            // Setting Checked raises CheckedChanged, which connects or disconnects.
            if (Convert.ToBoolean(GetRegistry(NameIsBarcodeConnected)))
            {
                radioButtonConnect.Checked = true;
            }
            else
            {
                radioButtonDisconnect.Checked = true;
            }

            // The window stays hidden until a wParam 0 message arrives on msg_barcode.
            HideForm();
        }

        public void ShowForm()
        {
            // Centers the form in the primary working area: a 1920-wide area and a 400-wide form
            // give x = 760.
            Location = new Point((Screen.PrimaryScreen.WorkingArea.Width - this.Width) / 2, (Screen.PrimaryScreen.WorkingArea.Height - this.Height) / 2);
            Opacity = 100;
            this.Visible = true;
            // Setting TopMost and then clearing it brings the window to the front without keeping
            // it above other windows.
            TopMost = true;
            TopMost = false;
        }

        public void HideForm()
        {
            Opacity = 0;
            this.Visible = false;
        }

        /// <summary>
        /// The port list of this machine: Windows lists COMn names; Mono lists only /dev/tty*
        /// paths, and there a port is a COMn file in the working directory.
        /// </summary>
        public static string[] GetPortNames()
        {
            // The Mono.Runtime type exists only when running under Mono.
            if (Type.GetType("Mono.Runtime") == null)
            {
                return SerialPort.GetPortNames();
            }
            string[] names = Directory.GetFiles(".", "COM*");
            for (int i = 0; i < names.Length; i++)
            {
                names[i] = Path.GetFileName(names[i]);
            }
            return names;
        }

        private void BarcodeInit()
        {
            // Convert.ToInt32 throws FormatException if a stored value is not numeric.
            iPortNumber = Convert.ToInt32(GetRegistry(NamePortName));
            iPortBaudrate = Convert.ToInt32(GetRegistry(NamePortBaudrate));
            iOutputPortNumber = Convert.ToInt32(GetRegistry(NameOutputPortName));

            // The previous object is freed before it is replaced, so a reconnect does not leave it
            // holding the port.
            if (m_BarCode != null)
            {
                m_BarCode.free();
            }
            // Probes the scanner with Z1 and configures it; a new object for every connect, since
            // free() leaves an object unusable.
            m_BarCode = new OpticonBarCode();

            // The settings group is enabled only when the scanner answers; otherwise it stays
            // disabled and the object is freed.
            if (m_BarCode.IsSupportBarCode())
            {
                SetFormEnable(true);
                InitializeBarcodeScanGUI();
            }
            else
            {
                m_BarCode.free();
                SetFormEnable(false);
            }
            // "Model = ..., Ver. = ...", "COMn not available." or "No device found."
            this.Text = "OpticonBarcodeScan(" + m_BarCode.GetBarcodeName().Trim() + ")";
        }

        /// <summary>
        /// Closes the port, frees the object and clears the reference, so WndProc and the control
        /// handlers then skip it.
        /// </summary>
        private void DisconnectComport()
        {
            if (m_BarCode != null)
            {
                m_BarCode.closePort();
                m_BarCode.free();
                m_BarCode = null;
            }
            SetFormEnable(false);
            this.Text = "OpticonBarcodeScan";
        }

        private void SetFormEnable(bool bIsEnable)
        {
            groupBoxSettings.Enabled = bIsEnable;
        }

        /// <summary>
        /// Loads the controls and the scanner object from the registry. While it runs, the
        /// trigger timeout is only shown, not written to the scanner.
        /// </summary>
        private void InitializeBarcodeScanGUI()
        {
            InitializeScanGUIing = true;

            // Read again because this method also runs after the settings dialog, which can change
            // the stored values.
            iOutputPortNumber = Convert.ToInt32(GetRegistry(NameOutputPortName));
            ListOutputPorts();

            // The comparison ignores case, and any value other than UI or COM selects index 0, the
            // keyboard output.
            if (GetRegistry(NameDataOutput).ToUpper() == "UI")
            {
                DataOutputComboBox.SelectedIndex = 1;
            }
            else if (GetRegistry(NameDataOutput).ToUpper() == "COM")
            {
                DataOutputComboBox.SelectedIndex = 2;
            }
            else
            {
                DataOutputComboBox.SelectedIndex = 0;
            }
            m_BarCode.iDataOutputType = DataOutputComboBox.SelectedIndex;
            OutputPortComboBox.Enabled = (DataOutputComboBox.SelectedIndex == 2);

            m_BarCode.bSoundEnable = (GetRegistry(NameSound).ToUpper() == "TRUE");
            SoundCheckBox.Checked = m_BarCode.bSoundEnable;

            // The stored value is the list index; a non-numeric value, or one above 255, makes
            // Convert.ToByte throw, and an index past the list makes SelectedIndex throw.
            TriggerTimeoutComBox.SelectedIndex = Convert.ToByte(GetRegistry(NameTriggerTimeout));

            m_BarCode.SetFormat(GetRegistry(NamePrefix), GetRegistry(NameSuffix),
                GetRegistry(NameRegexSubst), GetRegistry(NameReplaceWith), GetRegistry(NameAddEnter), GetRegistry(NameAddTab), GetRegistry(NameRegexFilter));

            InitializeScanGUIing = false;
        }

        /// <summary>
        /// "NONE" and the ports present now, the stored output port selected (NONE if it is gone).
        /// </summary>
        private void ListOutputPorts()
        {
            OutputPortComboBox.Items.Clear();
            OutputPortComboBox.Items.Add("NONE");
            OutputPortComboBox.Items.AddRange(GetPortNames());
            // If iOutputPortNumber is 3 and COM3 is listed, that entry is selected; if COM3 is
            // gone, IndexOf gives -1 and Math.Max turns it into 0, which is NONE.
            OutputPortComboBox.SelectedIndex = Math.Max(0, OutputPortComboBox.Items.IndexOf("COM" + iOutputPortNumber));
        }

        private void OutputPortComboBox_DropDown(object sender, EventArgs e)
        {
            // Rebuilding the list changes the selection, so the flag stops the stored port from
            // being overwritten just because the list opened.
            InitializeScanGUIing = true;
            ListOutputPorts();
            InitializeScanGUIing = false;
        }

        protected override void WndProc(ref Message m)
        {
            // wParam 0 shows the form, 1 hides it, 3 exits, 4 triggers a scan. 96 (scan text on
            // the clipboard) is this program's own broadcast and is left to other listeners.
            if (m.Msg == msg_barcode)
            {
                // Any other wParam is ignored, and every message is still passed on to
                // base.WndProc.
                switch (m.WParam.ToInt32())
                {
                    case 0:
                        ShowForm();
                        break;
                    case 1:
                        HideForm();
                        break;
                    case 3:
                        if (m_BarCode != null)
                        {
                            m_BarCode.closePort();
                        }
                        System.Environment.Exit(1);
                        break;
                    case 4:
                        if (m_BarCode != null)
                        {
                            m_BarCode.barCodeScanStart();
                        }
                        break;
                }
            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// Closing the window ends the whole process, after the port is released.
        /// </summary>
        private void FormOpticonBarcode_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (m_BarCode != null)
            {
                m_BarCode.closePort();
            }
            System.Environment.Exit(1);
        }

        private void radioButtonConnect_CheckedChanged(object sender, EventArgs e)
        {
            // Checking one radio button unchecks the other, and both raise CheckedChanged, so each
            // handler acts only for the button that became checked.
            if (radioButtonConnect.Checked)
            {
                SetRegistry(NameIsBarcodeConnected, "True");
                BarcodeInit();
            }
        }

        private void radioButtonDisconnect_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonDisconnect.Checked)
            {
                SetRegistry(NameIsBarcodeConnected, "False");
                DisconnectComport();
            }
        }

        private void DataOutputComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_BarCode != null && !InitializeScanGUIing)
            {
                // Index 0 stores "KEYBOARD", 1 "UI" and 2 "COM", as M360Scan does; the index is
                // OpticonBarCode.iDataOutputType.
                m_BarCode.iDataOutputType = DataOutputComboBox.SelectedIndex;
                // The selected index picks the stored word: 2 gives "COM".
                SetRegistry(NameDataOutput, new string[] { "KEYBOARD", "UI", "COM" }[DataOutputComboBox.SelectedIndex]);
                OutputPortComboBox.Enabled = (DataOutputComboBox.SelectedIndex == 2);
            }
        }

        private void OutputPortComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!InitializeScanGUIing)
            {
                // Keeps what follows "COM", or "0" for NONE.
                string port = (OutputPortComboBox.SelectedIndex > 0) ? OutputPortComboBox.Text.Remove(0, 3) : "0";
                SetRegistry(NameOutputPortName, port);
                iOutputPortNumber = Convert.ToInt32(port);
            }
        }

        private void SoundCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (m_BarCode != null && !InitializeScanGUIing)
            {
                m_BarCode.bSoundEnable = SoundCheckBox.Checked;
                // bool.ToString gives "True" or "False", which InitializeBarcodeScanGUI compares
                // case-insensitively against "TRUE".
                SetRegistry(NameSound, m_BarCode.bSoundEnable.ToString());
            }
        }

        private void TriggerTimeoutComBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_BarCode != null && !InitializeScanGUIing)
            {
                // Stored as the index, the same form InitializeBarcodeScanGUI reads back.
                SetRegistry(NameTriggerTimeout, TriggerTimeoutComBox.SelectedIndex.ToString());
                m_BarCode.WriteTriggerTimeout((byte)TriggerTimeoutComBox.SelectedIndex);
            }
        }

        private void SettingBtn_Click(object sender, EventArgs e)
        {
            // Scans are dropped while the dialog is open; the form is then reloaded from the
            // registry.
            m_BarCode.bSettingLock = true;
            // ShowDialog blocks until the dialog closes, so the lock stays set for the whole time
            // it is open.
            FormSettings fb = new FormSettings();
            fb.ShowDialog();
            m_BarCode.bSettingLock = false;
            InitializeBarcodeScanGUI();
        }

        public static void SetRegistry(string key, string value)
        {
            // Writes straight through the shared handler, with no check that the key is listed in
            // sRegistryKeyName.
            registryHandler.RegistryWrite(key, value);
        }

        /// <summary>
        /// A value read for the first time is seeded with its default from sRegistryDefaultValue.
        /// </summary>
        public static string GetRegistry(string key)
        {
            string strDataString = "";

            // A false result means the value could not be read, for example the first time a key
            // is used.
            if (!registryHandler.RegistryRead(key, ref strDataString))
            {
                // A key not found in sRegistryKeyName gives index -1, and the array lookup then
                // throws. A known key, such as NameSound on its first read, gets "True", which is
                // also written so that later reads find it.
                strDataString = sRegistryDefaultValue[Array.IndexOf(sRegistryKeyName, key)];
                registryHandler.RegistryWrite(key, strDataString);
            }
            return strDataString;
        }
    }
}
