namespace Win8Hottab
{
    partial class FormNewBrightness
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.iCurrentLevelLabel = new System.Windows.Forms.Label();
            this.checkBoxAutoBrigtness = new System.Windows.Forms.CheckBox();
            this.trackBarBrightness = new System.Windows.Forms.TrackBar();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarBrightness)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::Win8Hottab.Properties.Resources.Brighness;
            this.pictureBox1.Location = new System.Drawing.Point(149, 56);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(44, 37);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 11;
            this.pictureBox1.TabStop = false;
            // 
            // iCurrentLevelLabel
            // 
            this.iCurrentLevelLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 30F);
            this.iCurrentLevelLabel.ForeColor = System.Drawing.Color.White;
            this.iCurrentLevelLabel.Location = new System.Drawing.Point(185, 51);
            this.iCurrentLevelLabel.Name = "iCurrentLevelLabel";
            this.iCurrentLevelLabel.Size = new System.Drawing.Size(76, 42);
            this.iCurrentLevelLabel.TabIndex = 8;
            this.iCurrentLevelLabel.Text = "0";
            // 
            // checkBoxAutoBrigtness
            // 
            this.checkBoxAutoBrigtness.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.checkBoxAutoBrigtness.ForeColor = System.Drawing.SystemColors.Control;
            this.checkBoxAutoBrigtness.Location = new System.Drawing.Point(31, 56);
            this.checkBoxAutoBrigtness.Name = "checkBoxAutoBrigtness";
            this.checkBoxAutoBrigtness.Size = new System.Drawing.Size(84, 37);
            this.checkBoxAutoBrigtness.TabIndex = 10;
            this.checkBoxAutoBrigtness.Text = "AUTO";
            this.checkBoxAutoBrigtness.UseVisualStyleBackColor = true;
            this.checkBoxAutoBrigtness.CheckedChanged += new System.EventHandler(this.checkBoxAutoBrigtness_CheckedChanged);
            this.checkBoxAutoBrigtness.CheckStateChanged += new System.EventHandler(this.checkBoxAutoBrigtness_CheckStateChanged);
            // 
            // trackBarBrightness
            // 
            this.trackBarBrightness.AutoSize = false;
            this.trackBarBrightness.LargeChange = 1;
            this.trackBarBrightness.Location = new System.Drawing.Point(1, 5);
            this.trackBarBrightness.Name = "trackBarBrightness";
            this.trackBarBrightness.Size = new System.Drawing.Size(344, 59);
            this.trackBarBrightness.TabIndex = 9;
            this.trackBarBrightness.TabStop = false;
            this.trackBarBrightness.TickStyle = System.Windows.Forms.TickStyle.Both;
            this.trackBarBrightness.Scroll += new System.EventHandler(this.trackBarBrightness_Scroll);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // FormNewBrightness
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(342, 100);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.iCurrentLevelLabel);
            this.Controls.Add(this.checkBoxAutoBrigtness);
            this.Controls.Add(this.trackBarBrightness);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormNewBrightness";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FormNewBrightness";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarBrightness)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label iCurrentLevelLabel;
        private System.Windows.Forms.CheckBox checkBoxAutoBrigtness;
        private System.Windows.Forms.TrackBar trackBarBrightness;
        private System.Windows.Forms.Timer timer1;
    }
}
