/*
 * A borderless, topmost, semi-transparent box sits centered at the bottom of the primary screen's
 * working area, shows a message and counts down once per second. In shutdown mode the text also
 * carries the shutdown delay and the seconds left, refreshed on every tick. When the count drops
 * below zero the form hides, calls HotTabDLL.Shutdown if in shutdown mode, stops the timer and
 * closes. A close from the system menu only hides the form: WndProc sets a flag that FormClosing
 * uses to cancel.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Management;
using GlobalVar;

namespace Win8Hottab
{
    public class FormBatteryThermalMsg : Form
    {
        bool bShutdown= false;
        string input_msg="";
        int input_time = 0;
        private int timeOutCount;
        bool closeBox = false;

        public System.Windows.Forms.PictureBox picBoxLamp;
        private System.Windows.Forms.Label labelMessage;
        private System.Windows.Forms.Timer timeOutCounter;
        private System.Windows.Forms.Panel panel1;
        private System.ComponentModel.IContainer components = null;

        public FormBatteryThermalMsg()
        {
            InitializeComponent();
            // With the 1000 ms timer this closes on the sixth tick: 5 goes 4, 3, 2, 1, 0, -1.
            timeOutCount = 5;
            timeOutCounter.Start();
            if (!FormMain.IsWin8)
            {
                this.AutoScaleMode = AutoScaleMode.Dpi; 
                this.AutoSize = true;
            }
            this.Visible = true;
        }
        public FormBatteryThermalMsg(string msg,bool bMode,int time)
        {
            InitializeComponent();
            // For example, time 10 first shows "Countdown 10", the ticks show 9 down to 0, and the
            // eleventh tick ends the countdown.
            timeOutCount = time;
            input_time = time;
            timeOutCounter.Start();
            bShutdown = bMode;
            input_msg = msg;
            picBoxLamp.Image = global::Win8Hottab.Properties.Resources.TouchMode0;
            if (bShutdown)
               labelMessage.Text = input_msg+"\nWill be forced shutdown after "+input_time.ToString()+" seconds.\nCountdown "+timeOutCount.ToString()+" seconds.";
            else
               labelMessage.Text = input_msg;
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
    // Turn on WS_EX_COMPOSITED and WS_EX_TOOLWINDOW style bits
            cParams.ExStyle |= 0x02000000;
            cParams.ExStyle |= 0x00000080;
            return cParams;
          } 
        }

        private void FormBatteryThermalMsg_Load(object sender, EventArgs e)
        {
           // X centers on the full screen width, for example (1920 - 363) / 2 = 778, and Y puts
           // the form's bottom edge at the working area's height.
           this.Location = new Point((Screen.PrimaryScreen.Bounds.Width-this.Width)/2,Screen.PrimaryScreen.WorkingArea.Height-this.Height);
        }

        /// <summary>
        /// Repeats the Load placement so a caller can re-center the form after a display change.
        /// </summary>
        public void ResolutionChange()
        {
           this.Location = new Point((Screen.PrimaryScreen.Bounds.Width-this.Width)/2,Screen.PrimaryScreen.WorkingArea.Height-this.Height);

        }

        private void timeOutCounter_Tick(object sender, EventArgs e)
        {

            timeOutCount--;
            // Testing below zero rather than at zero lets "Countdown 0" appear for one second.
            if (timeOutCount < 0)
            {
                 this.Visible = false;
		if(bShutdown)
                HotTabDLL.Shutdown();
                timeOutCounter.Stop();
                // closeBox is false on this path, so FormClosing lets this close go through.
                Close();                       
            }
	    else
	    {
		if(bShutdown)
	               labelMessage.Text = input_msg+"\nWill be forced shutdown after "+input_time.ToString()+" seconds.\nCountdown "+timeOutCount.ToString()+" seconds";
	    }
        }

        protected override void WndProc(ref Message m)
        {
            if ((m.Msg == Win32.WM_SYSCOMMAND) && ((int)m.WParam == Win32.SC_CLOSE))
            {
                closeBox = true;
            }
            base.WndProc(ref m);
        }

        private void FormBatteryThermalMsg_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Clearing the flag means only that one system-menu close is turned into a hide.
            if (closeBox)
            {
                this.Hide();
                e.Cancel = true;
                closeBox = false;
                GlobalVariable.DebugMessage("draleren", "FormBatteryThermalMsg_FormClosing", GlobalVariable.bDebug);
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

        /// <summary>
        /// The 1000 ms interval makes each tick one second of the countdown.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.labelMessage = new System.Windows.Forms.Label();
            this.picBoxLamp = new System.Windows.Forms.PictureBox();
            this.timeOutCounter = new System.Windows.Forms.Timer(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxLamp)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelMessage
            // 
            this.labelMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelMessage.Font = new System.Drawing.Font("Calibri", 12F);
            this.labelMessage.ForeColor = System.Drawing.Color.White;
            this.labelMessage.Location = new System.Drawing.Point(0, 0);
            this.labelMessage.Name = "labelMessage";
            this.labelMessage.Size = new System.Drawing.Size(357, 90);
            this.labelMessage.TabIndex = 8;
            this.labelMessage.Text = "Temperature";
            this.labelMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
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
            this.picBoxLamp.Visible = false;
            // 
            // timeOutCounter
            // 
            this.timeOutCounter.Interval = 1000;
            this.timeOutCounter.Tick += new System.EventHandler(this.timeOutCounter_Tick);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.labelMessage);
            this.panel1.Controls.Add(this.picBoxLamp);
            this.panel1.Location = new System.Drawing.Point(3, 12);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(357, 90);
            this.panel1.TabIndex = 9;
            // 
            // FormBatteryThermalMsg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.ClientSize = new System.Drawing.Size(363, 109);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormBatteryThermalMsg";
            this.Opacity = 0.8D;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "FormTouchMode";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormBatteryThermalMsg_FormClosing);
            this.Load += new System.EventHandler(this.FormBatteryThermalMsg_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picBoxLamp)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
