namespace Win8Hottab
{
    partial class FormSettingFun2ShortPress
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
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
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label1 = new System.Windows.Forms.Label();
            this.InternetExplorer = new System.Windows.Forms.Panel();
            this.pictureBoxIE = new System.Windows.Forms.PictureBox();
            this.LabelIE = new System.Windows.Forms.Label();
            this.None = new System.Windows.Forms.Panel();
            this.pictureBoxNone = new System.Windows.Forms.PictureBox();
            this.labelNone = new System.Windows.Forms.Label();
            this.Webcam = new System.Windows.Forms.Panel();
            this.pictureBoxCam = new System.Windows.Forms.PictureBox();
            this.labelCam = new System.Windows.Forms.Label();
            this.MUTE = new System.Windows.Forms.Panel();
            this.pictureBoxMute = new System.Windows.Forms.PictureBox();
            this.labelMute = new System.Windows.Forms.Label();
            this.Calculator = new System.Windows.Forms.Panel();
            this.pictureBoxCal = new System.Windows.Forms.PictureBox();
            this.labelCal = new System.Windows.Forms.Label();
            this.Notepad = new System.Windows.Forms.Panel();
            this.pictureBoxNote = new System.Windows.Forms.PictureBox();
            this.labelNote = new System.Windows.Forms.Label();
            this.labelComsumer = new System.Windows.Forms.Label();
            this.pictureBoxSearch = new System.Windows.Forms.PictureBox();
            this.pictureBoxDel = new System.Windows.Forms.PictureBox();
            this.backPic = new System.Windows.Forms.PictureBox();
            this.label11 = new System.Windows.Forms.Label();
            this.openFileDlg = new System.Windows.Forms.OpenFileDialog();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.barcode = new System.Windows.Forms.Panel();
            this.pictureBoxBarCode = new System.Windows.Forms.PictureBox();
            this.labelBarCode = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.LongPressPic = new System.Windows.Forms.PictureBox();
            this.ShortPressPic = new System.Windows.Forms.PictureBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panelTitle = new System.Windows.Forms.Panel();
            this.InternetExplorer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxIE)).BeginInit();
            this.None.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxNone)).BeginInit();
            this.Webcam.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCam)).BeginInit();
            this.MUTE.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxMute)).BeginInit();
            this.Calculator.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCal)).BeginInit();
            this.Notepad.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxNote)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSearch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.backPic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.barcode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBarCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LongPressPic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ShortPressPic)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panelTitle.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Black;
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 27.75F);
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(303, 55);
            this.label1.TabIndex = 2;
            this.label1.Text = "Function 2";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // InternetExplorer
            // 
            this.InternetExplorer.BackColor = System.Drawing.Color.Black;
            this.InternetExplorer.Controls.Add(this.pictureBoxIE);
            this.InternetExplorer.Controls.Add(this.LabelIE);
            this.InternetExplorer.Location = new System.Drawing.Point(5, 108);
            this.InternetExplorer.Name = "InternetExplorer";
            this.InternetExplorer.Size = new System.Drawing.Size(233, 55);
            this.InternetExplorer.TabIndex = 0;
            this.InternetExplorer.Click += new System.EventHandler(this.Label_Click);
            // 
            // pictureBoxIE
            // 
            this.pictureBoxIE.Image = global::Win8Hottab.Properties.Resources.IE;
            this.pictureBoxIE.Location = new System.Drawing.Point(0, 0);
            this.pictureBoxIE.Name = "pictureBoxIE";
            this.pictureBoxIE.Size = new System.Drawing.Size(55, 55);
            this.pictureBoxIE.TabIndex = 13;
            this.pictureBoxIE.TabStop = false;
            // 
            // LabelIE
            // 
            this.LabelIE.AutoSize = true;
            this.LabelIE.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelIE.ForeColor = System.Drawing.Color.White;
            this.LabelIE.Location = new System.Drawing.Point(77, 15);
            this.LabelIE.Name = "LabelIE";
            this.LabelIE.Size = new System.Drawing.Size(149, 24);
            this.LabelIE.TabIndex = 0;
            this.LabelIE.Text = "Internet Explorer";
            this.LabelIE.Click += new System.EventHandler(this.Label_Click);
            // 
            // None
            // 
            this.None.Controls.Add(this.pictureBoxNone);
            this.None.Controls.Add(this.labelNone);
            this.None.Location = new System.Drawing.Point(5, 164);
            this.None.Name = "None";
            this.None.Size = new System.Drawing.Size(233, 55);
            this.None.TabIndex = 1;
            this.None.Click += new System.EventHandler(this.Label_Click);
            // 
            // pictureBoxNone
            // 
            this.pictureBoxNone.Image = global::Win8Hottab.Properties.Resources.None;
            this.pictureBoxNone.Location = new System.Drawing.Point(0, 0);
            this.pictureBoxNone.Name = "pictureBoxNone";
            this.pictureBoxNone.Size = new System.Drawing.Size(55, 55);
            this.pictureBoxNone.TabIndex = 14;
            this.pictureBoxNone.TabStop = false;
            // 
            // labelNone
            // 
            this.labelNone.AutoSize = true;
            this.labelNone.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelNone.ForeColor = System.Drawing.Color.White;
            this.labelNone.Location = new System.Drawing.Point(77, 15);
            this.labelNone.Name = "labelNone";
            this.labelNone.Size = new System.Drawing.Size(57, 24);
            this.labelNone.TabIndex = 1;
            this.labelNone.Text = "None";
            this.labelNone.Click += new System.EventHandler(this.Label_Click);
            // 
            // Webcam
            // 
            this.Webcam.BackColor = System.Drawing.Color.DarkOrange;
            this.Webcam.Controls.Add(this.pictureBoxCam);
            this.Webcam.Controls.Add(this.labelCam);
            this.Webcam.Location = new System.Drawing.Point(5, 220);
            this.Webcam.Name = "Webcam";
            this.Webcam.Size = new System.Drawing.Size(233, 55);
            this.Webcam.TabIndex = 2;
            this.Webcam.Click += new System.EventHandler(this.Label_Click);
            // 
            // pictureBoxCam
            // 
            this.pictureBoxCam.Image = global::Win8Hottab.Properties.Resources.G_Camera;
            this.pictureBoxCam.Location = new System.Drawing.Point(0, 0);
            this.pictureBoxCam.Name = "pictureBoxCam";
            this.pictureBoxCam.Size = new System.Drawing.Size(55, 55);
            this.pictureBoxCam.TabIndex = 15;
            this.pictureBoxCam.TabStop = false;
            // 
            // labelCam
            // 
            this.labelCam.AutoSize = true;
            this.labelCam.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCam.ForeColor = System.Drawing.Color.White;
            this.labelCam.Location = new System.Drawing.Point(77, 15);
            this.labelCam.Name = "labelCam";
            this.labelCam.Size = new System.Drawing.Size(76, 24);
            this.labelCam.TabIndex = 2;
            this.labelCam.Text = "Camera";
            this.labelCam.Click += new System.EventHandler(this.Label_Click);
            // 
            // MUTE
            // 
            this.MUTE.Controls.Add(this.pictureBoxMute);
            this.MUTE.Controls.Add(this.labelMute);
            this.MUTE.Location = new System.Drawing.Point(5, 276);
            this.MUTE.Name = "MUTE";
            this.MUTE.Size = new System.Drawing.Size(233, 55);
            this.MUTE.TabIndex = 3;
            this.MUTE.Click += new System.EventHandler(this.Label_Click);
            // 
            // pictureBoxMute
            // 
            this.pictureBoxMute.Image = global::Win8Hottab.Properties.Resources.NO_Volume;
            this.pictureBoxMute.Location = new System.Drawing.Point(0, 0);
            this.pictureBoxMute.Name = "pictureBoxMute";
            this.pictureBoxMute.Size = new System.Drawing.Size(55, 55);
            this.pictureBoxMute.TabIndex = 16;
            this.pictureBoxMute.TabStop = false;
            // 
            // labelMute
            // 
            this.labelMute.AutoSize = true;
            this.labelMute.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelMute.ForeColor = System.Drawing.Color.White;
            this.labelMute.Location = new System.Drawing.Point(77, 15);
            this.labelMute.Name = "labelMute";
            this.labelMute.Size = new System.Drawing.Size(123, 24);
            this.labelMute.TabIndex = 3;
            this.labelMute.Text = "Volume Mute";
            this.labelMute.Click += new System.EventHandler(this.Label_Click);
            // 
            // Calculator
            // 
            this.Calculator.Controls.Add(this.pictureBoxCal);
            this.Calculator.Controls.Add(this.labelCal);
            this.Calculator.Location = new System.Drawing.Point(5, 332);
            this.Calculator.Name = "Calculator";
            this.Calculator.Size = new System.Drawing.Size(233, 55);
            this.Calculator.TabIndex = 4;
            this.Calculator.Click += new System.EventHandler(this.Label_Click);
            // 
            // pictureBoxCal
            // 
            this.pictureBoxCal.Image = global::Win8Hottab.Properties.Resources.Caculator;
            this.pictureBoxCal.Location = new System.Drawing.Point(0, 0);
            this.pictureBoxCal.Name = "pictureBoxCal";
            this.pictureBoxCal.Size = new System.Drawing.Size(55, 55);
            this.pictureBoxCal.TabIndex = 17;
            this.pictureBoxCal.TabStop = false;
            // 
            // labelCal
            // 
            this.labelCal.AutoSize = true;
            this.labelCal.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCal.ForeColor = System.Drawing.Color.White;
            this.labelCal.Location = new System.Drawing.Point(77, 15);
            this.labelCal.Name = "labelCal";
            this.labelCal.Size = new System.Drawing.Size(93, 24);
            this.labelCal.TabIndex = 4;
            this.labelCal.Text = "Calculator";
            this.labelCal.Click += new System.EventHandler(this.Label_Click);
            // 
            // Notepad
            // 
            this.Notepad.Controls.Add(this.pictureBoxNote);
            this.Notepad.Controls.Add(this.labelNote);
            this.Notepad.Location = new System.Drawing.Point(5, 388);
            this.Notepad.Name = "Notepad";
            this.Notepad.Size = new System.Drawing.Size(233, 55);
            this.Notepad.TabIndex = 5;
            this.Notepad.Click += new System.EventHandler(this.Label_Click);
            // 
            // pictureBoxNote
            // 
            this.pictureBoxNote.Image = global::Win8Hottab.Properties.Resources.notepad;
            this.pictureBoxNote.Location = new System.Drawing.Point(0, 0);
            this.pictureBoxNote.Name = "pictureBoxNote";
            this.pictureBoxNote.Size = new System.Drawing.Size(55, 55);
            this.pictureBoxNote.TabIndex = 17;
            this.pictureBoxNote.TabStop = false;
            // 
            // labelNote
            // 
            this.labelNote.AutoSize = true;
            this.labelNote.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelNote.ForeColor = System.Drawing.Color.White;
            this.labelNote.Location = new System.Drawing.Point(77, 15);
            this.labelNote.Name = "labelNote";
            this.labelNote.Size = new System.Drawing.Size(82, 24);
            this.labelNote.TabIndex = 5;
            this.labelNote.Text = "Notepad";
            this.labelNote.Click += new System.EventHandler(this.Label_Click);
            // 
            // labelComsumer
            // 
            this.labelComsumer.BackColor = System.Drawing.Color.DarkGray;
            this.labelComsumer.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelComsumer.Font = new System.Drawing.Font("Microsoft Sans Serif", 21.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelComsumer.Location = new System.Drawing.Point(5, 23);
            this.labelComsumer.Name = "labelComsumer";
            this.labelComsumer.Size = new System.Drawing.Size(280, 55);
            this.labelComsumer.TabIndex = 20;
            this.labelComsumer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pictureBoxSearch
            // 
            this.pictureBoxSearch.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBoxSearch.Image = global::Win8Hottab.Properties.Resources.magnify;
            this.pictureBoxSearch.Location = new System.Drawing.Point(180, 23);
            this.pictureBoxSearch.Name = "pictureBoxSearch";
            this.pictureBoxSearch.Size = new System.Drawing.Size(55, 55);
            this.pictureBoxSearch.TabIndex = 19;
            this.pictureBoxSearch.TabStop = false;
            this.pictureBoxSearch.Click += new System.EventHandler(this.pictureBoxSearch_Click);
            // 
            // pictureBoxDel
            // 
            this.pictureBoxDel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBoxDel.Image = global::Win8Hottab.Properties.Resources.Delete;
            this.pictureBoxDel.Location = new System.Drawing.Point(234, 23);
            this.pictureBoxDel.Name = "pictureBoxDel";
            this.pictureBoxDel.Size = new System.Drawing.Size(55, 55);
            this.pictureBoxDel.TabIndex = 18;
            this.pictureBoxDel.TabStop = false;
            this.pictureBoxDel.Click += new System.EventHandler(this.pictureBoxDel_Click);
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
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.ForeColor = System.Drawing.Color.White;
            this.label11.Location = new System.Drawing.Point(5, 80);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(117, 24);
            this.label11.TabIndex = 21;
            this.label11.Text = "Short Press";
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // pictureBox2
            // 
            this.pictureBox2.Dock = System.Windows.Forms.DockStyle.Right;
            this.pictureBox2.Image = global::Win8Hottab.Properties.Resources.Cancel;
            this.pictureBox2.Location = new System.Drawing.Point(248, 0);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(55, 55);
            this.pictureBox2.TabIndex = 23;
            this.pictureBox2.TabStop = false;
            this.pictureBox2.Click += new System.EventHandler(this.pictureBox2_Click);
            // 
            // barcode
            // 
            this.barcode.Controls.Add(this.pictureBoxBarCode);
            this.barcode.Controls.Add(this.labelBarCode);
            this.barcode.Location = new System.Drawing.Point(5, 444);
            this.barcode.Name = "barcode";
            this.barcode.Size = new System.Drawing.Size(233, 55);
            this.barcode.TabIndex = 6;
            this.barcode.Click += new System.EventHandler(this.Label_Click);
            // 
            // pictureBoxBarCode
            // 
            this.pictureBoxBarCode.Image = global::Win8Hottab.Properties.Resources.BarCodeReader;
            this.pictureBoxBarCode.Location = new System.Drawing.Point(0, 0);
            this.pictureBoxBarCode.Name = "pictureBoxBarCode";
            this.pictureBoxBarCode.Size = new System.Drawing.Size(55, 55);
            this.pictureBoxBarCode.TabIndex = 17;
            this.pictureBoxBarCode.TabStop = false;
            // 
            // labelBarCode
            // 
            this.labelBarCode.AutoSize = true;
            this.labelBarCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelBarCode.ForeColor = System.Drawing.Color.White;
            this.labelBarCode.Location = new System.Drawing.Point(77, 15);
            this.labelBarCode.Name = "labelBarCode";
            this.labelBarCode.Size = new System.Drawing.Size(84, 24);
            this.labelBarCode.TabIndex = 6;
            this.labelBarCode.Text = "BarCode";
            this.labelBarCode.Click += new System.EventHandler(this.Label_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = System.Drawing.Color.White;
            this.label5.Location = new System.Drawing.Point(3, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(73, 16);
            this.label5.TabIndex = 26;
            this.label5.Text = "Customize:";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::Win8Hottab.Properties.Resources.WhiteLine;
            this.pictureBox1.Location = new System.Drawing.Point(5, 85);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(280, 11);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 12;
            this.pictureBox1.TabStop = false;
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Black;
            this.label3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Location = new System.Drawing.Point(0, 55);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(70, 15);
            this.label3.TabIndex = 7;
            this.label3.Text = "Long Press";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label3.Click += new System.EventHandler(this.LongPressPic_Click);
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Black;
            this.label2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(0, 55);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(70, 15);
            this.label2.TabIndex = 6;
            this.label2.Text = "Short Press";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label2.Click += new System.EventHandler(this.ShortPressPic_Click);
            // 
            // LongPressPic
            // 
            this.LongPressPic.Image = global::Win8Hottab.Properties.Resources.Long_Press;
            this.LongPressPic.Location = new System.Drawing.Point(7, 0);
            this.LongPressPic.Name = "LongPressPic";
            this.LongPressPic.Size = new System.Drawing.Size(55, 55);
            this.LongPressPic.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.LongPressPic.TabIndex = 1;
            this.LongPressPic.TabStop = false;
            this.LongPressPic.Click += new System.EventHandler(this.LongPressPic_Click);
            // 
            // ShortPressPic
            // 
            this.ShortPressPic.BackColor = System.Drawing.Color.Black;
            this.ShortPressPic.Image = global::Win8Hottab.Properties.Resources.G_Short_Press;
            this.ShortPressPic.Location = new System.Drawing.Point(7, 0);
            this.ShortPressPic.Name = "ShortPressPic";
            this.ShortPressPic.Size = new System.Drawing.Size(55, 55);
            this.ShortPressPic.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.ShortPressPic.TabIndex = 0;
            this.ShortPressPic.TabStop = false;
            this.ShortPressPic.Click += new System.EventHandler(this.ShortPressPic_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Controls.Add(this.pictureBoxDel);
            this.panel1.Controls.Add(this.pictureBoxSearch);
            this.panel1.Controls.Add(this.labelComsumer);
            this.panel1.Location = new System.Drawing.Point(5, 500);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(300, 200);
            this.panel1.TabIndex = 35;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.label3);
            this.panel3.Controls.Add(this.LongPressPic);
            this.panel3.Location = new System.Drawing.Point(100, 100);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(70, 70);
            this.panel3.TabIndex = 28;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.ShortPressPic);
            this.panel2.Location = new System.Drawing.Point(5, 100);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(70, 70);
            this.panel2.TabIndex = 27;
            // 
            // panelTitle
            // 
            this.panelTitle.Controls.Add(this.backPic);
            this.panelTitle.Controls.Add(this.pictureBox2);
            this.panelTitle.Controls.Add(this.label1);
            this.panelTitle.Location = new System.Drawing.Point(5, 15);
            this.panelTitle.Name = "panelTitle";
            this.panelTitle.Size = new System.Drawing.Size(303, 55);
            this.panelTitle.TabIndex = 36;
            // 
            // FormSettingFun2ShortPress
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(350, 709);
            this.ControlBox = false;
            this.Controls.Add(this.panelTitle);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.barcode);
            this.Controls.Add(this.Notepad);
            this.Controls.Add(this.Calculator);
            this.Controls.Add(this.MUTE);
            this.Controls.Add(this.Webcam);
            this.Controls.Add(this.None);
            this.Controls.Add(this.InternetExplorer);
            this.Controls.Add(this.label11);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSettingFun2ShortPress";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "FormSettingFun1";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.FormSettingFun2ShortPress_Load);
            this.InternetExplorer.ResumeLayout(false);
            this.InternetExplorer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxIE)).EndInit();
            this.None.ResumeLayout(false);
            this.None.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxNone)).EndInit();
            this.Webcam.ResumeLayout(false);
            this.Webcam.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCam)).EndInit();
            this.MUTE.ResumeLayout(false);
            this.MUTE.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxMute)).EndInit();
            this.Calculator.ResumeLayout(false);
            this.Calculator.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCal)).EndInit();
            this.Notepad.ResumeLayout(false);
            this.Notepad.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxNote)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSearch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.backPic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.barcode.ResumeLayout(false);
            this.barcode.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBarCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LongPressPic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ShortPressPic)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panelTitle.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox backPic;
        private System.Windows.Forms.Panel InternetExplorer;
        private System.Windows.Forms.PictureBox pictureBoxIE;
        private System.Windows.Forms.Panel None;
        private System.Windows.Forms.PictureBox pictureBoxNone;
        private System.Windows.Forms.Panel Webcam;
        private System.Windows.Forms.PictureBox pictureBoxCam;
        private System.Windows.Forms.Panel MUTE;
        private System.Windows.Forms.PictureBox pictureBoxMute;
        private System.Windows.Forms.Panel Calculator;
        private System.Windows.Forms.PictureBox pictureBoxCal;
        private System.Windows.Forms.Label LabelIE;
        private System.Windows.Forms.Label labelNone;
        private System.Windows.Forms.Label labelCam;
        private System.Windows.Forms.Label labelMute;
        private System.Windows.Forms.PictureBox pictureBoxDel;
        private System.Windows.Forms.PictureBox pictureBoxSearch;
        private System.Windows.Forms.Panel Notepad;
        private System.Windows.Forms.PictureBox pictureBoxNote;
        private System.Windows.Forms.Label labelCal;
        private System.Windows.Forms.Label labelNote;
        private System.Windows.Forms.Label labelComsumer;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.OpenFileDialog openFileDlg;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Panel barcode;
        private System.Windows.Forms.PictureBox pictureBoxBarCode;
        private System.Windows.Forms.Label labelBarCode;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.PictureBox LongPressPic;
        private System.Windows.Forms.PictureBox ShortPressPic;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panelTitle;
    }
}
