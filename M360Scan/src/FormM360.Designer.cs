namespace M360Scan
{
    partial class FormM360
    {
        /// <summary>
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置 Managed 資源則為 true，否則為 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 設計工具產生的程式碼

        /// <summary>
        /// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.richTextBoxOutput = new System.Windows.Forms.RichTextBox();
            this.ReadTimer = new System.Windows.Forms.Timer(this.components);
            this.OutputTypeComBox = new System.Windows.Forms.ComboBox();
            this.ISO15693TypeComBox = new System.Windows.Forms.ComboBox();
            this.ClearBtn = new System.Windows.Forms.Button();
            this.BlockComBox = new System.Windows.Forms.ComboBox();
            this.SendBtn = new System.Windows.Forms.Button();
            this.groupBoxTrigger = new System.Windows.Forms.GroupBox();
            this.ReadTimeComBox = new System.Windows.Forms.ComboBox();
            this.ReadTimeLB = new System.Windows.Forms.Label();
            this.radioButtonSingleScan = new System.Windows.Forms.RadioButton();
            this.radioButtonAutoScan = new System.Windows.Forms.RadioButton();
            this.groupBoxOutput = new System.Windows.Forms.GroupBox();
            this.DisconnectBtn = new System.Windows.Forms.Button();
            this.RFIDWriteDataLB = new System.Windows.Forms.Label();
            this.WriteDataTextBox = new System.Windows.Forms.TextBox();
            this.RFIDBlockAddressLB = new System.Windows.Forms.Label();
            this.RFIDISO15693LB = new System.Windows.Forms.Label();
            this.RFIDOutputTypeLB = new System.Windows.Forms.Label();
            this.groupBoxSettings = new System.Windows.Forms.GroupBox();
            this.DataOutputComboBox = new System.Windows.Forms.ComboBox();
            this.SettingBtn = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.SoundCheckBox = new System.Windows.Forms.CheckBox();
            this.panelPower = new System.Windows.Forms.Panel();
            this.panelOn = new System.Windows.Forms.Panel();
            this.labelOn = new System.Windows.Forms.Label();
            this.panelOff = new System.Windows.Forms.Panel();
            this.labelOff = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.PowerOffTimer = new System.Windows.Forms.Timer(this.components);
            this.PowerOnTimer = new System.Windows.Forms.Timer(this.components);
            this.MessageOutputTimer = new System.Windows.Forms.Timer(this.components);
            this.groupBoxConnect = new System.Windows.Forms.GroupBox();
            this.radioButtonDisconnect = new System.Windows.Forms.RadioButton();
            this.radioButtonConnect = new System.Windows.Forms.RadioButton();
            this.timerStressTest = new System.Windows.Forms.Timer(this.components);
            this.groupBoxTrigger.SuspendLayout();
            this.groupBoxOutput.SuspendLayout();
            this.groupBoxSettings.SuspendLayout();
            this.panelPower.SuspendLayout();
            this.panelOn.SuspendLayout();
            this.panelOff.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.groupBoxConnect.SuspendLayout();
            this.SuspendLayout();
            // 
            // richTextBoxOutput
            // 
            this.richTextBoxOutput.Location = new System.Drawing.Point(15, 424);
            this.richTextBoxOutput.Margin = new System.Windows.Forms.Padding(6);
            this.richTextBoxOutput.MaxLength = 8192;
            this.richTextBoxOutput.Name = "richTextBoxOutput";
            this.richTextBoxOutput.Size = new System.Drawing.Size(766, 98);
            this.richTextBoxOutput.TabIndex = 0;
            this.richTextBoxOutput.Text = "";
            // 
            // ReadTimer
            // 
            this.ReadTimer.Enabled = true;
            this.ReadTimer.Tick += new System.EventHandler(this.ReadTimer_Tick);
            // 
            // OutputTypeComBox
            // 
            this.OutputTypeComBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.OutputTypeComBox.FormattingEnabled = true;
            this.OutputTypeComBox.Items.AddRange(new object[] {
            "Read UID"});
            this.OutputTypeComBox.Location = new System.Drawing.Point(17, 65);
            this.OutputTypeComBox.Margin = new System.Windows.Forms.Padding(6);
            this.OutputTypeComBox.Name = "OutputTypeComBox";
            this.OutputTypeComBox.Size = new System.Drawing.Size(308, 34);
            this.OutputTypeComBox.TabIndex = 3;
            this.OutputTypeComBox.SelectedIndexChanged += new System.EventHandler(this.OutputTypeComBox_SelectedIndexChanged);
            this.OutputTypeComBox.Enter += new System.EventHandler(this.DisableSendEmulateKeyboardInputEvent);
            this.OutputTypeComBox.Leave += new System.EventHandler(this.EnableSendEmulateKeyboardInputEvent);
            this.OutputTypeComBox.MouseLeave += new System.EventHandler(this.EnableSendEmulateKeyboardInputEvent);
            // 
            // ISO15693TypeComBox
            // 
            this.ISO15693TypeComBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ISO15693TypeComBox.FormattingEnabled = true;
            this.ISO15693TypeComBox.Items.AddRange(new object[] {
            "TI HF-I Plus",
            "TI HF-I Pro",
            "I-CODE2"});
            this.ISO15693TypeComBox.Location = new System.Drawing.Point(179, 135);
            this.ISO15693TypeComBox.Margin = new System.Windows.Forms.Padding(6);
            this.ISO15693TypeComBox.Name = "ISO15693TypeComBox";
            this.ISO15693TypeComBox.Size = new System.Drawing.Size(147, 34);
            this.ISO15693TypeComBox.TabIndex = 4;
            this.ISO15693TypeComBox.Visible = false;
            this.ISO15693TypeComBox.SelectedIndexChanged += new System.EventHandler(this.ISO15693TypeComBox_SelectedIndexChanged);
            this.ISO15693TypeComBox.Enter += new System.EventHandler(this.DisableSendEmulateKeyboardInputEvent);
            this.ISO15693TypeComBox.Leave += new System.EventHandler(this.EnableSendEmulateKeyboardInputEvent);
            this.ISO15693TypeComBox.MouseLeave += new System.EventHandler(this.EnableSendEmulateKeyboardInputEvent);
            // 
            // ClearBtn
            // 
            this.ClearBtn.Location = new System.Drawing.Point(503, 136);
            this.ClearBtn.Margin = new System.Windows.Forms.Padding(6);
            this.ClearBtn.Name = "ClearBtn";
            this.ClearBtn.Size = new System.Drawing.Size(119, 33);
            this.ClearBtn.TabIndex = 5;
            this.ClearBtn.Text = "Clear";
            this.ClearBtn.UseVisualStyleBackColor = true;
            this.ClearBtn.Click += new System.EventHandler(this.ClearBtn_Click);
            // 
            // BlockComBox
            // 
            this.BlockComBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.BlockComBox.FormattingEnabled = true;
            this.BlockComBox.Items.AddRange(new object[] {
            "0"});
            this.BlockComBox.Location = new System.Drawing.Point(18, 135);
            this.BlockComBox.Margin = new System.Windows.Forms.Padding(6);
            this.BlockComBox.Name = "BlockComBox";
            this.BlockComBox.Size = new System.Drawing.Size(147, 34);
            this.BlockComBox.TabIndex = 6;
            this.BlockComBox.Visible = false;
            this.BlockComBox.SelectedIndexChanged += new System.EventHandler(this.BlockComBox_SelectedIndexChanged);
            this.BlockComBox.Enter += new System.EventHandler(this.DisableSendEmulateKeyboardInputEvent);
            this.BlockComBox.Leave += new System.EventHandler(this.EnableSendEmulateKeyboardInputEvent);
            this.BlockComBox.MouseLeave += new System.EventHandler(this.EnableSendEmulateKeyboardInputEvent);
            // 
            // SendBtn
            // 
            this.SendBtn.Location = new System.Drawing.Point(634, 136);
            this.SendBtn.Margin = new System.Windows.Forms.Padding(6);
            this.SendBtn.Name = "SendBtn";
            this.SendBtn.Size = new System.Drawing.Size(119, 33);
            this.SendBtn.TabIndex = 7;
            this.SendBtn.Text = "Send";
            this.SendBtn.UseVisualStyleBackColor = true;
            this.SendBtn.Click += new System.EventHandler(this.SendBtn_Click);
            // 
            // groupBoxTrigger
            // 
            this.groupBoxTrigger.Controls.Add(this.ReadTimeComBox);
            this.groupBoxTrigger.Controls.Add(this.ReadTimeLB);
            this.groupBoxTrigger.Controls.Add(this.radioButtonSingleScan);
            this.groupBoxTrigger.Controls.Add(this.radioButtonAutoScan);
            this.groupBoxTrigger.Location = new System.Drawing.Point(14, 14);
            this.groupBoxTrigger.Margin = new System.Windows.Forms.Padding(6);
            this.groupBoxTrigger.Name = "groupBoxTrigger";
            this.groupBoxTrigger.Padding = new System.Windows.Forms.Padding(6);
            this.groupBoxTrigger.Size = new System.Drawing.Size(208, 217);
            this.groupBoxTrigger.TabIndex = 8;
            this.groupBoxTrigger.TabStop = false;
            this.groupBoxTrigger.Text = "Trigger Setting";
            // 
            // ReadTimeComBox
            // 
            this.ReadTimeComBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ReadTimeComBox.FormattingEnabled = true;
            this.ReadTimeComBox.Items.AddRange(new object[] {
            "1 seconds",
            "2 seconds",
            "3 seconds",
            "4 seconds",
            "5 seconds",
            "6 seconds",
            "7 seconds",
            "8 seconds",
            "9 seconds"});
            this.ReadTimeComBox.Location = new System.Drawing.Point(6, 171);
            this.ReadTimeComBox.Margin = new System.Windows.Forms.Padding(6);
            this.ReadTimeComBox.Name = "ReadTimeComBox";
            this.ReadTimeComBox.Size = new System.Drawing.Size(193, 34);
            this.ReadTimeComBox.TabIndex = 4;
            this.ReadTimeComBox.SelectedIndexChanged += new System.EventHandler(this.ReadTimeComBox_SelectedIndexChanged);
            this.ReadTimeComBox.Enter += new System.EventHandler(this.DisableSendEmulateKeyboardInputEvent);
            this.ReadTimeComBox.Leave += new System.EventHandler(this.EnableSendEmulateKeyboardInputEvent);
            this.ReadTimeComBox.MouseLeave += new System.EventHandler(this.EnableSendEmulateKeyboardInputEvent);
            // 
            // ReadTimeLB
            // 
            this.ReadTimeLB.AutoSize = true;
            this.ReadTimeLB.Location = new System.Drawing.Point(6, 139);
            this.ReadTimeLB.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.ReadTimeLB.Name = "ReadTimeLB";
            this.ReadTimeLB.Size = new System.Drawing.Size(167, 26);
            this.ReadTimeLB.TabIndex = 2;
            this.ReadTimeLB.Text = "Read time options";
            // 
            // radioButtonSingleScan
            // 
            this.radioButtonSingleScan.AutoSize = true;
            this.radioButtonSingleScan.Location = new System.Drawing.Point(6, 89);
            this.radioButtonSingleScan.Margin = new System.Windows.Forms.Padding(6);
            this.radioButtonSingleScan.Name = "radioButtonSingleScan";
            this.radioButtonSingleScan.Size = new System.Drawing.Size(126, 30);
            this.radioButtonSingleScan.TabIndex = 1;
            this.radioButtonSingleScan.Text = "Single Scan";
            this.radioButtonSingleScan.UseVisualStyleBackColor = true;
            this.radioButtonSingleScan.CheckedChanged += new System.EventHandler(this.radioButtonSingleScan_CheckedChanged);
            // 
            // radioButtonAutoScan
            // 
            this.radioButtonAutoScan.AutoSize = true;
            this.radioButtonAutoScan.Checked = true;
            this.radioButtonAutoScan.Location = new System.Drawing.Point(6, 39);
            this.radioButtonAutoScan.Margin = new System.Windows.Forms.Padding(6);
            this.radioButtonAutoScan.Name = "radioButtonAutoScan";
            this.radioButtonAutoScan.Size = new System.Drawing.Size(116, 30);
            this.radioButtonAutoScan.TabIndex = 0;
            this.radioButtonAutoScan.TabStop = true;
            this.radioButtonAutoScan.Text = "Auto Scan";
            this.radioButtonAutoScan.UseVisualStyleBackColor = true;
            this.radioButtonAutoScan.CheckedChanged += new System.EventHandler(this.radioButtonAutoScan_CheckedChanged);
            // 
            // groupBoxOutput
            // 
            this.groupBoxOutput.Controls.Add(this.DisconnectBtn);
            this.groupBoxOutput.Controls.Add(this.RFIDWriteDataLB);
            this.groupBoxOutput.Controls.Add(this.WriteDataTextBox);
            this.groupBoxOutput.Controls.Add(this.RFIDBlockAddressLB);
            this.groupBoxOutput.Controls.Add(this.ClearBtn);
            this.groupBoxOutput.Controls.Add(this.SendBtn);
            this.groupBoxOutput.Controls.Add(this.RFIDISO15693LB);
            this.groupBoxOutput.Controls.Add(this.RFIDOutputTypeLB);
            this.groupBoxOutput.Controls.Add(this.OutputTypeComBox);
            this.groupBoxOutput.Controls.Add(this.BlockComBox);
            this.groupBoxOutput.Controls.Add(this.ISO15693TypeComBox);
            this.groupBoxOutput.Location = new System.Drawing.Point(14, 243);
            this.groupBoxOutput.Margin = new System.Windows.Forms.Padding(6);
            this.groupBoxOutput.Name = "groupBoxOutput";
            this.groupBoxOutput.Padding = new System.Windows.Forms.Padding(6);
            this.groupBoxOutput.Size = new System.Drawing.Size(766, 176);
            this.groupBoxOutput.TabIndex = 10;
            this.groupBoxOutput.TabStop = false;
            this.groupBoxOutput.Text = "RFID Output Setting";
            // 
            // DisconnectBtn
            // 
            this.DisconnectBtn.Location = new System.Drawing.Point(355, 136);
            this.DisconnectBtn.Margin = new System.Windows.Forms.Padding(6);
            this.DisconnectBtn.Name = "DisconnectBtn";
            this.DisconnectBtn.Size = new System.Drawing.Size(138, 33);
            this.DisconnectBtn.TabIndex = 21;
            this.DisconnectBtn.Text = "Disconnect";
            this.DisconnectBtn.UseVisualStyleBackColor = true;
            this.DisconnectBtn.Visible = false;
            this.DisconnectBtn.Click += new System.EventHandler(this.DisconnectBtn_Click);
            // 
            // RFIDWriteDataLB
            // 
            this.RFIDWriteDataLB.AutoSize = true;
            this.RFIDWriteDataLB.Location = new System.Drawing.Point(334, 32);
            this.RFIDWriteDataLB.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.RFIDWriteDataLB.Name = "RFIDWriteDataLB";
            this.RFIDWriteDataLB.Size = new System.Drawing.Size(104, 26);
            this.RFIDWriteDataLB.TabIndex = 8;
            this.RFIDWriteDataLB.Text = "Write Data";
            this.RFIDWriteDataLB.Visible = false;
            // 
            // WriteDataTextBox
            // 
            this.WriteDataTextBox.Location = new System.Drawing.Point(339, 65);
            this.WriteDataTextBox.Margin = new System.Windows.Forms.Padding(6);
            this.WriteDataTextBox.MaxLength = 32;
            this.WriteDataTextBox.Name = "WriteDataTextBox";
            this.WriteDataTextBox.Size = new System.Drawing.Size(414, 33);
            this.WriteDataTextBox.TabIndex = 7;
            this.WriteDataTextBox.Visible = false;
            // 
            // RFIDBlockAddressLB
            // 
            this.RFIDBlockAddressLB.AutoSize = true;
            this.RFIDBlockAddressLB.Location = new System.Drawing.Point(12, 105);
            this.RFIDBlockAddressLB.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.RFIDBlockAddressLB.Name = "RFIDBlockAddressLB";
            this.RFIDBlockAddressLB.Size = new System.Drawing.Size(130, 26);
            this.RFIDBlockAddressLB.TabIndex = 5;
            this.RFIDBlockAddressLB.Text = "Block Address";
            this.RFIDBlockAddressLB.Visible = false;
            // 
            // RFIDISO15693LB
            // 
            this.RFIDISO15693LB.AutoSize = true;
            this.RFIDISO15693LB.Location = new System.Drawing.Point(173, 105);
            this.RFIDISO15693LB.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.RFIDISO15693LB.Name = "RFIDISO15693LB";
            this.RFIDISO15693LB.Size = new System.Drawing.Size(139, 26);
            this.RFIDISO15693LB.TabIndex = 4;
            this.RFIDISO15693LB.Text = "ISO15693 type";
            this.RFIDISO15693LB.Visible = false;
            // 
            // RFIDOutputTypeLB
            // 
            this.RFIDOutputTypeLB.AutoSize = true;
            this.RFIDOutputTypeLB.Location = new System.Drawing.Point(11, 32);
            this.RFIDOutputTypeLB.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.RFIDOutputTypeLB.Name = "RFIDOutputTypeLB";
            this.RFIDOutputTypeLB.Size = new System.Drawing.Size(218, 26);
            this.RFIDOutputTypeLB.TabIndex = 3;
            this.RFIDOutputTypeLB.Text = "Select RFID OutPut Type";
            // 
            // groupBoxSettings
            // 
            this.groupBoxSettings.Controls.Add(this.DataOutputComboBox);
            this.groupBoxSettings.Controls.Add(this.SettingBtn);
            this.groupBoxSettings.Controls.Add(this.label2);
            this.groupBoxSettings.Controls.Add(this.label1);
            this.groupBoxSettings.Controls.Add(this.SoundCheckBox);
            this.groupBoxSettings.Location = new System.Drawing.Point(233, 14);
            this.groupBoxSettings.Margin = new System.Windows.Forms.Padding(6);
            this.groupBoxSettings.Name = "groupBoxSettings";
            this.groupBoxSettings.Padding = new System.Windows.Forms.Padding(6);
            this.groupBoxSettings.Size = new System.Drawing.Size(409, 165);
            this.groupBoxSettings.TabIndex = 11;
            this.groupBoxSettings.TabStop = false;
            this.groupBoxSettings.Text = "Settings";
            // 
            // DataOutputComboBox
            // 
            this.DataOutputComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DataOutputComboBox.FormattingEnabled = true;
            this.DataOutputComboBox.Items.AddRange(new object[] {
            "Keyboard Wedge",
            "SDK",
            "Virtual COM"});
            this.DataOutputComboBox.Location = new System.Drawing.Point(117, 109);
            this.DataOutputComboBox.Margin = new System.Windows.Forms.Padding(6);
            this.DataOutputComboBox.Name = "DataOutputComboBox";
            this.DataOutputComboBox.Size = new System.Drawing.Size(176, 34);
            this.DataOutputComboBox.TabIndex = 27;
            this.DataOutputComboBox.SelectedIndexChanged += new System.EventHandler(this.DataOutputComboBox_SelectedIndexChanged);
            // 
            // SettingBtn
            // 
            this.SettingBtn.Location = new System.Drawing.Point(304, 109);
            this.SettingBtn.Margin = new System.Windows.Forms.Padding(6);
            this.SettingBtn.Name = "SettingBtn";
            this.SettingBtn.Size = new System.Drawing.Size(97, 33);
            this.SettingBtn.TabIndex = 26;
            this.SettingBtn.Text = "Settings";
            this.SettingBtn.UseVisualStyleBackColor = true;
            this.SettingBtn.Click += new System.EventHandler(this.SettingBtn_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 112);
            this.label2.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(96, 26);
            this.label2.TabIndex = 25;
            this.label2.Text = "Output to";
            // 
            // label1
            // 
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label1.Location = new System.Drawing.Point(6, 85);
            this.label1.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(394, 4);
            this.label1.TabIndex = 24;
            // 
            // SoundCheckBox
            // 
            this.SoundCheckBox.AutoSize = true;
            this.SoundCheckBox.Location = new System.Drawing.Point(6, 39);
            this.SoundCheckBox.Margin = new System.Windows.Forms.Padding(6);
            this.SoundCheckBox.Name = "SoundCheckBox";
            this.SoundCheckBox.Size = new System.Drawing.Size(85, 30);
            this.SoundCheckBox.TabIndex = 0;
            this.SoundCheckBox.Text = "Sound";
            this.SoundCheckBox.UseVisualStyleBackColor = true;
            this.SoundCheckBox.CheckedChanged += new System.EventHandler(this.SoundCheckBox_CheckedChanged);
            // 
            // panelPower
            // 
            this.panelPower.BackColor = System.Drawing.SystemColors.Control;
            this.panelPower.Controls.Add(this.panelOn);
            this.panelPower.Controls.Add(this.panelOff);
            this.panelPower.Controls.Add(this.label3);
            this.panelPower.Location = new System.Drawing.Point(656, 14);
            this.panelPower.Margin = new System.Windows.Forms.Padding(6);
            this.panelPower.Name = "panelPower";
            this.panelPower.Size = new System.Drawing.Size(124, 217);
            this.panelPower.TabIndex = 12;
            // 
            // panelOn
            // 
            this.panelOn.BackColor = System.Drawing.Color.White;
            this.panelOn.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelOn.Controls.Add(this.labelOn);
            this.panelOn.Location = new System.Drawing.Point(11, 126);
            this.panelOn.Margin = new System.Windows.Forms.Padding(6);
            this.panelOn.Name = "panelOn";
            this.panelOn.Size = new System.Drawing.Size(100, 69);
            this.panelOn.TabIndex = 25;
            this.panelOn.Click += new System.EventHandler(this.panelOn_Click);
            // 
            // labelOn
            // 
            this.labelOn.AutoSize = true;
            this.labelOn.Location = new System.Drawing.Point(26, 22);
            this.labelOn.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.labelOn.Name = "labelOn";
            this.labelOn.Size = new System.Drawing.Size(40, 26);
            this.labelOn.TabIndex = 1;
            this.labelOn.Text = "ON";
            this.labelOn.Click += new System.EventHandler(this.panelOn_Click);
            // 
            // panelOff
            // 
            this.panelOff.BackColor = System.Drawing.Color.White;
            this.panelOff.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelOff.Controls.Add(this.labelOff);
            this.panelOff.Location = new System.Drawing.Point(11, 45);
            this.panelOff.Margin = new System.Windows.Forms.Padding(6);
            this.panelOff.Name = "panelOff";
            this.panelOff.Size = new System.Drawing.Size(100, 69);
            this.panelOff.TabIndex = 24;
            this.panelOff.Click += new System.EventHandler(this.panelOff_Click);
            // 
            // labelOff
            // 
            this.labelOff.AutoSize = true;
            this.labelOff.Location = new System.Drawing.Point(24, 22);
            this.labelOff.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.labelOff.Name = "labelOff";
            this.labelOff.Size = new System.Drawing.Size(46, 26);
            this.labelOff.TabIndex = 0;
            this.labelOff.Text = "OFF";
            this.labelOff.Click += new System.EventHandler(this.panelOff_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 13);
            this.label3.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(110, 26);
            this.label3.TabIndex = 2;
            this.label3.Text = "RFID Power";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Black;
            this.pictureBox1.Image = global::M360Scan.Properties.Resources.RFID;
            this.pictureBox1.Location = new System.Drawing.Point(724, 463);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(6);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(48, 53);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Visible = false;
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // PowerOffTimer
            // 
            this.PowerOffTimer.Interval = 500;
            this.PowerOffTimer.Tick += new System.EventHandler(this.PowerOffTimer_Tick);
            // 
            // PowerOnTimer
            // 
            this.PowerOnTimer.Interval = 500;
            this.PowerOnTimer.Tick += new System.EventHandler(this.PowerOnTimer_Tick);
            // 
            // MessageOutputTimer
            // 
            this.MessageOutputTimer.Enabled = true;
            this.MessageOutputTimer.Tick += new System.EventHandler(this.MessageOutputTimer_Tick);
            // 
            // groupBoxConnect
            // 
            this.groupBoxConnect.Controls.Add(this.radioButtonDisconnect);
            this.groupBoxConnect.Controls.Add(this.radioButtonConnect);
            this.groupBoxConnect.Enabled = false;
            this.groupBoxConnect.Location = new System.Drawing.Point(233, 188);
            this.groupBoxConnect.Name = "groupBoxConnect";
            this.groupBoxConnect.Size = new System.Drawing.Size(409, 59);
            this.groupBoxConnect.TabIndex = 22;
            this.groupBoxConnect.TabStop = false;
            this.groupBoxConnect.Text = "Connect";
            // 
            // radioButtonDisconnect
            // 
            this.radioButtonDisconnect.AutoSize = true;
            this.radioButtonDisconnect.Font = new System.Drawing.Font("Calibri", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButtonDisconnect.ForeColor = System.Drawing.Color.Red;
            this.radioButtonDisconnect.Location = new System.Drawing.Point(221, 23);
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
            this.radioButtonConnect.Location = new System.Drawing.Point(62, 23);
            this.radioButtonConnect.Name = "radioButtonConnect";
            this.radioButtonConnect.Size = new System.Drawing.Size(101, 30);
            this.radioButtonConnect.TabIndex = 0;
            this.radioButtonConnect.TabStop = true;
            this.radioButtonConnect.Text = "Connect";
            this.radioButtonConnect.UseVisualStyleBackColor = true;
            this.radioButtonConnect.CheckedChanged += new System.EventHandler(this.radioButtonConnect_CheckedChanged);
            // 
            // timerStressTest
            // 
            this.timerStressTest.Interval = 3000;
            this.timerStressTest.Tick += new System.EventHandler(this.timerStressTest_Tick);
            // 
            // FormM360
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(790, 531);
            this.Controls.Add(this.groupBoxConnect);
            this.Controls.Add(this.panelPower);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.groupBoxSettings);
            this.Controls.Add(this.groupBoxOutput);
            this.Controls.Add(this.groupBoxTrigger);
            this.Controls.Add(this.richTextBoxOutput);
            this.Font = new System.Drawing.Font("Calibri", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Margin = new System.Windows.Forms.Padding(6);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormM360";
            this.Opacity = 0D;
            this.ShowIcon = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormM360_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormM360_FormClosed);
            this.Load += new System.EventHandler(this.FormM360_Load);
            this.Shown += new System.EventHandler(this.FormM360_Shown);
            this.groupBoxTrigger.ResumeLayout(false);
            this.groupBoxTrigger.PerformLayout();
            this.groupBoxOutput.ResumeLayout(false);
            this.groupBoxOutput.PerformLayout();
            this.groupBoxSettings.ResumeLayout(false);
            this.groupBoxSettings.PerformLayout();
            this.panelPower.ResumeLayout(false);
            this.panelPower.PerformLayout();
            this.panelOn.ResumeLayout(false);
            this.panelOn.PerformLayout();
            this.panelOff.ResumeLayout(false);
            this.panelOff.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.groupBoxConnect.ResumeLayout(false);
            this.groupBoxConnect.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.RichTextBox richTextBoxOutput;
        private System.Windows.Forms.Timer ReadTimer;
        private System.Windows.Forms.ComboBox ISO15693TypeComBox;
        private System.Windows.Forms.Button ClearBtn;
        private System.Windows.Forms.ComboBox BlockComBox;
        private System.Windows.Forms.ComboBox OutputTypeComBox;
        private System.Windows.Forms.Button SendBtn;
        private System.Windows.Forms.GroupBox groupBoxTrigger;
        private System.Windows.Forms.RadioButton radioButtonSingleScan;
        private System.Windows.Forms.RadioButton radioButtonAutoScan;
        private System.Windows.Forms.ComboBox ReadTimeComBox;
        private System.Windows.Forms.Label ReadTimeLB;
        private System.Windows.Forms.GroupBox groupBoxOutput;
        private System.Windows.Forms.Label RFIDBlockAddressLB;
        private System.Windows.Forms.Label RFIDISO15693LB;
        private System.Windows.Forms.Label RFIDOutputTypeLB;
        private System.Windows.Forms.Label RFIDWriteDataLB;
        private System.Windows.Forms.TextBox WriteDataTextBox;
        private System.Windows.Forms.GroupBox groupBoxSettings;
        private System.Windows.Forms.CheckBox SoundCheckBox;
        private System.Windows.Forms.Panel panelPower;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox DataOutputComboBox;
        private System.Windows.Forms.Button SettingBtn;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panelOn;
        private System.Windows.Forms.Label labelOn;
        private System.Windows.Forms.Panel panelOff;
        private System.Windows.Forms.Label labelOff;
        private System.Windows.Forms.Timer PowerOffTimer;
        private System.Windows.Forms.Timer PowerOnTimer;
        private System.Windows.Forms.Timer MessageOutputTimer;
        private System.Windows.Forms.Button DisconnectBtn;
        private System.Windows.Forms.GroupBox groupBoxConnect;
        private System.Windows.Forms.RadioButton radioButtonDisconnect;
        private System.Windows.Forms.RadioButton radioButtonConnect;
        private System.Windows.Forms.Timer timerStressTest;
    }
}
