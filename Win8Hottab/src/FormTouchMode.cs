/*
 * Shows a borderless, semi-transparent, topmost black notice reading "Touch Mode" and the given
 * number, then hides and closes itself. The constructor starts a one-second countdown and makes
 * the form visible. Load places the form bottom-centre, and each Tick lowers the count until the
 * form closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Win8Hottab
{
    /// <summary>
    /// Notice shown after the touch mode changed (FormMain's "TouchMode" action): shows the new
    /// mode at the bottom centre of the screen and closes itself after a few seconds.
    /// </summary>
    public class FormTouchMode : Form
    {
        private int timeOutCount;

        public System.Windows.Forms.PictureBox picBoxLamp;
        private System.Windows.Forms.Label labelTouchMode;
        private System.Windows.Forms.Timer timeOutCounter;
        private System.Windows.Forms.Panel panel1;
        private System.ComponentModel.IContainer components = null;

        public FormTouchMode(int mode)
        {
            InitializeComponent();
            // With 1000 ms ticks the count goes 3, 2, 1, 0, -1, so the form closes on the fourth
            // tick, about four seconds after it appears.
            timeOutCount = 3;
            timeOutCounter.Start();
            labelTouchMode.Text = "Touch Mode " + mode.ToString();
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

        private void FormTouchMode_Load(object sender, EventArgs e)
        {
            // X is centred on the full screen width and Y uses the working-area height, so the
            // bottom edge sits on the working area's bottom; e.g. a 1920-pixel screen and a
            // 363-pixel form give x = (1920 - 363) / 2 = 778.
            this.Location = new Point((Screen.PrimaryScreen.Bounds.Width - this.Width) / 2, Screen.PrimaryScreen.WorkingArea.Height - this.Height);
        }

        private void timeOutCounter_Tick(object sender, EventArgs e)
        {
            timeOutCount--;
            if (timeOutCount < 0)
            {
                this.Visible = false;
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
            this.labelTouchMode = new System.Windows.Forms.Label();
            this.picBoxLamp = new System.Windows.Forms.PictureBox();
            this.timeOutCounter = new System.Windows.Forms.Timer(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxLamp)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelTouchMode
            // 
            this.labelTouchMode.Font = new System.Drawing.Font("Calibri", 14F);
            this.labelTouchMode.ForeColor = System.Drawing.Color.White;
            this.labelTouchMode.Location = new System.Drawing.Point(0, 66);
            this.labelTouchMode.Name = "labelTouchMode";
            this.labelTouchMode.Size = new System.Drawing.Size(357, 24);
            this.labelTouchMode.TabIndex = 8;
            this.labelTouchMode.Text = "Touch Mode";
            this.labelTouchMode.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // picBoxLamp
            // 
            this.picBoxLamp.Image = global::Win8Hottab.Properties.Resources.TouchMode0;
            this.picBoxLamp.Location = new System.Drawing.Point(142, 3);
            this.picBoxLamp.Name = "picBoxLamp";
            this.picBoxLamp.Size = new System.Drawing.Size(72, 63);
            this.picBoxLamp.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picBoxLamp.TabIndex = 7;
            this.picBoxLamp.TabStop = false;
            // 
            // timeOutCounter
            // 
            this.timeOutCounter.Interval = 1000;
            this.timeOutCounter.Tick += new System.EventHandler(this.timeOutCounter_Tick);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.labelTouchMode);
            this.panel1.Controls.Add(this.picBoxLamp);
            this.panel1.Location = new System.Drawing.Point(3, 12);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(357, 90);
            this.panel1.TabIndex = 9;
            // 
            // FormTouchMode
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(363, 109);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormTouchMode";
            this.Opacity = 0.8D;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "FormTouchMode";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.FormTouchMode_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picBoxLamp)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
