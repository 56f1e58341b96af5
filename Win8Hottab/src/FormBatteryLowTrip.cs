/*
 * Borderless, semi-transparent topmost notice. It places itself bottom-centre on the primary
 * screen and closes itself on a one-second timer. The constructor starts the countdown and makes
 * the form visible, so creating an instance is enough to show it. labelMsg is protected, and
 * FormBatteryLowTempTrip sets its text in its own constructor.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Win8Hottab
{
    /// <summary>
    /// Notice FormSetting shows when battery 1 runs low on DC power and the screen brightness was
    /// lowered to the low-battery limit; it closes itself after a few seconds.
    /// </summary>
    public class FormBatteryLowTrip : Form
    {
        private int timeOutCount;

        protected System.Windows.Forms.Label labelMsg;
        private System.Windows.Forms.Timer timeOutCounter;
        private System.Windows.Forms.Panel panel1;
        private System.ComponentModel.IContainer components = null;

        public FormBatteryLowTrip()
        {
            InitializeComponent();
            // The timer ticks every 1000 ms and counts 4, 3, 2, 1, 0, -1, so the form closes on
            // the sixth tick, about six seconds after it is created.
            timeOutCount = 5;
            timeOutCounter.Start();
            // This runs after InitializeComponent, so DPI scaling and AutoSize replace the font
            // scaling set there.
            if (!FormMain.IsWin8)
            {
                this.AutoScaleMode = AutoScaleMode.Dpi;
                this.AutoSize = true;
            }
            this.Visible = true;
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cParams = base.CreateParams;
                // WS_EX_COMPOSITED and WS_EX_TOOLWINDOW (out of the taskbar and Alt+Tab).
                cParams.ExStyle |= 0x02000000;
                cParams.ExStyle |= 0x00000080;
                return cParams;
            }
        }

        private void FormBatteryLowTrip_Load(object sender, EventArgs e)
        {
            // X centres the form across the full screen width. Y puts its bottom edge at
            // WorkingArea.Height.
            this.Location = new Point((Screen.PrimaryScreen.Bounds.Width - this.Width) / 2, Screen.PrimaryScreen.WorkingArea.Height - this.Height);
        }

        private void timeOutCounter_Tick(object sender, EventArgs e)
        {
            timeOutCount--;
            if (timeOutCount < 0)
            {
                this.Visible = false;
                // The timer is stopped before Close so that no later Tick reaches a closed form.
                timeOutCounter.Stop();
                Close();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.labelMsg = new System.Windows.Forms.Label();
            this.timeOutCounter = new System.Windows.Forms.Timer(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelMsg
            // 
            this.labelMsg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelMsg.Font = new System.Drawing.Font("Calibri", 12F);
            this.labelMsg.ForeColor = System.Drawing.Color.White;
            this.labelMsg.Location = new System.Drawing.Point(0, 0);
            this.labelMsg.Name = "labelMsg";
            this.labelMsg.Size = new System.Drawing.Size(357, 90);
            this.labelMsg.TabIndex = 8;
            this.labelMsg.Text = "Battery is low. Screen brightness has been reduced.";
            this.labelMsg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // timeOutCounter
            // 
            this.timeOutCounter.Interval = 1000;
            this.timeOutCounter.Tick += new System.EventHandler(this.timeOutCounter_Tick);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.labelMsg);
            this.panel1.Location = new System.Drawing.Point(3, 12);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(357, 90);
            this.panel1.TabIndex = 9;
            // 
            // FormBatteryLowTrip
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(363, 109);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormBatteryLowTrip";
            this.Opacity = 0.8D;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "FormBatteryLowTrip";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.FormBatteryLowTrip_Load);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
