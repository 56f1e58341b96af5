using System;
using System.Windows.Forms;
using System.Drawing;


namespace Win8Hottab
{
    /// <summary>
    /// Volume popup, the counterpart of FormNewBrightness: a centred 0 to 10 level that hides
    /// itself a few seconds after the last change.
    /// </summary>
    public partial class FormNewVolume : Form
    {
        private int timeOfHideVolumeForm = 0;
        private int iCurrentVolumeLevel = 0;
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x2000000;
                cp.ExStyle |= 0x80;
                return cp;
            }
        }

        public FormNewVolume()
        {
            InitializeComponent();
            Opacity = 0;
            if (!FormMain.IsWin8)
            {
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
                this.AutoSize = true;
            }
        }

        public void HideForm()
        {
            Opacity = 0;
            // Opacity alone does not hide a window where no compositor runs (X without one).
            Visible = false;
            // -1 keeps timer1_Tick from counting down while the form is hidden.
            timeOfHideVolumeForm = -1;
        }

        private void ShowForm()
        {
            Location = new Point((Screen.PrimaryScreen.WorkingArea.Width - this.Width) / 2, (Screen.PrimaryScreen.WorkingArea.Height - this.Height) / 2);
            this.Invalidate();
            Opacity = 100;
            Visible = true;
            TopMost = true;
            if (GlobalVar.GlobalVariable.OemSpecialVersion == 1)
                timeOfHideVolumeForm = 10;
            else
                timeOfHideVolumeForm = 5;
        }

        public void ShowVolume(int volume)
        {
            // Callers clamp the level to 0 to 10, the range of the bar.
            trackBarVolume.Value = volume;
            iCurrentVolumeLevel = volume;
            iCurrentLevelLabel.Text = volume.ToString();
            pictureBox1.Image = (volume == 0) ? Properties.Resources.NO_Volume : Properties.Resources.Volume;
            ShowForm();
        }

        /// <summary>
        /// Ticks every second; at 0 the window titled "FormMain" is asked to hide the popups
        /// (WM_CLOSE_DIALOG), as the brightness popup does.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (timeOfHideVolumeForm > 0)
            {
                timeOfHideVolumeForm--;
                if (timeOfHideVolumeForm == 0)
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

        private void trackBarVolume_Scroll(object sender, EventArgs e)
        {
            if (trackBarVolume.Value != iCurrentVolumeLevel)
            {
                PowerManagerDLL.Volume_SetVolume(trackBarVolume.Value);
                ShowVolume(trackBarVolume.Value);
            }
        }
    }
}
