using System;
using System.Drawing;
using System.Windows.Forms;
using GlobalVar;

namespace Win8Hottab
{
    /// <summary>
    /// The "Device ON/OFF" panel. Each module the configuration marks active gets a row that
    /// shows and switches its power bit (BitSel) in EC device register 1 or 2. Further rows:
    /// the touch mode (shown through setTouchMode) and the docking VGA output (DockingVGASupport).
    /// </summary>
    public partial class FormDevice : Form
    {
        HotTabRegistry registryHandler;
        int iFormWidth = 30;
        bool isTurnOnDockingVGA = true;
        bool isTouchModeShown = false;

        public FormDevice(HotTabRegistry registry)
        {
            InitializeComponent();
            registryHandler = registry;

            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);

            if (!FormMain.IsWin8)
            {
                this.AutoScaleMode = AutoScaleMode.Dpi;
                this.AutoSize = true;
            }

            // The docking VGA choice is kept in the registry; output stays on until it is turned
            // off here.
            string sRes = "";
            if (!registryHandler.RegistryRead("DockingVGA", ref sRes) || !bool.TryParse(sRes, out isTurnOnDockingVGA))
            {
                isTurnOnDockingVGA = true;
                registryHandler.RegistryWrite("DockingVGA", isTurnOnDockingVGA.ToString());
            }

            SetWirelessState();
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;  // WS_EX_COMPOSITED
                cp.ExStyle |= 0x00000080;  // WS_EX_TOOLWINDOW
                return cp;
            }
        }

        public void ShowForm()
        {
            SetWirelessState();
            this.Visible = true;
            Opacity = 100;
        }

        public void HideForm()
        {
            Opacity = 0;
            this.Visible = false;
        }

        public bool IsTurnOnDockingVGA
        {
            get { return isTurnOnDockingVGA; }
        }

        /// <summary>
        /// Shows or hides the touch-mode row (FormMain calls it once it knows whether the touch
        /// controller takes modes).
        /// </summary>
        public void setTouchMode(bool bSupport)
        {
            isTouchModeShown = bSupport;
            SetWirelessState();
        }

        /// <summary>
        /// Reads every row's state again (the EC may switch modules off by itself, e.g. on a
        /// battery temperature alarm) and lays the visible rows out from the top. The values
        /// NetworkBarCode (read by FormMain's F keys) and NetworkRFID (read by M360Scan at start)
        /// follow the power bits.
        /// </summary>
        public void SetWirelessState()
        {
            bool bOn;
            int iTop = panelTitle.Bottom + 5;

            // Visible reads false while the form itself is hidden, so the rows are tested by
            // their own condition.
            panelCamera.Visible = GlobalVariable.Device.Camera.Active;
            if (GlobalVariable.Device.Camera.Active)
                ShowState(panelCamera, labelCameraState, GetDevicePower(GlobalVariable.Device.Camera), ref iTop);

            panelCameraFront.Visible = GlobalVariable.Device.CameraFront.Active;
            if (GlobalVariable.Device.CameraFront.Active)
                ShowState(panelCameraFront, labelCameraFrontState, GetDevicePower(GlobalVariable.Device.CameraFront), ref iTop);

            panelBarCode.Visible = GlobalVariable.Device.BarCode.Active;
            if (GlobalVariable.Device.BarCode.Active)
            {
                bOn = GetDevicePower(GlobalVariable.Device.BarCode);
                registryHandler.RegistryWrite("NetworkBarCode", bOn.ToString());
                ShowState(panelBarCode, labelBarCodeState, bOn, ref iTop);
            }

            panelRFID.Visible = GlobalVariable.Device.RFID.Active;
            if (GlobalVariable.Device.RFID.Active)
            {
                bOn = GetDevicePower(GlobalVariable.Device.RFID);
                registryHandler.RegistryWrite("NetworkRFID", bOn.ToString());
                ShowState(panelRFID, labelRFIDState, bOn, ref iTop);
            }

            panelUsb.Visible = GlobalVariable.Device.Usb.Active;
            if (GlobalVariable.Device.Usb.Active)
                ShowState(panelUsb, labelUsbState, GetDevicePower(GlobalVariable.Device.Usb), ref iTop);

            panelTouchMode.Visible = isTouchModeShown;
            if (isTouchModeShown)
            {
                string sMode = "0";
                registryHandler.RegistryRead("TouchMode", ref sMode);
                ShowState(panelTouchMode, labelTouchModeState, true, ref iTop);
                labelTouchModeState.Text = "Mode " + sMode;
            }

            panelDockingVGA.Visible = (GlobalVariable.DockingVGASupport == 1);
            if (GlobalVariable.DockingVGASupport == 1)
                ShowState(panelDockingVGA, labelDockingVGAState, isTurnOnDockingVGA, ref iTop);
        }

        void ShowState(Panel panel, Label labelState, bool bOn, ref int iTop)
        {
            panel.Top = iTop;
            iTop = panel.Bottom + 5;
            panel.BackColor = bOn ? Color.DarkOrange : Color.Black;
            labelState.Text = bOn ? "ON" : "OFF";
        }

        /// <summary>
        /// Power bit of a module: register 1 (GetDevice) or 2 (GetDevice2), masked with BitSel.
        /// </summary>
        bool GetDevicePower(GlobalVariable.DeviceItem device)
        {
            byte power = 0;
            if (device.Device == 1)
                HotTabDLL.GetDevice(out power);
            else if (device.Device == 2)
                HotTabDLL.GetDevice2(out power);
            return (power & device.BitSel) != 0;
        }

        /// <summary>
        /// Switches the module's bit and writes the register back, so the other modules keep their
        /// power; returns the new state.
        /// </summary>
        bool ToggleDevicePower(GlobalVariable.DeviceItem device)
        {
            byte power = 0;
            bool bOn = false;
            if (device.Device == 1)
            {
                HotTabDLL.GetDevice(out power);
                bOn = (power & device.BitSel) == 0;
                HotTabDLL.SetDevice(bOn ? (byte)(power | device.BitSel) : (byte)(power & ~device.BitSel));
            }
            else if (device.Device == 2)
            {
                HotTabDLL.GetDevice2(out power);
                bOn = (power & device.BitSel) == 0;
                HotTabDLL.SetDevice2(bOn ? (byte)(power | device.BitSel) : (byte)(power & ~device.BitSel));
            }
            return bOn;
        }

        /// <summary>
        /// Shared by each row's panel, picture and labels; the row is the panel itself or the
        /// clicked control's parent.
        /// </summary>
        private void Device_Click(object sender, EventArgs e)
        {
            Control control = sender as Control;
            if (!(control is Panel))
                control = control.Parent;

            switch (control.Name)
            {
                case "panelCamera":
                    ToggleDevicePower(GlobalVariable.Device.Camera);
                    break;
                case "panelCameraFront":
                    ToggleDevicePower(GlobalVariable.Device.CameraFront);
                    break;
                case "panelBarCode":
                    ToggleDevicePower(GlobalVariable.Device.BarCode);
                    break;
                case "panelRFID":
                    // M360Scan's power message: PowerControl (5), lParam 1 on / 0 off.
                    HotTabDLL.SendNotifyMessage(0xffff, FormMain.msg_rfid, 5, ToggleDevicePower(GlobalVariable.Device.RFID) ? 1 : 0);
                    break;
                case "panelUsb":
                    ToggleDevicePower(GlobalVariable.Device.Usb);
                    break;
                case "panelTouchMode":
                    // Next mode 0 -> 1 -> 2 -> 0; FormMain stores it on the TOUCH_MODEn_EVENT
                    // (0x80 + mode) of WM_TOUCHMODE, as when the touch controller reports it.
                    string sMode = "0";
                    int iMode = 0;
                    registryHandler.RegistryRead("TouchMode", ref sMode);
                    int.TryParse(sMode, out iMode);
                    iMode = (iMode + 1) % 3;
                    if (HotTabDLL.SetTouchMode((byte)iMode))
                    {
                        registryHandler.RegistryWrite("TouchMode", iMode.ToString());
                        HotTabDLL.SendNotifyMessage(0xffff, FormMain.msg_wm_touchmode, 0, 0x80 + iMode);
                    }
                    break;
                case "panelDockingVGA":
                    isTurnOnDockingVGA = !isTurnOnDockingVGA;
                    registryHandler.RegistryWrite("DockingVGA", isTurnOnDockingVGA.ToString());
                    if (HotTabDLL.CheckDockingVGAStatus() != -2)
                        HotTabDLL.SetDockingStatus(isTurnOnDockingVGA);
                    break;
            }
            SetWirelessState();
        }

        // Before suspend FormMain closes the helper programs' windows: each helper hides its
        // window on wParam 1 of its registered message (WM_BARCODE, WM_RFID, WM_UHF).
        public void BarcodeConfigclose()
        {
            if (GlobalVariable.Device.BarCode.Active)
                HotTabDLL.SendNotifyMessage(0xffff, FormMain.msg_wm_barcode, 1, 0);
        }

        public void RFIDConfigclose()
        {
            if (GlobalVariable.Device.RFID.Active)
                HotTabDLL.SendNotifyMessage(0xffff, FormMain.msg_rfid, 1, 0);
        }

        public void USBConfigclose()
        {
            if (GlobalVariable.Device.Usb.Active)
                HotTabDLL.SendNotifyMessage(0xffff, FormMain.msg_uhf, 1, 0);
        }

        void CheckPanelLayout()
        {
            HotTabDLL.InitinalLocationWidth(iFormWidth, this);
            if (panelTitle.Right > Width)
            {
                iFormWidth = panelTitle.Right + 5;
                HotTabDLL.InitinalLocationWidth(iFormWidth, this);
            }
            if (Height >= Screen.PrimaryScreen.WorkingArea.Height)
                Height = Screen.PrimaryScreen.Bounds.Height;
        }

        private void FormDevice_Load(object sender, EventArgs e)
        {
            CheckPanelLayout();
        }

        private void backPic_Click(object sender, EventArgs e)
        {
            HideForm();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            if (GlobalVariable.RotationFlagFormDevice)
            {
                bool bVisible = Visible;
                Visible = false;
                CheckPanelLayout();
                Visible = bVisible;
                GlobalVariable.RotationFlagFormDevice = false;
            }
        }
    }
}
