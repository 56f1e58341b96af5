namespace Win8Hottab
{
    partial class FormShortCut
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
            this.components = new System.ComponentModel.Container();
            this.label1 = new System.Windows.Forms.Label();
            this.panel0 = new System.Windows.Forms.Panel();
            this.labelInbox0 = new System.Windows.Forms.Label();
            this.PicIconBox0 = new System.Windows.Forms.PictureBox();
            this.pictureBoxDel0 = new System.Windows.Forms.PictureBox();
            this.picSearchIconBox0 = new System.Windows.Forms.PictureBox();
            this.backPic = new System.Windows.Forms.PictureBox();
            this.openFileDlg = new System.Windows.Forms.OpenFileDialog();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.PicIconBox1 = new System.Windows.Forms.PictureBox();
            this.labelInbox1 = new System.Windows.Forms.Label();
            this.pictureBoxDel1 = new System.Windows.Forms.PictureBox();
            this.picSearchIconBox1 = new System.Windows.Forms.PictureBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.labelInbox2 = new System.Windows.Forms.Label();
            this.PicIconBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBoxDel2 = new System.Windows.Forms.PictureBox();
            this.picSearchIconBox2 = new System.Windows.Forms.PictureBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.labelInbox3 = new System.Windows.Forms.Label();
            this.PicIconBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBoxDel3 = new System.Windows.Forms.PictureBox();
            this.picSearchIconBox3 = new System.Windows.Forms.PictureBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.labelInbox4 = new System.Windows.Forms.Label();
            this.PicIconBox4 = new System.Windows.Forms.PictureBox();
            this.pictureBoxDel4 = new System.Windows.Forms.PictureBox();
            this.picSearchIconBox4 = new System.Windows.Forms.PictureBox();
            this.panel5 = new System.Windows.Forms.Panel();
            this.labelInbox5 = new System.Windows.Forms.Label();
            this.PicIconBox5 = new System.Windows.Forms.PictureBox();
            this.pictureBoxDel5 = new System.Windows.Forms.PictureBox();
            this.picSearchIconBox5 = new System.Windows.Forms.PictureBox();
            this.panel6 = new System.Windows.Forms.Panel();
            this.labelInbox6 = new System.Windows.Forms.Label();
            this.PicIconBox6 = new System.Windows.Forms.PictureBox();
            this.pictureBoxDel6 = new System.Windows.Forms.PictureBox();
            this.picSearchIconBox6 = new System.Windows.Forms.PictureBox();
            this.panel7 = new System.Windows.Forms.Panel();
            this.labelInbox7 = new System.Windows.Forms.Label();
            this.PicIconBox7 = new System.Windows.Forms.PictureBox();
            this.pictureBoxDel7 = new System.Windows.Forms.PictureBox();
            this.picSearchIconBox7 = new System.Windows.Forms.PictureBox();
            this.panel0.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PicIconBox0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDel0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSearchIconBox0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.backPic)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PicIconBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSearchIconBox1)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PicIconBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSearchIconBox2)).BeginInit();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PicIconBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDel3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSearchIconBox3)).BeginInit();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PicIconBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDel4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSearchIconBox4)).BeginInit();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PicIconBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDel5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSearchIconBox5)).BeginInit();
            this.panel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PicIconBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDel6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSearchIconBox6)).BeginInit();
            this.panel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PicIconBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDel7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSearchIconBox7)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Black;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 27.75F);
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(27, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(176, 42);
            this.label1.TabIndex = 3;
            this.label1.Text = "Shortcuts";
            // 
            // panel0
            // 
            this.panel0.BackColor = System.Drawing.Color.Black;
            this.panel0.Controls.Add(this.labelInbox0);
            this.panel0.Controls.Add(this.PicIconBox0);
            this.panel0.Controls.Add(this.pictureBoxDel0);
            this.panel0.Controls.Add(this.picSearchIconBox0);
            this.panel0.Location = new System.Drawing.Point(5, 100);
            this.panel0.Name = "panel0";
            this.panel0.Size = new System.Drawing.Size(280, 55);
            this.panel0.TabIndex = 6;
            this.panel0.Click += new System.EventHandler(this.labelInbox_Click);
            // 
            // labelInbox0
            // 
            this.labelInbox0.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelInbox0.ForeColor = System.Drawing.Color.White;
            this.labelInbox0.Location = new System.Drawing.Point(63, 17);
            this.labelInbox0.Name = "labelInbox0";
            this.labelInbox0.Size = new System.Drawing.Size(100, 25);
            this.labelInbox0.TabIndex = 21;
            this.labelInbox0.Text = "Empty";
            this.labelInbox0.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelInbox0.Click += new System.EventHandler(this.labelInbox_Click);
            // 
            // PicIconBox0
            // 
            this.PicIconBox0.Image = global::Win8Hottab.Properties.Resources.ShortCut;
            this.PicIconBox0.Location = new System.Drawing.Point(0, 0);
            this.PicIconBox0.Name = "PicIconBox0";
            this.PicIconBox0.Size = new System.Drawing.Size(55, 55);
            this.PicIconBox0.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.PicIconBox0.TabIndex = 13;
            this.PicIconBox0.TabStop = false;
            this.PicIconBox0.Click += new System.EventHandler(this.IconBox_Click);
            // 
            // pictureBoxDel0
            // 
            this.pictureBoxDel0.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBoxDel0.Image = global::Win8Hottab.Properties.Resources.Delete;
            this.pictureBoxDel0.Location = new System.Drawing.Point(225, 0);
            this.pictureBoxDel0.Name = "pictureBoxDel0";
            this.pictureBoxDel0.Size = new System.Drawing.Size(55, 55);
            this.pictureBoxDel0.TabIndex = 19;
            this.pictureBoxDel0.TabStop = false;
            this.pictureBoxDel0.Click += new System.EventHandler(this.pictureBoxDel_Click);
            // 
            // picSearchIconBox0
            // 
            this.picSearchIconBox0.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.picSearchIconBox0.Image = global::Win8Hottab.Properties.Resources.magnify;
            this.picSearchIconBox0.Location = new System.Drawing.Point(171, 0);
            this.picSearchIconBox0.Name = "picSearchIconBox0";
            this.picSearchIconBox0.Size = new System.Drawing.Size(55, 55);
            this.picSearchIconBox0.TabIndex = 20;
            this.picSearchIconBox0.TabStop = false;
            this.picSearchIconBox0.Click += new System.EventHandler(this.pictureBoxSearch_Click);
            // 
            // backPic
            // 
            this.backPic.Image = global::Win8Hottab.Properties.Resources.Cancel;
            this.backPic.Location = new System.Drawing.Point(231, 15);
            this.backPic.Name = "backPic";
            this.backPic.Size = new System.Drawing.Size(54, 55);
            this.backPic.TabIndex = 7;
            this.backPic.TabStop = false;
            this.backPic.Click += new System.EventHandler(this.backPic_Click);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Black;
            this.panel1.Controls.Add(this.PicIconBox1);
            this.panel1.Controls.Add(this.labelInbox1);
            this.panel1.Controls.Add(this.pictureBoxDel1);
            this.panel1.Controls.Add(this.picSearchIconBox1);
            this.panel1.Location = new System.Drawing.Point(5, 170);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(280, 55);
            this.panel1.TabIndex = 8;
            this.panel1.Click += new System.EventHandler(this.labelInbox_Click);
            // 
            // PicIconBox1
            // 
            this.PicIconBox1.Image = global::Win8Hottab.Properties.Resources.ShortCut;
            this.PicIconBox1.Location = new System.Drawing.Point(0, 0);
            this.PicIconBox1.Name = "PicIconBox1";
            this.PicIconBox1.Size = new System.Drawing.Size(55, 55);
            this.PicIconBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.PicIconBox1.TabIndex = 13;
            this.PicIconBox1.TabStop = false;
            this.PicIconBox1.Click += new System.EventHandler(this.IconBox_Click);
            // 
            // labelInbox1
            // 
            this.labelInbox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelInbox1.ForeColor = System.Drawing.Color.White;
            this.labelInbox1.Location = new System.Drawing.Point(63, 17);
            this.labelInbox1.Name = "labelInbox1";
            this.labelInbox1.Size = new System.Drawing.Size(100, 25);
            this.labelInbox1.TabIndex = 21;
            this.labelInbox1.Text = "Empty";
            this.labelInbox1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelInbox1.Click += new System.EventHandler(this.labelInbox_Click);
            // 
            // pictureBoxDel1
            // 
            this.pictureBoxDel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBoxDel1.Image = global::Win8Hottab.Properties.Resources.Delete;
            this.pictureBoxDel1.Location = new System.Drawing.Point(225, 0);
            this.pictureBoxDel1.Name = "pictureBoxDel1";
            this.pictureBoxDel1.Size = new System.Drawing.Size(55, 55);
            this.pictureBoxDel1.TabIndex = 19;
            this.pictureBoxDel1.TabStop = false;
            this.pictureBoxDel1.Click += new System.EventHandler(this.pictureBoxDel_Click);
            // 
            // picSearchIconBox1
            // 
            this.picSearchIconBox1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.picSearchIconBox1.Image = global::Win8Hottab.Properties.Resources.magnify;
            this.picSearchIconBox1.Location = new System.Drawing.Point(171, 0);
            this.picSearchIconBox1.Name = "picSearchIconBox1";
            this.picSearchIconBox1.Size = new System.Drawing.Size(55, 55);
            this.picSearchIconBox1.TabIndex = 20;
            this.picSearchIconBox1.TabStop = false;
            this.picSearchIconBox1.Click += new System.EventHandler(this.pictureBoxSearch_Click);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Black;
            this.panel2.Controls.Add(this.labelInbox2);
            this.panel2.Controls.Add(this.PicIconBox2);
            this.panel2.Controls.Add(this.pictureBoxDel2);
            this.panel2.Controls.Add(this.picSearchIconBox2);
            this.panel2.Location = new System.Drawing.Point(5, 240);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(280, 55);
            this.panel2.TabIndex = 22;
            this.panel2.Click += new System.EventHandler(this.labelInbox_Click);
            // 
            // labelInbox2
            // 
            this.labelInbox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelInbox2.ForeColor = System.Drawing.Color.White;
            this.labelInbox2.Location = new System.Drawing.Point(63, 17);
            this.labelInbox2.Name = "labelInbox2";
            this.labelInbox2.Size = new System.Drawing.Size(100, 25);
            this.labelInbox2.TabIndex = 21;
            this.labelInbox2.Text = "Empty";
            this.labelInbox2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelInbox2.Click += new System.EventHandler(this.labelInbox_Click);
            // 
            // PicIconBox2
            // 
            this.PicIconBox2.Image = global::Win8Hottab.Properties.Resources.ShortCut;
            this.PicIconBox2.Location = new System.Drawing.Point(0, 0);
            this.PicIconBox2.Name = "PicIconBox2";
            this.PicIconBox2.Size = new System.Drawing.Size(55, 55);
            this.PicIconBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.PicIconBox2.TabIndex = 13;
            this.PicIconBox2.TabStop = false;
            this.PicIconBox2.Click += new System.EventHandler(this.IconBox_Click);
            // 
            // pictureBoxDel2
            // 
            this.pictureBoxDel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBoxDel2.Image = global::Win8Hottab.Properties.Resources.Delete;
            this.pictureBoxDel2.Location = new System.Drawing.Point(225, 0);
            this.pictureBoxDel2.Name = "pictureBoxDel2";
            this.pictureBoxDel2.Size = new System.Drawing.Size(55, 55);
            this.pictureBoxDel2.TabIndex = 19;
            this.pictureBoxDel2.TabStop = false;
            this.pictureBoxDel2.Click += new System.EventHandler(this.pictureBoxDel_Click);
            // 
            // picSearchIconBox2
            // 
            this.picSearchIconBox2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.picSearchIconBox2.Image = global::Win8Hottab.Properties.Resources.magnify;
            this.picSearchIconBox2.Location = new System.Drawing.Point(171, 0);
            this.picSearchIconBox2.Name = "picSearchIconBox2";
            this.picSearchIconBox2.Size = new System.Drawing.Size(55, 55);
            this.picSearchIconBox2.TabIndex = 20;
            this.picSearchIconBox2.TabStop = false;
            this.picSearchIconBox2.Click += new System.EventHandler(this.pictureBoxSearch_Click);
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.Black;
            this.panel3.Controls.Add(this.labelInbox3);
            this.panel3.Controls.Add(this.PicIconBox3);
            this.panel3.Controls.Add(this.pictureBoxDel3);
            this.panel3.Controls.Add(this.picSearchIconBox3);
            this.panel3.Location = new System.Drawing.Point(5, 310);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(280, 55);
            this.panel3.TabIndex = 22;
            this.panel3.Click += new System.EventHandler(this.labelInbox_Click);
            // 
            // labelInbox3
            // 
            this.labelInbox3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelInbox3.ForeColor = System.Drawing.Color.White;
            this.labelInbox3.Location = new System.Drawing.Point(63, 17);
            this.labelInbox3.Name = "labelInbox3";
            this.labelInbox3.Size = new System.Drawing.Size(100, 25);
            this.labelInbox3.TabIndex = 21;
            this.labelInbox3.Text = "Empty";
            this.labelInbox3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelInbox3.Click += new System.EventHandler(this.labelInbox_Click);
            // 
            // PicIconBox3
            // 
            this.PicIconBox3.Image = global::Win8Hottab.Properties.Resources.ShortCut;
            this.PicIconBox3.Location = new System.Drawing.Point(0, 0);
            this.PicIconBox3.Name = "PicIconBox3";
            this.PicIconBox3.Size = new System.Drawing.Size(55, 55);
            this.PicIconBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.PicIconBox3.TabIndex = 13;
            this.PicIconBox3.TabStop = false;
            this.PicIconBox3.Click += new System.EventHandler(this.IconBox_Click);
            // 
            // pictureBoxDel3
            // 
            this.pictureBoxDel3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBoxDel3.Image = global::Win8Hottab.Properties.Resources.Delete;
            this.pictureBoxDel3.Location = new System.Drawing.Point(225, 0);
            this.pictureBoxDel3.Name = "pictureBoxDel3";
            this.pictureBoxDel3.Size = new System.Drawing.Size(55, 55);
            this.pictureBoxDel3.TabIndex = 19;
            this.pictureBoxDel3.TabStop = false;
            this.pictureBoxDel3.Click += new System.EventHandler(this.pictureBoxDel_Click);
            // 
            // picSearchIconBox3
            // 
            this.picSearchIconBox3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.picSearchIconBox3.Image = global::Win8Hottab.Properties.Resources.magnify;
            this.picSearchIconBox3.Location = new System.Drawing.Point(171, 0);
            this.picSearchIconBox3.Name = "picSearchIconBox3";
            this.picSearchIconBox3.Size = new System.Drawing.Size(55, 55);
            this.picSearchIconBox3.TabIndex = 20;
            this.picSearchIconBox3.TabStop = false;
            this.picSearchIconBox3.Click += new System.EventHandler(this.pictureBoxSearch_Click);
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.Black;
            this.panel4.Controls.Add(this.labelInbox4);
            this.panel4.Controls.Add(this.PicIconBox4);
            this.panel4.Controls.Add(this.pictureBoxDel4);
            this.panel4.Controls.Add(this.picSearchIconBox4);
            this.panel4.Location = new System.Drawing.Point(5, 380);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(280, 55);
            this.panel4.TabIndex = 22;
            this.panel4.Click += new System.EventHandler(this.labelInbox_Click);
            // 
            // labelInbox4
            // 
            this.labelInbox4.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelInbox4.ForeColor = System.Drawing.Color.White;
            this.labelInbox4.Location = new System.Drawing.Point(63, 17);
            this.labelInbox4.Name = "labelInbox4";
            this.labelInbox4.Size = new System.Drawing.Size(100, 25);
            this.labelInbox4.TabIndex = 21;
            this.labelInbox4.Text = "Empty";
            this.labelInbox4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelInbox4.Click += new System.EventHandler(this.labelInbox_Click);
            // 
            // PicIconBox4
            // 
            this.PicIconBox4.Image = global::Win8Hottab.Properties.Resources.ShortCut;
            this.PicIconBox4.Location = new System.Drawing.Point(0, 0);
            this.PicIconBox4.Name = "PicIconBox4";
            this.PicIconBox4.Size = new System.Drawing.Size(55, 55);
            this.PicIconBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.PicIconBox4.TabIndex = 13;
            this.PicIconBox4.TabStop = false;
            this.PicIconBox4.Click += new System.EventHandler(this.IconBox_Click);
            // 
            // pictureBoxDel4
            // 
            this.pictureBoxDel4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBoxDel4.Image = global::Win8Hottab.Properties.Resources.Delete;
            this.pictureBoxDel4.Location = new System.Drawing.Point(225, 0);
            this.pictureBoxDel4.Name = "pictureBoxDel4";
            this.pictureBoxDel4.Size = new System.Drawing.Size(55, 55);
            this.pictureBoxDel4.TabIndex = 19;
            this.pictureBoxDel4.TabStop = false;
            this.pictureBoxDel4.Click += new System.EventHandler(this.pictureBoxDel_Click);
            // 
            // picSearchIconBox4
            // 
            this.picSearchIconBox4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.picSearchIconBox4.Image = global::Win8Hottab.Properties.Resources.magnify;
            this.picSearchIconBox4.Location = new System.Drawing.Point(171, 0);
            this.picSearchIconBox4.Name = "picSearchIconBox4";
            this.picSearchIconBox4.Size = new System.Drawing.Size(55, 55);
            this.picSearchIconBox4.TabIndex = 20;
            this.picSearchIconBox4.TabStop = false;
            this.picSearchIconBox4.Click += new System.EventHandler(this.pictureBoxSearch_Click);
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.Black;
            this.panel5.Controls.Add(this.labelInbox5);
            this.panel5.Controls.Add(this.PicIconBox5);
            this.panel5.Controls.Add(this.pictureBoxDel5);
            this.panel5.Controls.Add(this.picSearchIconBox5);
            this.panel5.Location = new System.Drawing.Point(5, 450);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(280, 55);
            this.panel5.TabIndex = 22;
            this.panel5.Click += new System.EventHandler(this.labelInbox_Click);
            // 
            // labelInbox5
            // 
            this.labelInbox5.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelInbox5.ForeColor = System.Drawing.Color.White;
            this.labelInbox5.Location = new System.Drawing.Point(63, 17);
            this.labelInbox5.Name = "labelInbox5";
            this.labelInbox5.Size = new System.Drawing.Size(100, 25);
            this.labelInbox5.TabIndex = 21;
            this.labelInbox5.Text = "Empty";
            this.labelInbox5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelInbox5.Click += new System.EventHandler(this.labelInbox_Click);
            // 
            // PicIconBox5
            // 
            this.PicIconBox5.Image = global::Win8Hottab.Properties.Resources.ShortCut;
            this.PicIconBox5.Location = new System.Drawing.Point(0, 0);
            this.PicIconBox5.Name = "PicIconBox5";
            this.PicIconBox5.Size = new System.Drawing.Size(55, 55);
            this.PicIconBox5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.PicIconBox5.TabIndex = 13;
            this.PicIconBox5.TabStop = false;
            this.PicIconBox5.Click += new System.EventHandler(this.IconBox_Click);
            // 
            // pictureBoxDel5
            // 
            this.pictureBoxDel5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBoxDel5.Image = global::Win8Hottab.Properties.Resources.Delete;
            this.pictureBoxDel5.Location = new System.Drawing.Point(225, 0);
            this.pictureBoxDel5.Name = "pictureBoxDel5";
            this.pictureBoxDel5.Size = new System.Drawing.Size(55, 55);
            this.pictureBoxDel5.TabIndex = 19;
            this.pictureBoxDel5.TabStop = false;
            this.pictureBoxDel5.Click += new System.EventHandler(this.pictureBoxDel_Click);
            // 
            // picSearchIconBox5
            // 
            this.picSearchIconBox5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.picSearchIconBox5.Image = global::Win8Hottab.Properties.Resources.magnify;
            this.picSearchIconBox5.Location = new System.Drawing.Point(171, 0);
            this.picSearchIconBox5.Name = "picSearchIconBox5";
            this.picSearchIconBox5.Size = new System.Drawing.Size(55, 55);
            this.picSearchIconBox5.TabIndex = 20;
            this.picSearchIconBox5.TabStop = false;
            this.picSearchIconBox5.Click += new System.EventHandler(this.pictureBoxSearch_Click);
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.Black;
            this.panel6.Controls.Add(this.labelInbox6);
            this.panel6.Controls.Add(this.PicIconBox6);
            this.panel6.Controls.Add(this.pictureBoxDel6);
            this.panel6.Controls.Add(this.picSearchIconBox6);
            this.panel6.Location = new System.Drawing.Point(5, 520);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(280, 55);
            this.panel6.TabIndex = 23;
            this.panel6.Click += new System.EventHandler(this.labelInbox_Click);
            // 
            // labelInbox6
            // 
            this.labelInbox6.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelInbox6.ForeColor = System.Drawing.Color.White;
            this.labelInbox6.Location = new System.Drawing.Point(63, 17);
            this.labelInbox6.Name = "labelInbox6";
            this.labelInbox6.Size = new System.Drawing.Size(100, 25);
            this.labelInbox6.TabIndex = 21;
            this.labelInbox6.Text = "Empty";
            this.labelInbox6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelInbox6.Click += new System.EventHandler(this.labelInbox_Click);
            // 
            // PicIconBox6
            // 
            this.PicIconBox6.Image = global::Win8Hottab.Properties.Resources.ShortCut;
            this.PicIconBox6.Location = new System.Drawing.Point(0, 0);
            this.PicIconBox6.Name = "PicIconBox6";
            this.PicIconBox6.Size = new System.Drawing.Size(55, 55);
            this.PicIconBox6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.PicIconBox6.TabIndex = 13;
            this.PicIconBox6.TabStop = false;
            this.PicIconBox6.Click += new System.EventHandler(this.IconBox_Click);
            // 
            // pictureBoxDel6
            // 
            this.pictureBoxDel6.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBoxDel6.Image = global::Win8Hottab.Properties.Resources.Delete;
            this.pictureBoxDel6.Location = new System.Drawing.Point(225, 0);
            this.pictureBoxDel6.Name = "pictureBoxDel6";
            this.pictureBoxDel6.Size = new System.Drawing.Size(55, 55);
            this.pictureBoxDel6.TabIndex = 19;
            this.pictureBoxDel6.TabStop = false;
            this.pictureBoxDel6.Click += new System.EventHandler(this.pictureBoxDel_Click);
            // 
            // picSearchIconBox6
            // 
            this.picSearchIconBox6.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.picSearchIconBox6.Image = global::Win8Hottab.Properties.Resources.magnify;
            this.picSearchIconBox6.Location = new System.Drawing.Point(171, 0);
            this.picSearchIconBox6.Name = "picSearchIconBox6";
            this.picSearchIconBox6.Size = new System.Drawing.Size(55, 55);
            this.picSearchIconBox6.TabIndex = 20;
            this.picSearchIconBox6.TabStop = false;
            this.picSearchIconBox6.Click += new System.EventHandler(this.pictureBoxSearch_Click);
            // 
            // panel7
            // 
            this.panel7.BackColor = System.Drawing.Color.Black;
            this.panel7.Controls.Add(this.labelInbox7);
            this.panel7.Controls.Add(this.PicIconBox7);
            this.panel7.Controls.Add(this.pictureBoxDel7);
            this.panel7.Controls.Add(this.picSearchIconBox7);
            this.panel7.Location = new System.Drawing.Point(5, 590);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(283, 55);
            this.panel7.TabIndex = 23;
            this.panel7.Click += new System.EventHandler(this.labelInbox_Click);
            // 
            // labelInbox7
            // 
            this.labelInbox7.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelInbox7.ForeColor = System.Drawing.Color.White;
            this.labelInbox7.Location = new System.Drawing.Point(63, 17);
            this.labelInbox7.Name = "labelInbox7";
            this.labelInbox7.Size = new System.Drawing.Size(100, 25);
            this.labelInbox7.TabIndex = 21;
            this.labelInbox7.Text = "Empty";
            this.labelInbox7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelInbox7.Click += new System.EventHandler(this.labelInbox_Click);
            // 
            // PicIconBox7
            // 
            this.PicIconBox7.Image = global::Win8Hottab.Properties.Resources.ShortCut;
            this.PicIconBox7.Location = new System.Drawing.Point(0, 0);
            this.PicIconBox7.Name = "PicIconBox7";
            this.PicIconBox7.Size = new System.Drawing.Size(55, 55);
            this.PicIconBox7.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.PicIconBox7.TabIndex = 13;
            this.PicIconBox7.TabStop = false;
            this.PicIconBox7.Click += new System.EventHandler(this.IconBox_Click);
            // 
            // pictureBoxDel7
            // 
            this.pictureBoxDel7.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBoxDel7.Image = global::Win8Hottab.Properties.Resources.Delete;
            this.pictureBoxDel7.Location = new System.Drawing.Point(225, 0);
            this.pictureBoxDel7.Name = "pictureBoxDel7";
            this.pictureBoxDel7.Size = new System.Drawing.Size(55, 55);
            this.pictureBoxDel7.TabIndex = 19;
            this.pictureBoxDel7.TabStop = false;
            this.pictureBoxDel7.Click += new System.EventHandler(this.pictureBoxDel_Click);
            // 
            // picSearchIconBox7
            // 
            this.picSearchIconBox7.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.picSearchIconBox7.Image = global::Win8Hottab.Properties.Resources.magnify;
            this.picSearchIconBox7.Location = new System.Drawing.Point(171, 0);
            this.picSearchIconBox7.Name = "picSearchIconBox7";
            this.picSearchIconBox7.Size = new System.Drawing.Size(55, 55);
            this.picSearchIconBox7.TabIndex = 20;
            this.picSearchIconBox7.TabStop = false;
            this.picSearchIconBox7.Click += new System.EventHandler(this.pictureBoxSearch_Click);
            // 
            // FormShortCut
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(304, 680);
            this.ControlBox = false;
            this.Controls.Add(this.panel7);
            this.Controls.Add(this.panel6);
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.backPic);
            this.Controls.Add(this.panel0);
            this.Controls.Add(this.label1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormShortCut";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "FormShortCut";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.FormShortCut_Load);
            this.panel0.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PicIconBox0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDel0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSearchIconBox0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.backPic)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PicIconBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSearchIconBox1)).EndInit();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PicIconBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSearchIconBox2)).EndInit();
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PicIconBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDel3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSearchIconBox3)).EndInit();
            this.panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PicIconBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDel4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSearchIconBox4)).EndInit();
            this.panel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PicIconBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDel5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSearchIconBox5)).EndInit();
            this.panel6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PicIconBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDel6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSearchIconBox6)).EndInit();
            this.panel7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PicIconBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDel7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSearchIconBox7)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel0;
        private System.Windows.Forms.PictureBox PicIconBox0;
        private System.Windows.Forms.PictureBox picSearchIconBox0;
        private System.Windows.Forms.PictureBox pictureBoxDel0;
        private System.Windows.Forms.PictureBox backPic;
        private System.Windows.Forms.OpenFileDialog openFileDlg;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label labelInbox0;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label labelInbox1;
        private System.Windows.Forms.PictureBox pictureBoxDel1;
        private System.Windows.Forms.PictureBox picSearchIconBox1;
        private System.Windows.Forms.PictureBox PicIconBox1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label labelInbox2;
        private System.Windows.Forms.PictureBox pictureBoxDel2;
        private System.Windows.Forms.PictureBox picSearchIconBox2;
        private System.Windows.Forms.PictureBox PicIconBox2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label labelInbox3;
        private System.Windows.Forms.PictureBox pictureBoxDel3;
        private System.Windows.Forms.PictureBox picSearchIconBox3;
        private System.Windows.Forms.PictureBox PicIconBox3;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label labelInbox4;
        private System.Windows.Forms.PictureBox pictureBoxDel4;
        private System.Windows.Forms.PictureBox picSearchIconBox4;
        private System.Windows.Forms.PictureBox PicIconBox4;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Label labelInbox5;
        private System.Windows.Forms.PictureBox pictureBoxDel5;
        private System.Windows.Forms.PictureBox picSearchIconBox5;
        private System.Windows.Forms.PictureBox PicIconBox5;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Label labelInbox6;
        private System.Windows.Forms.PictureBox PicIconBox6;
        private System.Windows.Forms.PictureBox pictureBoxDel6;
        private System.Windows.Forms.PictureBox picSearchIconBox6;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Label labelInbox7;
        private System.Windows.Forms.PictureBox PicIconBox7;
        private System.Windows.Forms.PictureBox pictureBoxDel7;
        private System.Windows.Forms.PictureBox picSearchIconBox7;
    }
}
