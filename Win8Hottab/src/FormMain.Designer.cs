namespace Win8Hottab
{
	partial class FormMain
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.timerLocation = new System.Windows.Forms.Timer(this.components);
            this.CloseDialogTimer = new System.Windows.Forms.Timer(this.components);
            this.sensorhubTimer = new System.Windows.Forms.Timer(this.components);
            this.CameraPic = new System.Windows.Forms.PictureBox();
            this.CameraLabel = new System.Windows.Forms.Label();
            this.DevicePic = new System.Windows.Forms.PictureBox();
            this.DeviceLabel = new System.Windows.Forms.Label();
            this.SettingPic = new System.Windows.Forms.PictureBox();
            this.SettingLabel = new System.Windows.Forms.Label();
            this.ShortCutPic = new System.Windows.Forms.PictureBox();
            this.ShortCutLabel = new System.Windows.Forms.Label();
            this.dispearPanel = new System.Windows.Forms.Panel();
            this.RotationPanel = new System.Windows.Forms.Panel();
            this.RotationLabel = new System.Windows.Forms.Label();
            this.RotationPic = new System.Windows.Forms.PictureBox();
            this.SettingPanel = new System.Windows.Forms.Panel();
            this.DevicePanel = new System.Windows.Forms.Panel();
            this.CameraPanel = new System.Windows.Forms.Panel();
            this.ShortcutPanel = new System.Windows.Forms.Panel();
            this.DockingVGADetectTimer = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.CameraPic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DevicePic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SettingPic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ShortCutPic)).BeginInit();
            this.dispearPanel.SuspendLayout();
            this.RotationPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RotationPic)).BeginInit();
            this.SettingPanel.SuspendLayout();
            this.DevicePanel.SuspendLayout();
            this.CameraPanel.SuspendLayout();
            this.ShortcutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // timerLocation
            // 
            this.timerLocation.Interval = 300;
            this.timerLocation.Enabled = true;
            this.timerLocation.Tick += new System.EventHandler(this.timerLocation_Tick);
            // 
            // CloseDialogTimer
            // 
            this.CloseDialogTimer.Interval = 1000;
            this.CloseDialogTimer.Tick += new System.EventHandler(this.CloseDialogTimer_Tick);
            // 
            // sensorhubTimer
            // 
            this.sensorhubTimer.Interval = 1000;
            this.sensorhubTimer.Tick += new System.EventHandler(this.sensorhubTimer_Tick);
            // 
            // CameraPic
            // 
            this.CameraPic.BackColor = System.Drawing.Color.Black;
            this.CameraPic.Image = global::Win8Hottab.Properties.Resources.Camera0;
            this.CameraPic.Location = new System.Drawing.Point(0, 0);
            this.CameraPic.Name = "CameraPic";
            this.CameraPic.Size = new System.Drawing.Size(55, 55);
            this.CameraPic.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.CameraPic.TabIndex = 3;
            this.CameraPic.TabStop = false;
            this.CameraPic.Click += new System.EventHandler(this.Picture_Click);
            // 
            // CameraLabel
            // 
            this.CameraLabel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.CameraLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CameraLabel.ForeColor = System.Drawing.Color.White;
            this.CameraLabel.Location = new System.Drawing.Point(0, 55);
            this.CameraLabel.Name = "CameraLabel";
            this.CameraLabel.Size = new System.Drawing.Size(55, 15);
            this.CameraLabel.TabIndex = 9;
            this.CameraLabel.Text = "Camera";
            this.CameraLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.CameraLabel.Click += new System.EventHandler(this.Picture_Click);
            // 
            // DevicePic
            // 
            this.DevicePic.BackColor = System.Drawing.Color.Black;
            this.DevicePic.Image = global::Win8Hottab.Properties.Resources.Device;
            this.DevicePic.Location = new System.Drawing.Point(0, 0);
            this.DevicePic.Name = "DevicePic";
            this.DevicePic.Size = new System.Drawing.Size(55, 55);
            this.DevicePic.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.DevicePic.TabIndex = 5;
            this.DevicePic.TabStop = false;
            this.DevicePic.Click += new System.EventHandler(this.Picture_Click);
            // 
            // DeviceLabel
            // 
            this.DeviceLabel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.DeviceLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DeviceLabel.ForeColor = System.Drawing.Color.White;
            this.DeviceLabel.Location = new System.Drawing.Point(0, 56);
            this.DeviceLabel.Name = "DeviceLabel";
            this.DeviceLabel.Size = new System.Drawing.Size(55, 34);
            this.DeviceLabel.TabIndex = 10;
            this.DeviceLabel.Text = "Device ON/OFF";
            this.DeviceLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.DeviceLabel.Click += new System.EventHandler(this.Picture_Click);
            // 
            // SettingPic
            // 
            this.SettingPic.BackColor = System.Drawing.Color.Black;
            this.SettingPic.Image = global::Win8Hottab.Properties.Resources.Settings;
            this.SettingPic.Location = new System.Drawing.Point(0, 0);
            this.SettingPic.Name = "SettingPic";
            this.SettingPic.Size = new System.Drawing.Size(55, 55);
            this.SettingPic.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.SettingPic.TabIndex = 4;
            this.SettingPic.TabStop = false;
            this.SettingPic.Click += new System.EventHandler(this.Picture_Click);
            // 
            // SettingLabel
            // 
            this.SettingLabel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.SettingLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SettingLabel.ForeColor = System.Drawing.Color.White;
            this.SettingLabel.Location = new System.Drawing.Point(0, 55);
            this.SettingLabel.Name = "SettingLabel";
            this.SettingLabel.Size = new System.Drawing.Size(55, 15);
            this.SettingLabel.TabIndex = 11;
            this.SettingLabel.Text = "Setting";
            this.SettingLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.SettingLabel.Click += new System.EventHandler(this.Picture_Click);
            // 
            // ShortCutPic
            // 
            this.ShortCutPic.Image = global::Win8Hottab.Properties.Resources.ShortCut;
            this.ShortCutPic.Location = new System.Drawing.Point(0, 0);
            this.ShortCutPic.Name = "ShortCutPic";
            this.ShortCutPic.Size = new System.Drawing.Size(55, 55);
            this.ShortCutPic.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.ShortCutPic.TabIndex = 12;
            this.ShortCutPic.TabStop = false;
            this.ShortCutPic.Click += new System.EventHandler(this.Picture_Click);
            // 
            // ShortCutLabel
            // 
            this.ShortCutLabel.BackColor = System.Drawing.Color.Black;
            this.ShortCutLabel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ShortCutLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ShortCutLabel.ForeColor = System.Drawing.Color.White;
            this.ShortCutLabel.Location = new System.Drawing.Point(0, 55);
            this.ShortCutLabel.Name = "ShortCutLabel";
            this.ShortCutLabel.Size = new System.Drawing.Size(55, 15);
            this.ShortCutLabel.TabIndex = 13;
            this.ShortCutLabel.Text = "Shortcuts";
            this.ShortCutLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ShortCutLabel.Click += new System.EventHandler(this.Picture_Click);
            // 
            // dispearPanel
            // 
            this.dispearPanel.AutoSize = true;
            this.dispearPanel.BackColor = System.Drawing.Color.Black;
            this.dispearPanel.Controls.Add(this.RotationPanel);
            this.dispearPanel.Controls.Add(this.SettingPanel);
            this.dispearPanel.Controls.Add(this.DevicePanel);
            this.dispearPanel.Controls.Add(this.CameraPanel);
            this.dispearPanel.Controls.Add(this.ShortcutPanel);
            this.dispearPanel.Location = new System.Drawing.Point(5, 0);
            this.dispearPanel.Margin = new System.Windows.Forms.Padding(1);
            this.dispearPanel.Name = "dispearPanel";
            this.dispearPanel.Size = new System.Drawing.Size(59, 472);
            this.dispearPanel.TabIndex = 18;
            // 
            // RotationPanel
            // 
            this.RotationPanel.Controls.Add(this.RotationLabel);
            this.RotationPanel.Controls.Add(this.RotationPic);
            this.RotationPanel.Location = new System.Drawing.Point(1, 380);
            this.RotationPanel.Name = "RotationPanel";
            this.RotationPanel.Size = new System.Drawing.Size(55, 70);
            this.RotationPanel.TabIndex = 19;
            this.RotationPanel.Visible = false;
            // 
            // RotationLabel
            // 
            this.RotationLabel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.RotationLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RotationLabel.ForeColor = System.Drawing.Color.White;
            this.RotationLabel.Location = new System.Drawing.Point(0, 55);
            this.RotationLabel.Name = "RotationLabel";
            this.RotationLabel.Size = new System.Drawing.Size(55, 15);
            this.RotationLabel.TabIndex = 15;
            this.RotationLabel.Text = "Rotation";
            this.RotationLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.RotationLabel.Click += new System.EventHandler(this.Picture_Click);
            // 
            // RotationPic
            // 
            this.RotationPic.BackColor = System.Drawing.Color.Black;
            this.RotationPic.Image = global::Win8Hottab.Properties.Resources.Rotation;
            this.RotationPic.Location = new System.Drawing.Point(0, 0);
            this.RotationPic.Name = "RotationPic";
            this.RotationPic.Size = new System.Drawing.Size(55, 55);
            this.RotationPic.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.RotationPic.TabIndex = 14;
            this.RotationPic.TabStop = false;
            this.RotationPic.Click += new System.EventHandler(this.Picture_Click);
            // 
            // SettingPanel
            // 
            this.SettingPanel.Controls.Add(this.SettingLabel);
            this.SettingPanel.Controls.Add(this.SettingPic);
            this.SettingPanel.Location = new System.Drawing.Point(1, 290);
            this.SettingPanel.Name = "SettingPanel";
            this.SettingPanel.Size = new System.Drawing.Size(55, 70);
            this.SettingPanel.TabIndex = 19;
            // 
            // DevicePanel
            // 
            this.DevicePanel.Controls.Add(this.DeviceLabel);
            this.DevicePanel.Controls.Add(this.DevicePic);
            this.DevicePanel.Location = new System.Drawing.Point(1, 180);
            this.DevicePanel.Name = "DevicePanel";
            this.DevicePanel.Size = new System.Drawing.Size(55, 90);
            this.DevicePanel.TabIndex = 19;
            // 
            // CameraPanel
            // 
            this.CameraPanel.Controls.Add(this.CameraLabel);
            this.CameraPanel.Controls.Add(this.CameraPic);
            this.CameraPanel.Location = new System.Drawing.Point(1, 90);
            this.CameraPanel.Name = "CameraPanel";
            this.CameraPanel.Size = new System.Drawing.Size(55, 70);
            this.CameraPanel.TabIndex = 19;
            // 
            // ShortcutPanel
            // 
            this.ShortcutPanel.Controls.Add(this.ShortCutLabel);
            this.ShortcutPanel.Controls.Add(this.ShortCutPic);
            this.ShortcutPanel.Location = new System.Drawing.Point(1, 0);
            this.ShortcutPanel.Name = "ShortcutPanel";
            this.ShortcutPanel.Size = new System.Drawing.Size(55, 70);
            this.ShortcutPanel.TabIndex = 19;
            // 
            // DockingVGADetectTimer
            // 
            this.DockingVGADetectTimer.Tick += new System.EventHandler(this.DockingVGADetectTimer_Tick);
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(69, 709);
            this.Controls.Add(this.dispearPanel);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormMain";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "FormMain";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.Shown += new System.EventHandler(this.FormMain_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.CameraPic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DevicePic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SettingPic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ShortCutPic)).EndInit();
            this.dispearPanel.ResumeLayout(false);
            this.RotationPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.RotationPic)).EndInit();
            this.SettingPanel.ResumeLayout(false);
            this.DevicePanel.ResumeLayout(false);
            this.CameraPanel.ResumeLayout(false);
            this.ShortcutPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}



		#endregion

        private System.Windows.Forms.Timer timerLocation;
        private System.Windows.Forms.Label CameraLabel;
        private System.Windows.Forms.Label DeviceLabel;
        private System.Windows.Forms.Label SettingLabel;
        private System.Windows.Forms.Label ShortCutLabel;
        private System.Windows.Forms.PictureBox ShortCutPic;
        private System.Windows.Forms.PictureBox CameraPic;
        private System.Windows.Forms.PictureBox DevicePic;
        private System.Windows.Forms.PictureBox SettingPic;
        private System.Windows.Forms.Timer CloseDialogTimer;
        private System.Windows.Forms.Panel dispearPanel;        
        private System.Windows.Forms.Timer sensorhubTimer;
        private System.Windows.Forms.Panel ShortcutPanel;
        private System.Windows.Forms.Panel CameraPanel;
        private System.Windows.Forms.Panel DevicePanel;
        private System.Windows.Forms.Panel SettingPanel;
		private System.Windows.Forms.Panel RotationPanel;
		private System.Windows.Forms.Label RotationLabel;
		private System.Windows.Forms.PictureBox RotationPic;
        private System.Windows.Forms.Timer DockingVGADetectTimer;
    }
}
