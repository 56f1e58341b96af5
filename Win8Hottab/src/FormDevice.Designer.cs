namespace Win8Hottab
{
    partial class FormDevice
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
            this.label1 = new System.Windows.Forms.Label();
            this.backPic = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.panelTitle = new System.Windows.Forms.Panel();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.panelCamera = new System.Windows.Forms.Panel();
            this.pictureBoxCamera = new System.Windows.Forms.PictureBox();
            this.labelCamera = new System.Windows.Forms.Label();
            this.labelCameraState = new System.Windows.Forms.Label();
            this.panelCameraFront = new System.Windows.Forms.Panel();
            this.pictureBoxCameraFront = new System.Windows.Forms.PictureBox();
            this.labelCameraFront = new System.Windows.Forms.Label();
            this.labelCameraFrontState = new System.Windows.Forms.Label();
            this.panelBarCode = new System.Windows.Forms.Panel();
            this.pictureBoxBarCode = new System.Windows.Forms.PictureBox();
            this.labelBarCode = new System.Windows.Forms.Label();
            this.labelBarCodeState = new System.Windows.Forms.Label();
            this.panelRFID = new System.Windows.Forms.Panel();
            this.pictureBoxRFID = new System.Windows.Forms.PictureBox();
            this.labelRFID = new System.Windows.Forms.Label();
            this.labelRFIDState = new System.Windows.Forms.Label();
            this.panelUsb = new System.Windows.Forms.Panel();
            this.pictureBoxUsb = new System.Windows.Forms.PictureBox();
            this.labelUsb = new System.Windows.Forms.Label();
            this.labelUsbState = new System.Windows.Forms.Label();
            this.panelTouchMode = new System.Windows.Forms.Panel();
            this.pictureBoxTouchMode = new System.Windows.Forms.PictureBox();
            this.labelTouchMode = new System.Windows.Forms.Label();
            this.labelTouchModeState = new System.Windows.Forms.Label();
            this.panelDockingVGA = new System.Windows.Forms.Panel();
            this.pictureBoxDockingVGA = new System.Windows.Forms.PictureBox();
            this.labelDockingVGA = new System.Windows.Forms.Label();
            this.labelDockingVGAState = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.backPic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.panelTitle.SuspendLayout();
            this.panelCamera.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCamera)).BeginInit();
            this.panelCameraFront.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCameraFront)).BeginInit();
            this.panelBarCode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBarCode)).BeginInit();
            this.panelRFID.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRFID)).BeginInit();
            this.panelUsb.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxUsb)).BeginInit();
            this.panelTouchMode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTouchMode)).BeginInit();
            this.panelDockingVGA.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDockingVGA)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Black;
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F);
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(303, 55);
            this.label1.TabIndex = 2;
            this.label1.Text = "Device ON/OFF";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // backPic
            // 
            this.backPic.Dock = System.Windows.Forms.DockStyle.Left;
            this.backPic.Image = global::Win8Hottab.Properties.Resources.Left;
            this.backPic.Location = new System.Drawing.Point(0, 0);
            this.backPic.Name = "backPic";
            this.backPic.Size = new System.Drawing.Size(55, 55);
            this.backPic.TabIndex = 3;
            this.backPic.TabStop = false;
            this.backPic.Click += new System.EventHandler(this.backPic_Click);
            // 
            // pictureBox2
            // 
            this.pictureBox2.Dock = System.Windows.Forms.DockStyle.Right;
            this.pictureBox2.Image = global::Win8Hottab.Properties.Resources.Cancel;
            this.pictureBox2.Location = new System.Drawing.Point(248, 0);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(55, 55);
            this.pictureBox2.TabIndex = 22;
            this.pictureBox2.TabStop = false;
            this.pictureBox2.Click += new System.EventHandler(this.backPic_Click);
            // 
            // panelTitle
            // 
            this.panelTitle.Controls.Add(this.backPic);
            this.panelTitle.Controls.Add(this.pictureBox2);
            this.panelTitle.Controls.Add(this.label1);
            this.panelTitle.Location = new System.Drawing.Point(5, 15);
            this.panelTitle.Name = "panelTitle";
            this.panelTitle.Size = new System.Drawing.Size(303, 55);
            this.panelTitle.TabIndex = 33;
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // panelCamera
            // 
            this.panelCamera.BackColor = System.Drawing.Color.Black;
            this.panelCamera.Controls.Add(this.labelCameraState);
            this.panelCamera.Controls.Add(this.pictureBoxCamera);
            this.panelCamera.Controls.Add(this.labelCamera);
            this.panelCamera.Location = new System.Drawing.Point(5, 75);
            this.panelCamera.Name = "panelCamera";
            this.panelCamera.Size = new System.Drawing.Size(303, 55);
            this.panelCamera.TabIndex = 0;
            this.panelCamera.Click += new System.EventHandler(this.Device_Click);
            // 
            // pictureBoxCamera
            // 
            this.pictureBoxCamera.Image = global::Win8Hottab.Properties.Resources.Camera0;
            this.pictureBoxCamera.Location = new System.Drawing.Point(0, 0);
            this.pictureBoxCamera.Name = "pictureBoxCamera";
            this.pictureBoxCamera.Size = new System.Drawing.Size(55, 55);
            this.pictureBoxCamera.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxCamera.TabIndex = 13;
            this.pictureBoxCamera.TabStop = false;
            this.pictureBoxCamera.Click += new System.EventHandler(this.Device_Click);
            // 
            // labelCamera
            // 
            this.labelCamera.AutoSize = true;
            this.labelCamera.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCamera.ForeColor = System.Drawing.Color.White;
            this.labelCamera.Location = new System.Drawing.Point(77, 15);
            this.labelCamera.Name = "labelCamera";
            this.labelCamera.TabIndex = 0;
            this.labelCamera.Text = "Camera";
            this.labelCamera.Click += new System.EventHandler(this.Device_Click);
            // 
            // labelCameraState
            // 
            this.labelCameraState.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCameraState.ForeColor = System.Drawing.Color.White;
            this.labelCameraState.Location = new System.Drawing.Point(218, 15);
            this.labelCameraState.Name = "labelCameraState";
            this.labelCameraState.Size = new System.Drawing.Size(80, 24);
            this.labelCameraState.TabIndex = 0;
            this.labelCameraState.Text = "OFF";
            this.labelCameraState.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelCameraState.Click += new System.EventHandler(this.Device_Click);
            // 
            // panelCameraFront
            // 
            this.panelCameraFront.BackColor = System.Drawing.Color.Black;
            this.panelCameraFront.Controls.Add(this.labelCameraFrontState);
            this.panelCameraFront.Controls.Add(this.pictureBoxCameraFront);
            this.panelCameraFront.Controls.Add(this.labelCameraFront);
            this.panelCameraFront.Location = new System.Drawing.Point(5, 135);
            this.panelCameraFront.Name = "panelCameraFront";
            this.panelCameraFront.Size = new System.Drawing.Size(303, 55);
            this.panelCameraFront.TabIndex = 1;
            this.panelCameraFront.Click += new System.EventHandler(this.Device_Click);
            // 
            // pictureBoxCameraFront
            // 
            this.pictureBoxCameraFront.Image = global::Win8Hottab.Properties.Resources.Camera0;
            this.pictureBoxCameraFront.Location = new System.Drawing.Point(0, 0);
            this.pictureBoxCameraFront.Name = "pictureBoxCameraFront";
            this.pictureBoxCameraFront.Size = new System.Drawing.Size(55, 55);
            this.pictureBoxCameraFront.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxCameraFront.TabIndex = 13;
            this.pictureBoxCameraFront.TabStop = false;
            this.pictureBoxCameraFront.Click += new System.EventHandler(this.Device_Click);
            // 
            // labelCameraFront
            // 
            this.labelCameraFront.AutoSize = true;
            this.labelCameraFront.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCameraFront.ForeColor = System.Drawing.Color.White;
            this.labelCameraFront.Location = new System.Drawing.Point(77, 15);
            this.labelCameraFront.Name = "labelCameraFront";
            this.labelCameraFront.TabIndex = 1;
            this.labelCameraFront.Text = "Front Camera";
            this.labelCameraFront.Click += new System.EventHandler(this.Device_Click);
            // 
            // labelCameraFrontState
            // 
            this.labelCameraFrontState.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCameraFrontState.ForeColor = System.Drawing.Color.White;
            this.labelCameraFrontState.Location = new System.Drawing.Point(218, 15);
            this.labelCameraFrontState.Name = "labelCameraFrontState";
            this.labelCameraFrontState.Size = new System.Drawing.Size(80, 24);
            this.labelCameraFrontState.TabIndex = 1;
            this.labelCameraFrontState.Text = "OFF";
            this.labelCameraFrontState.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelCameraFrontState.Click += new System.EventHandler(this.Device_Click);
            // 
            // panelBarCode
            // 
            this.panelBarCode.BackColor = System.Drawing.Color.Black;
            this.panelBarCode.Controls.Add(this.labelBarCodeState);
            this.panelBarCode.Controls.Add(this.pictureBoxBarCode);
            this.panelBarCode.Controls.Add(this.labelBarCode);
            this.panelBarCode.Location = new System.Drawing.Point(5, 195);
            this.panelBarCode.Name = "panelBarCode";
            this.panelBarCode.Size = new System.Drawing.Size(303, 55);
            this.panelBarCode.TabIndex = 2;
            this.panelBarCode.Click += new System.EventHandler(this.Device_Click);
            // 
            // pictureBoxBarCode
            // 
            this.pictureBoxBarCode.Image = global::Win8Hottab.Properties.Resources.BarCodeReader;
            this.pictureBoxBarCode.Location = new System.Drawing.Point(0, 0);
            this.pictureBoxBarCode.Name = "pictureBoxBarCode";
            this.pictureBoxBarCode.Size = new System.Drawing.Size(55, 55);
            this.pictureBoxBarCode.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxBarCode.TabIndex = 13;
            this.pictureBoxBarCode.TabStop = false;
            this.pictureBoxBarCode.Click += new System.EventHandler(this.Device_Click);
            // 
            // labelBarCode
            // 
            this.labelBarCode.AutoSize = true;
            this.labelBarCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelBarCode.ForeColor = System.Drawing.Color.White;
            this.labelBarCode.Location = new System.Drawing.Point(77, 15);
            this.labelBarCode.Name = "labelBarCode";
            this.labelBarCode.TabIndex = 2;
            this.labelBarCode.Text = "BarCode";
            this.labelBarCode.Click += new System.EventHandler(this.Device_Click);
            // 
            // labelBarCodeState
            // 
            this.labelBarCodeState.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelBarCodeState.ForeColor = System.Drawing.Color.White;
            this.labelBarCodeState.Location = new System.Drawing.Point(218, 15);
            this.labelBarCodeState.Name = "labelBarCodeState";
            this.labelBarCodeState.Size = new System.Drawing.Size(80, 24);
            this.labelBarCodeState.TabIndex = 2;
            this.labelBarCodeState.Text = "OFF";
            this.labelBarCodeState.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelBarCodeState.Click += new System.EventHandler(this.Device_Click);
            // 
            // panelRFID
            // 
            this.panelRFID.BackColor = System.Drawing.Color.Black;
            this.panelRFID.Controls.Add(this.labelRFIDState);
            this.panelRFID.Controls.Add(this.pictureBoxRFID);
            this.panelRFID.Controls.Add(this.labelRFID);
            this.panelRFID.Location = new System.Drawing.Point(5, 255);
            this.panelRFID.Name = "panelRFID";
            this.panelRFID.Size = new System.Drawing.Size(303, 55);
            this.panelRFID.TabIndex = 3;
            this.panelRFID.Click += new System.EventHandler(this.Device_Click);
            // 
            // pictureBoxRFID
            // 
            this.pictureBoxRFID.Image = global::Win8Hottab.Properties.Resources.Device;
            this.pictureBoxRFID.Location = new System.Drawing.Point(0, 0);
            this.pictureBoxRFID.Name = "pictureBoxRFID";
            this.pictureBoxRFID.Size = new System.Drawing.Size(55, 55);
            this.pictureBoxRFID.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxRFID.TabIndex = 13;
            this.pictureBoxRFID.TabStop = false;
            this.pictureBoxRFID.Click += new System.EventHandler(this.Device_Click);
            // 
            // labelRFID
            // 
            this.labelRFID.AutoSize = true;
            this.labelRFID.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelRFID.ForeColor = System.Drawing.Color.White;
            this.labelRFID.Location = new System.Drawing.Point(77, 15);
            this.labelRFID.Name = "labelRFID";
            this.labelRFID.TabIndex = 3;
            this.labelRFID.Text = "RFID";
            this.labelRFID.Click += new System.EventHandler(this.Device_Click);
            // 
            // labelRFIDState
            // 
            this.labelRFIDState.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelRFIDState.ForeColor = System.Drawing.Color.White;
            this.labelRFIDState.Location = new System.Drawing.Point(218, 15);
            this.labelRFIDState.Name = "labelRFIDState";
            this.labelRFIDState.Size = new System.Drawing.Size(80, 24);
            this.labelRFIDState.TabIndex = 3;
            this.labelRFIDState.Text = "OFF";
            this.labelRFIDState.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelRFIDState.Click += new System.EventHandler(this.Device_Click);
            // 
            // panelUsb
            // 
            this.panelUsb.BackColor = System.Drawing.Color.Black;
            this.panelUsb.Controls.Add(this.labelUsbState);
            this.panelUsb.Controls.Add(this.pictureBoxUsb);
            this.panelUsb.Controls.Add(this.labelUsb);
            this.panelUsb.Location = new System.Drawing.Point(5, 315);
            this.panelUsb.Name = "panelUsb";
            this.panelUsb.Size = new System.Drawing.Size(303, 55);
            this.panelUsb.TabIndex = 4;
            this.panelUsb.Click += new System.EventHandler(this.Device_Click);
            // 
            // pictureBoxUsb
            // 
            this.pictureBoxUsb.Image = global::Win8Hottab.Properties.Resources.Device;
            this.pictureBoxUsb.Location = new System.Drawing.Point(0, 0);
            this.pictureBoxUsb.Name = "pictureBoxUsb";
            this.pictureBoxUsb.Size = new System.Drawing.Size(55, 55);
            this.pictureBoxUsb.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxUsb.TabIndex = 13;
            this.pictureBoxUsb.TabStop = false;
            this.pictureBoxUsb.Click += new System.EventHandler(this.Device_Click);
            // 
            // labelUsb
            // 
            this.labelUsb.AutoSize = true;
            this.labelUsb.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelUsb.ForeColor = System.Drawing.Color.White;
            this.labelUsb.Location = new System.Drawing.Point(77, 15);
            this.labelUsb.Name = "labelUsb";
            this.labelUsb.TabIndex = 4;
            this.labelUsb.Text = "USB";
            this.labelUsb.Click += new System.EventHandler(this.Device_Click);
            // 
            // labelUsbState
            // 
            this.labelUsbState.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelUsbState.ForeColor = System.Drawing.Color.White;
            this.labelUsbState.Location = new System.Drawing.Point(218, 15);
            this.labelUsbState.Name = "labelUsbState";
            this.labelUsbState.Size = new System.Drawing.Size(80, 24);
            this.labelUsbState.TabIndex = 4;
            this.labelUsbState.Text = "OFF";
            this.labelUsbState.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelUsbState.Click += new System.EventHandler(this.Device_Click);
            // 
            // panelTouchMode
            // 
            this.panelTouchMode.BackColor = System.Drawing.Color.Black;
            this.panelTouchMode.Controls.Add(this.labelTouchModeState);
            this.panelTouchMode.Controls.Add(this.pictureBoxTouchMode);
            this.panelTouchMode.Controls.Add(this.labelTouchMode);
            this.panelTouchMode.Location = new System.Drawing.Point(5, 375);
            this.panelTouchMode.Name = "panelTouchMode";
            this.panelTouchMode.Size = new System.Drawing.Size(303, 55);
            this.panelTouchMode.TabIndex = 5;
            this.panelTouchMode.Click += new System.EventHandler(this.Device_Click);
            // 
            // pictureBoxTouchMode
            // 
            this.pictureBoxTouchMode.Image = global::Win8Hottab.Properties.Resources.TouchSet;
            this.pictureBoxTouchMode.Location = new System.Drawing.Point(0, 0);
            this.pictureBoxTouchMode.Name = "pictureBoxTouchMode";
            this.pictureBoxTouchMode.Size = new System.Drawing.Size(55, 55);
            this.pictureBoxTouchMode.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxTouchMode.TabIndex = 13;
            this.pictureBoxTouchMode.TabStop = false;
            this.pictureBoxTouchMode.Click += new System.EventHandler(this.Device_Click);
            // 
            // labelTouchMode
            // 
            this.labelTouchMode.AutoSize = true;
            this.labelTouchMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTouchMode.ForeColor = System.Drawing.Color.White;
            this.labelTouchMode.Location = new System.Drawing.Point(77, 15);
            this.labelTouchMode.Name = "labelTouchMode";
            this.labelTouchMode.TabIndex = 5;
            this.labelTouchMode.Text = "Touch Mode";
            this.labelTouchMode.Click += new System.EventHandler(this.Device_Click);
            // 
            // labelTouchModeState
            // 
            this.labelTouchModeState.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTouchModeState.ForeColor = System.Drawing.Color.White;
            this.labelTouchModeState.Location = new System.Drawing.Point(218, 15);
            this.labelTouchModeState.Name = "labelTouchModeState";
            this.labelTouchModeState.Size = new System.Drawing.Size(80, 24);
            this.labelTouchModeState.TabIndex = 5;
            this.labelTouchModeState.Text = "OFF";
            this.labelTouchModeState.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelTouchModeState.Click += new System.EventHandler(this.Device_Click);
            // 
            // panelDockingVGA
            // 
            this.panelDockingVGA.BackColor = System.Drawing.Color.Black;
            this.panelDockingVGA.Controls.Add(this.labelDockingVGAState);
            this.panelDockingVGA.Controls.Add(this.pictureBoxDockingVGA);
            this.panelDockingVGA.Controls.Add(this.labelDockingVGA);
            this.panelDockingVGA.Location = new System.Drawing.Point(5, 435);
            this.panelDockingVGA.Name = "panelDockingVGA";
            this.panelDockingVGA.Size = new System.Drawing.Size(303, 55);
            this.panelDockingVGA.TabIndex = 6;
            this.panelDockingVGA.Click += new System.EventHandler(this.Device_Click);
            // 
            // pictureBoxDockingVGA
            // 
            this.pictureBoxDockingVGA.Image = global::Win8Hottab.Properties.Resources.Device;
            this.pictureBoxDockingVGA.Location = new System.Drawing.Point(0, 0);
            this.pictureBoxDockingVGA.Name = "pictureBoxDockingVGA";
            this.pictureBoxDockingVGA.Size = new System.Drawing.Size(55, 55);
            this.pictureBoxDockingVGA.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxDockingVGA.TabIndex = 13;
            this.pictureBoxDockingVGA.TabStop = false;
            this.pictureBoxDockingVGA.Click += new System.EventHandler(this.Device_Click);
            // 
            // labelDockingVGA
            // 
            this.labelDockingVGA.AutoSize = true;
            this.labelDockingVGA.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDockingVGA.ForeColor = System.Drawing.Color.White;
            this.labelDockingVGA.Location = new System.Drawing.Point(77, 15);
            this.labelDockingVGA.Name = "labelDockingVGA";
            this.labelDockingVGA.TabIndex = 6;
            this.labelDockingVGA.Text = "Docking VGA";
            this.labelDockingVGA.Click += new System.EventHandler(this.Device_Click);
            // 
            // labelDockingVGAState
            // 
            this.labelDockingVGAState.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDockingVGAState.ForeColor = System.Drawing.Color.White;
            this.labelDockingVGAState.Location = new System.Drawing.Point(218, 15);
            this.labelDockingVGAState.Name = "labelDockingVGAState";
            this.labelDockingVGAState.Size = new System.Drawing.Size(80, 24);
            this.labelDockingVGAState.TabIndex = 6;
            this.labelDockingVGAState.Text = "OFF";
            this.labelDockingVGAState.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelDockingVGAState.Click += new System.EventHandler(this.Device_Click);
            // 
            // FormDevice
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(315, 500);
            this.ControlBox = false;
            this.Controls.Add(this.panelTitle);
            this.Controls.Add(this.panelCamera);
            this.Controls.Add(this.panelCameraFront);
            this.Controls.Add(this.panelBarCode);
            this.Controls.Add(this.panelRFID);
            this.Controls.Add(this.panelUsb);
            this.Controls.Add(this.panelTouchMode);
            this.Controls.Add(this.panelDockingVGA);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormDevice";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "FormDevice";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.FormDevice_Load);
            ((System.ComponentModel.ISupportInitialize)(this.backPic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.panelTitle.ResumeLayout(false);
            this.panelCamera.ResumeLayout(false);
            this.panelCamera.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCamera)).EndInit();
            this.panelCameraFront.ResumeLayout(false);
            this.panelCameraFront.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCameraFront)).EndInit();
            this.panelBarCode.ResumeLayout(false);
            this.panelBarCode.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBarCode)).EndInit();
            this.panelRFID.ResumeLayout(false);
            this.panelRFID.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRFID)).EndInit();
            this.panelUsb.ResumeLayout(false);
            this.panelUsb.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxUsb)).EndInit();
            this.panelTouchMode.ResumeLayout(false);
            this.panelTouchMode.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTouchMode)).EndInit();
            this.panelDockingVGA.ResumeLayout(false);
            this.panelDockingVGA.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDockingVGA)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox backPic;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Panel panelTitle;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Panel panelCamera;
        private System.Windows.Forms.PictureBox pictureBoxCamera;
        private System.Windows.Forms.Label labelCamera;
        private System.Windows.Forms.Label labelCameraState;
        private System.Windows.Forms.Panel panelCameraFront;
        private System.Windows.Forms.PictureBox pictureBoxCameraFront;
        private System.Windows.Forms.Label labelCameraFront;
        private System.Windows.Forms.Label labelCameraFrontState;
        private System.Windows.Forms.Panel panelBarCode;
        private System.Windows.Forms.PictureBox pictureBoxBarCode;
        private System.Windows.Forms.Label labelBarCode;
        private System.Windows.Forms.Label labelBarCodeState;
        private System.Windows.Forms.Panel panelRFID;
        private System.Windows.Forms.PictureBox pictureBoxRFID;
        private System.Windows.Forms.Label labelRFID;
        private System.Windows.Forms.Label labelRFIDState;
        private System.Windows.Forms.Panel panelUsb;
        private System.Windows.Forms.PictureBox pictureBoxUsb;
        private System.Windows.Forms.Label labelUsb;
        private System.Windows.Forms.Label labelUsbState;
        private System.Windows.Forms.Panel panelTouchMode;
        private System.Windows.Forms.PictureBox pictureBoxTouchMode;
        private System.Windows.Forms.Label labelTouchMode;
        private System.Windows.Forms.Label labelTouchModeState;
        private System.Windows.Forms.Panel panelDockingVGA;
        private System.Windows.Forms.PictureBox pictureBoxDockingVGA;
        private System.Windows.Forms.Label labelDockingVGA;
        private System.Windows.Forms.Label labelDockingVGAState;
    }
}
