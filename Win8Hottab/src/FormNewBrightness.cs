/*
 * A borderless pop-up that shows and changes a 0 to 10 brightness level and, where the hardware
 * supports it, an automatic-brightness switch. It is created with zero opacity and appears through
 * ShowBrightness, which centres it and starts a countdown. BtnUp, BtnDown and the track bar's
 * Scroll handler share one path: read the stored level for the current power source, step it,
 * apply it through HotTabDLL, store it, then refresh the slider and label. The auto switch keeps
 * the "AutoBrightnessCtrl" registry value, the light sensor and the check box in step.
 */
using System;
using System.Windows;
using System.Windows.Forms;
using System.Drawing;


namespace Win8Hottab
{
    public partial class FormNewBrightness : Form
    {
        /// <summary>
        /// Seconds left before the main window is notified to hide this form, counted down by the
        /// 1000 ms timer; 0 or -1 means no countdown is running.
        /// </summary>
        private int timeOfHideBrightnessForm = 0;
        private bool isTurnOnAutoBrightness = false;
        /// <summary>
        /// Last level shown or applied; the Scroll handler uses it as the baseline for working out
        /// the step.
        /// </summary>
        private uint iCurrentBrightnessLevel = 0;
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // Adds two extended window style bits to the styles the base form requests.
                cp.ExStyle |= 0x2000000;
                cp.ExStyle |= 0x80;
                return cp;
            }
        }

        public void InitializeSelfComponent()
        {

        }

        public FormNewBrightness()
        {
            InitializeComponent();
            // The form exists from the start but stays invisible until ShowForm raises the
            // opacity.
            Opacity = 0;
            if (!FormMain.IsWin8)
            {
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
                this.AutoSize = true;
            }
            // Auto brightness is offered only when both flags match; otherwise the check box is
            // hidden and the sensor is left alone.
            if (GlobalVar.GlobalVariable.AutoBrightnessSupport == 1 && GlobalVar.GlobalVariable.SensorHubExist == 2)
            {
                string strValue = "";
                if (!FormMain.registryHandler.RegistryRead("AutoBrightnessCtrl", ref strValue))
                {
                    // A missing key defaults to off and is written back, so the bool.Parse below
                    // and later reads find a value.
                    strValue = "False";
                    FormMain.registryHandler.RegistryWrite("AutoBrightnessCtrl", strValue);
                }

                if (bool.Parse(strValue))
                {
                    HotTabDLL.SetLightSensorStatus(1);
                    checkBoxAutoBrigtness.ForeColor = Color.Red;
                    // Checking the box raises CheckedChanged, which runs the
                    // IsTurnOnAutoBrightness setter and repeats the sensor call and registry
                    // write.
                    checkBoxAutoBrigtness.CheckState = CheckState.Checked;
                }
                else
                {
                    HotTabDLL.SetLightSensorStatus(0);
                    checkBoxAutoBrigtness.ForeColor = SystemColors.Control;
                    checkBoxAutoBrigtness.CheckState = CheckState.Unchecked;
                }
            }
            else
            {
                checkBoxAutoBrigtness.Visible = false;
            }
        }

        public void HideForm()
        {
            Opacity = 0; 
            // -1 stops the timer countdown, so no hide message is posted while the form is already
            // hidden.
            timeOfHideBrightnessForm = -1;
        }

        private void ShowForm()
        {
            // Centres on the primary screen's working area, which leaves out the taskbar.
            Location = new Point((Screen.PrimaryScreen.WorkingArea.Width - this.Width) / 2, (Screen.PrimaryScreen.WorkingArea.Height - this.Height) / 2);
            this.Invalidate();
            Opacity = 100;
            Visible = true;
            TopMost = true;
            // Each show restarts the countdown: 10 seconds for the special OEM version, 5
            // otherwise.
            if (GlobalVar.GlobalVariable.OemSpecialVersion == 1)
                timeOfHideBrightnessForm = 10;
            else
                timeOfHideBrightnessForm = 5;

            // Unlike the constructor, only AutoBrightnessSupport is checked here; the box is
            // resynchronised from the registry each time the form is shown.
            if (GlobalVar.GlobalVariable.AutoBrightnessSupport == 1)
            {
                
                string strValue = "";
                if (!FormMain.registryHandler.RegistryRead("AutoBrightnessCtrl", ref strValue))
                {
                    strValue = "False";
                    FormMain.registryHandler.RegistryWrite("AutoBrightnessCtrl", strValue);
                }
                this.isTurnOnAutoBrightness = bool.Parse(strValue);
                this.checkBoxAutoBrigtness.Checked = this.isTurnOnAutoBrightness;
            }
        }

        public void ShowBrightness(int brightness)
        {
            // The designer leaves the track bar at its default range of 0 to 10, the same range
            // the buttons clamp to.
            trackBarBrightness.Value = brightness;
            iCurrentBrightnessLevel = (uint)brightness;
            iCurrentLevelLabel.Text = brightness.ToString();
            ShowForm();
        }

        public void DisposeAll()
        {
            base.Dispose();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            if (timeOfHideBrightnessForm > 0)
            {
                timeOfHideBrightnessForm--;
                // The form does not hide itself; when the count reaches zero it posts a message to
                // the window titled "FormMain", and any failure to find or post is ignored.
                if (timeOfHideBrightnessForm == 0)
                {
                    try
                    {
                        int hwnd = HotTabDLL.FindWindow(null, "FormMain");
                        HotTabDLL.PostMessage(hwnd, 0x8040, 0, 0);
                    }
                    catch
                    {
                    }
                }
            }

        }

        public void BtnUp(int value)
        {
            string strValue = "";
            // The level is stored under a separate key for each power source, so reading and
            // writing must use the same IsDCCharging branch. The source is checked once, so a
            // power change in between still stores under the key the level was read from.
            bool bDCCharging = PowerManagerDLL.IsDCCharging();
            if (bDCCharging)
                FormMain.registryHandler.RegistryRead("BatteryBrightnessLevel", ref strValue);
            else
                FormMain.registryHandler.RegistryRead("ACBrightnessLevel", ref strValue);

            // The step is applied to the stored level, not to iCurrentBrightnessLevel.
            iCurrentBrightnessLevel = (uint)int.Parse(strValue);
            int tempValue = (int)iCurrentBrightnessLevel;
            tempValue += value;
            // Only the top is clamped here: stored 8 plus 3 gives 11, which becomes 10.
            if (tempValue > 10)
            {
                tempValue = 10;
            }
            iCurrentBrightnessLevel = (uint)tempValue;
            HotTabDLL.SetBrightness(iCurrentBrightnessLevel);
            if (iCurrentBrightnessLevel >= 0 && iCurrentBrightnessLevel <= 10)
            {
                if (bDCCharging)
                    FormMain.registryHandler.RegistryWrite("BatteryBrightnessLevel", iCurrentBrightnessLevel.ToString());
                else
                    FormMain.registryHandler.RegistryWrite("ACBrightnessLevel", iCurrentBrightnessLevel.ToString());

                // When FormMain.iBrightnessLength is zero, the level is also passed to
                // BrightnessFromWinIO after SetBrightness.
                if (FormMain.iBrightnessLength == 0)
                    HotTabDLL.BrightnessFromWinIO(iCurrentBrightnessLevel);

                trackBarBrightness.Value = (int)iCurrentBrightnessLevel;
                iCurrentLevelLabel.Text = iCurrentBrightnessLevel.ToString();
            }

            // A button press while the form is up restarts the hide countdown.
            if (GlobalVar.GlobalVariable.OemSpecialVersion == 1)
                timeOfHideBrightnessForm = 10;
            else
                timeOfHideBrightnessForm = 5;
        }

        public void BtnDown(int value)
        {
            string strValue = "";
            // Uses the same read-and-write pairing of power-source keys as BtnUp.
            bool bDCCharging = PowerManagerDLL.IsDCCharging();
            if (bDCCharging)
                FormMain.registryHandler.RegistryRead("BatteryBrightnessLevel", ref strValue);
            else
                FormMain.registryHandler.RegistryRead("ACBrightnessLevel", ref strValue);
            iCurrentBrightnessLevel = (uint)int.Parse(strValue);
            int tempValue = (int)iCurrentBrightnessLevel;
            tempValue -= value;
            // Only the bottom is clamped here: stored 2 minus 5 gives -3, which becomes 0.
            if (tempValue < 0)
            {
                tempValue = 0;
            }
            iCurrentBrightnessLevel = (uint)tempValue;
            HotTabDLL.SetBrightness(iCurrentBrightnessLevel);
            if (iCurrentBrightnessLevel >= 0 && iCurrentBrightnessLevel <= 10)
            {
                if (bDCCharging)
                    FormMain.registryHandler.RegistryWrite("BatteryBrightnessLevel", iCurrentBrightnessLevel.ToString());
                else
                    FormMain.registryHandler.RegistryWrite("ACBrightnessLevel", iCurrentBrightnessLevel.ToString());

                if (FormMain.iBrightnessLength == 0)
                    HotTabDLL.BrightnessFromWinIO(iCurrentBrightnessLevel);
                trackBarBrightness.Value = (int)iCurrentBrightnessLevel;
                iCurrentLevelLabel.Text = iCurrentBrightnessLevel.ToString();
            }

            if (GlobalVar.GlobalVariable.OemSpecialVersion == 1)
                timeOfHideBrightnessForm = 10;
            else
                timeOfHideBrightnessForm = 5;
        }

        private void checkBoxAutoBrigtness_CheckedChanged(object sender, EventArgs e)
        {
            if (GlobalVar.GlobalVariable.AutoBrightnessSupport == 1)
            {
                // The setter changes CheckState, which may raise this event once more, but the
                // value then matches, so it stops there.
                IsTurnOnAutoBrightness = checkBoxAutoBrigtness.Checked;
            }
        }

        public bool IsTurnOnAutoBrightness
        {
            get
            {
                return isTurnOnAutoBrightness;
            }
            set
            {
                isTurnOnAutoBrightness = value;
                // The registry is written with the new value, then again in the branch below with
                // the same text.
                FormMain.registryHandler.RegistryWrite("AutoBrightnessCtrl", isTurnOnAutoBrightness.ToString());

                if (isTurnOnAutoBrightness)
                {
                    HotTabDLL.SetLightSensorStatus(1);
                    FormMain.registryHandler.RegistryWrite("AutoBrightnessCtrl", "True");
                    checkBoxAutoBrigtness.ForeColor = Color.Red;
                    checkBoxAutoBrigtness.CheckState = CheckState.Checked;
                }
                else
                {
                    HotTabDLL.SetLightSensorStatus(0);
                    FormMain.registryHandler.RegistryWrite("AutoBrightnessCtrl", "False");
                    checkBoxAutoBrigtness.ForeColor = SystemColors.Control;
                    checkBoxAutoBrigtness.CheckState = CheckState.Unchecked;
                }
            }
        }

        private void checkBoxAutoBrigtness_CheckStateChanged(object sender, EventArgs e)
        {
            if (GlobalVar.GlobalVariable.AutoBrightnessSupport == 1)
            {
            }
        }

        /// <summary>
        /// Turns a slider move into a step: from level 4 dragged to 7 gives BtnUp(3), and 7 to 2
        /// gives BtnDown(5). An unchanged value calls BtnDown(0), which rewrites the level and
        /// restarts the countdown.
        /// </summary>
        private void trackBarBrightness_Scroll(object sender, EventArgs e)
        {
            int tempValue = (int)iCurrentBrightnessLevel;
            if (trackBarBrightness.Value > tempValue)
                BtnUp(trackBarBrightness.Value - tempValue);
            else
                BtnDown(tempValue - trackBarBrightness.Value);
        }
    }
}
