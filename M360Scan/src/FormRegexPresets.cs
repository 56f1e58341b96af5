/*
 * Dialog that edits the static string FormSettings.sPresets in place. Load parses the string back
 * into a radio choice and a count, and OK builds the string again from them, so the two must agree
 * on its format. Because the value is shared static state, the dialog returns nothing; any code
 * that reads sPresets after OK sees the new filter.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace M360Scan
{
    /// <summary>
    /// Presets for the regex filter of FormSettings. The filter keeps the first N or the last N
    /// characters of a card number, in the two shapes M360Api applies: "^.{0,N}" and "{0,N}$".
    /// OK stores the chosen filter in FormSettings.sPresets; Cancel leaves it as it was.
    /// </summary>
    public class FormRegexPresets : Form
    {
        private IContainer components = null;

        private System.Windows.Forms.RadioButton NoFilterRadio;
        private System.Windows.Forms.RadioButton FirstRadio;
        private System.Windows.Forms.RadioButton LastRadio;
        private System.Windows.Forms.Label CountLB;
        /// <summary>
        /// Range 1 to 32, set in InitializeComponent, with 8 shown when the preset carries no
        /// count.
        /// </summary>
        private System.Windows.Forms.NumericUpDown CountUpDown;
        private System.Windows.Forms.Button OkBtn;
        private System.Windows.Forms.Button CancelBtn;

        public FormRegexPresets()
        {
            InitializeComponent();
        }

        private void FormRegexPresets_Load(object sender, EventArgs e)
        {
            // The current preset is shown again, with its count.
            string[] filterParts = FormSettings.sPresets.Split(',', '}');
            // Splitting on ',' and '}' puts the count at index 1: "^.{0,8}" gives "^.{0", "8", ""
            // and "{0,12}$" gives "{0", "12", "$". The "^." test runs first. An empty preset falls
            // to the last branch, so index 1 is never read for it.
            if (FormSettings.sPresets.IndexOf("^.") != -1)
            {
                FirstRadio.Checked = true;
                // A count outside 1 to 32 makes NumericUpDown throw, and a count that is not a
                // number makes Convert.ToInt16 throw.
                CountUpDown.Value = Convert.ToInt16(filterParts[1]);
            }
            else if (FormSettings.sPresets.IndexOf("$") != -1)
            {
                LastRadio.Checked = true;
                CountUpDown.Value = Convert.ToInt16(filterParts[1]);
            }
            else
            {
                NoFilterRadio.Checked = true;
            }
        }

        private void OkBtn_Click(object sender, EventArgs e)
        {
            if (FirstRadio.Checked)
            {
                // CountUpDown has no decimal places, so a Value of 8 concatenates to "^.{0,8}",
                // the shape Load parses.
                FormSettings.sPresets = "^.{0," + CountUpDown.Value + "}";
            }
            else if (LastRadio.Checked)
            {
                FormSettings.sPresets = "{0," + CountUpDown.Value + "}$";
            }
            else
            {
                FormSettings.sPresets = "";
            }

            Close();
        }

        private void CancelBtn_Click(object sender, EventArgs e)
        {
            // Only OK writes sPresets, so closing here keeps the previous preset.
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.NoFilterRadio = new System.Windows.Forms.RadioButton();
            this.FirstRadio = new System.Windows.Forms.RadioButton();
            this.LastRadio = new System.Windows.Forms.RadioButton();
            this.CountLB = new System.Windows.Forms.Label();
            this.CountUpDown = new System.Windows.Forms.NumericUpDown();
            this.OkBtn = new System.Windows.Forms.Button();
            this.CancelBtn = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.CountUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // NoFilterRadio
            // 
            this.NoFilterRadio.AutoSize = true;
            this.NoFilterRadio.Location = new System.Drawing.Point(28, 20);
            this.NoFilterRadio.Name = "NoFilterRadio";
            this.NoFilterRadio.TabIndex = 0;
            this.NoFilterRadio.Text = "No filter";
            // 
            // FirstRadio
            // 
            this.FirstRadio.AutoSize = true;
            this.FirstRadio.Location = new System.Drawing.Point(28, 60);
            this.FirstRadio.Name = "FirstRadio";
            this.FirstRadio.TabIndex = 1;
            this.FirstRadio.Text = "Keep the first N characters";
            // 
            // LastRadio
            // 
            this.LastRadio.AutoSize = true;
            this.LastRadio.Location = new System.Drawing.Point(28, 100);
            this.LastRadio.Name = "LastRadio";
            this.LastRadio.TabIndex = 2;
            this.LastRadio.Text = "Keep the last N characters";
            // 
            // CountLB
            // 
            this.CountLB.AutoSize = true;
            this.CountLB.Location = new System.Drawing.Point(28, 148);
            this.CountLB.Name = "CountLB";
            this.CountLB.TabIndex = 3;
            this.CountLB.Text = "N";
            // 
            // CountUpDown
            // 
            this.CountUpDown.Location = new System.Drawing.Point(70, 145);
            this.CountUpDown.Minimum = new decimal(1);
            this.CountUpDown.Maximum = new decimal(32);
            this.CountUpDown.Value = new decimal(8);
            this.CountUpDown.Name = "CountUpDown";
            this.CountUpDown.Size = new System.Drawing.Size(80, 33);
            this.CountUpDown.TabIndex = 4;
            // 
            // OkBtn
            // 
            this.OkBtn.Location = new System.Drawing.Point(190, 200);
            this.OkBtn.Name = "OkBtn";
            this.OkBtn.Size = new System.Drawing.Size(110, 40);
            this.OkBtn.TabIndex = 5;
            this.OkBtn.Text = "OK";
            this.OkBtn.Click += new System.EventHandler(this.OkBtn_Click);
            // 
            // CancelBtn
            // 
            this.CancelBtn.Location = new System.Drawing.Point(310, 200);
            this.CancelBtn.Name = "CancelBtn";
            this.CancelBtn.Size = new System.Drawing.Size(110, 40);
            this.CancelBtn.TabIndex = 6;
            this.CancelBtn.Text = "Cancel";
            this.CancelBtn.Click += new System.EventHandler(this.CancelBtn_Click);
            // 
            // FormRegexPresets
            // 
            this.ClientSize = new System.Drawing.Size(440, 260);
            this.Controls.Add(this.NoFilterRadio);
            this.Controls.Add(this.FirstRadio);
            this.Controls.Add(this.LastRadio);
            this.Controls.Add(this.CountLB);
            this.Controls.Add(this.CountUpDown);
            this.Controls.Add(this.OkBtn);
            this.Controls.Add(this.CancelBtn);
            this.Font = new System.Drawing.Font("Calibri", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormRegexPresets";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Regex Filter Presets";
            this.Load += new System.EventHandler(this.FormRegexPresets_Load);
            ((System.ComponentModel.ISupportInitialize)(this.CountUpDown)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
