namespace OpticonBarcodeScan
{
    partial class FormOpticonBarcode
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.groupBoxConnect = new System.Windows.Forms.GroupBox();
            this.radioButtonDisconnect = new System.Windows.Forms.RadioButton();
            this.radioButtonConnect = new System.Windows.Forms.RadioButton();
            this.groupBoxSettings = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.DataOutputComboBox = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.OutputPortComboBox = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.TriggerTimeoutComBox = new System.Windows.Forms.ComboBox();
            this.SoundCheckBox = new System.Windows.Forms.CheckBox();
            this.SettingBtn = new System.Windows.Forms.Button();
            this.groupBoxConnect.SuspendLayout();
            this.groupBoxSettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxConnect
            // 
            this.groupBoxConnect.Controls.Add(this.radioButtonDisconnect);
            this.groupBoxConnect.Controls.Add(this.radioButtonConnect);
            this.groupBoxConnect.Location = new System.Drawing.Point(12, 12);
            this.groupBoxConnect.Name = "groupBoxConnect";
            this.groupBoxConnect.Size = new System.Drawing.Size(400, 64);
            this.groupBoxConnect.TabIndex = 0;
            this.groupBoxConnect.TabStop = false;
            this.groupBoxConnect.Text = "Connect";
            // 
            // radioButtonDisconnect
            // 
            this.radioButtonDisconnect.AutoSize = true;
            this.radioButtonDisconnect.Font = new System.Drawing.Font("Calibri", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButtonDisconnect.ForeColor = System.Drawing.Color.Red;
            this.radioButtonDisconnect.Location = new System.Drawing.Point(210, 26);
            this.radioButtonDisconnect.Name = "radioButtonDisconnect";
            this.radioButtonDisconnect.Size = new System.Drawing.Size(125, 30);
            this.radioButtonDisconnect.TabIndex = 1;
            this.radioButtonDisconnect.TabStop = true;
            this.radioButtonDisconnect.Text = "Disconnect";
            this.radioButtonDisconnect.UseVisualStyleBackColor = true;
            this.radioButtonDisconnect.CheckedChanged += new System.EventHandler(this.radioButtonDisconnect_CheckedChanged);
            // 
            // radioButtonConnect
            // 
            this.radioButtonConnect.AutoSize = true;
            this.radioButtonConnect.Font = new System.Drawing.Font("Calibri", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButtonConnect.ForeColor = System.Drawing.Color.Green;
            this.radioButtonConnect.Location = new System.Drawing.Point(40, 26);
            this.radioButtonConnect.Name = "radioButtonConnect";
            this.radioButtonConnect.Size = new System.Drawing.Size(101, 30);
            this.radioButtonConnect.TabIndex = 0;
            this.radioButtonConnect.TabStop = true;
            this.radioButtonConnect.Text = "Connect";
            this.radioButtonConnect.UseVisualStyleBackColor = true;
            this.radioButtonConnect.CheckedChanged += new System.EventHandler(this.radioButtonConnect_CheckedChanged);
            // 
            // groupBoxSettings
            // 
            this.groupBoxSettings.Controls.Add(this.label2);
            this.groupBoxSettings.Controls.Add(this.DataOutputComboBox);
            this.groupBoxSettings.Controls.Add(this.label3);
            this.groupBoxSettings.Controls.Add(this.OutputPortComboBox);
            this.groupBoxSettings.Controls.Add(this.label4);
            this.groupBoxSettings.Controls.Add(this.TriggerTimeoutComBox);
            this.groupBoxSettings.Controls.Add(this.SoundCheckBox);
            this.groupBoxSettings.Controls.Add(this.SettingBtn);
            this.groupBoxSettings.Enabled = false;
            this.groupBoxSettings.Location = new System.Drawing.Point(12, 86);
            this.groupBoxSettings.Name = "groupBoxSettings";
            this.groupBoxSettings.Size = new System.Drawing.Size(400, 230);
            this.groupBoxSettings.TabIndex = 1;
            this.groupBoxSettings.TabStop = false;
            this.groupBoxSettings.Text = "Settings";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 38);
            this.label2.Name = "label2";
            this.label2.Text = "Output to";
            // 
            // DataOutputComboBox
            // 
            this.DataOutputComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DataOutputComboBox.Items.AddRange(new object[] {
            "Keyboard Wedge",
            "SDK",
            "Virtual COM"});
            this.DataOutputComboBox.Location = new System.Drawing.Point(170, 34);
            this.DataOutputComboBox.Name = "DataOutputComboBox";
            this.DataOutputComboBox.Size = new System.Drawing.Size(215, 34);
            this.DataOutputComboBox.TabIndex = 0;
            this.DataOutputComboBox.SelectedIndexChanged += new System.EventHandler(this.DataOutputComboBox_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 82);
            this.label3.Name = "label3";
            this.label3.Text = "Output port";
            // 
            // OutputPortComboBox
            // 
            this.OutputPortComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.OutputPortComboBox.Location = new System.Drawing.Point(170, 78);
            this.OutputPortComboBox.Name = "OutputPortComboBox";
            this.OutputPortComboBox.Size = new System.Drawing.Size(215, 34);
            this.OutputPortComboBox.TabIndex = 1;
            this.OutputPortComboBox.SelectedIndexChanged += new System.EventHandler(this.OutputPortComboBox_SelectedIndexChanged);
            this.OutputPortComboBox.DropDown += new System.EventHandler(this.OutputPortComboBox_DropDown);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(10, 126);
            this.label4.Name = "label4";
            this.label4.Text = "Trigger timeout";
            // 
            // TriggerTimeoutComBox
            // 
            this.TriggerTimeoutComBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TriggerTimeoutComBox.Items.AddRange(new object[] {
            "0", "1", "2", "3", "4", "5", "6", "7", "8", "9"});
            this.TriggerTimeoutComBox.Location = new System.Drawing.Point(190, 122);
            this.TriggerTimeoutComBox.Name = "TriggerTimeoutComBox";
            this.TriggerTimeoutComBox.Size = new System.Drawing.Size(80, 34);
            this.TriggerTimeoutComBox.TabIndex = 2;
            this.TriggerTimeoutComBox.SelectedIndexChanged += new System.EventHandler(this.TriggerTimeoutComBox_SelectedIndexChanged);
            // 
            // SoundCheckBox
            // 
            this.SoundCheckBox.AutoSize = true;
            this.SoundCheckBox.Location = new System.Drawing.Point(14, 176);
            this.SoundCheckBox.Name = "SoundCheckBox";
            this.SoundCheckBox.TabIndex = 3;
            this.SoundCheckBox.Text = "Sound";
            this.SoundCheckBox.UseVisualStyleBackColor = true;
            this.SoundCheckBox.CheckedChanged += new System.EventHandler(this.SoundCheckBox_CheckedChanged);
            // 
            // SettingBtn
            // 
            this.SettingBtn.Location = new System.Drawing.Point(247, 172);
            this.SettingBtn.Name = "SettingBtn";
            this.SettingBtn.Size = new System.Drawing.Size(138, 38);
            this.SettingBtn.TabIndex = 4;
            this.SettingBtn.Text = "Settings";
            this.SettingBtn.UseVisualStyleBackColor = true;
            this.SettingBtn.Click += new System.EventHandler(this.SettingBtn_Click);
            // 
            // FormOpticonBarcode
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(424, 328);
            this.Controls.Add(this.groupBoxSettings);
            this.Controls.Add(this.groupBoxConnect);
            this.Font = new System.Drawing.Font("Calibri", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormOpticonBarcode";
            this.Opacity = 0D;
            this.ShowIcon = false;
            this.Text = "OpticonBarcodeScan";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormOpticonBarcode_FormClosing);
            this.Shown += new System.EventHandler(this.FormOpticonBarcode_Shown);
            this.groupBoxConnect.ResumeLayout(false);
            this.groupBoxConnect.PerformLayout();
            this.groupBoxSettings.ResumeLayout(false);
            this.groupBoxSettings.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxConnect;
        private System.Windows.Forms.RadioButton radioButtonDisconnect;
        private System.Windows.Forms.RadioButton radioButtonConnect;
        private System.Windows.Forms.GroupBox groupBoxSettings;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox DataOutputComboBox;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox OutputPortComboBox;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox TriggerTimeoutComBox;
        private System.Windows.Forms.CheckBox SoundCheckBox;
        private System.Windows.Forms.Button SettingBtn;
    }
}
