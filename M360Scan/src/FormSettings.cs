/*
 * Edits the keyboard-wedge settings kept through FormM360.GetRegistry and SetRegistry: a prefix
 * and suffix, append-Enter and append-TAB flags, a regex filter, and a regex substitution with its
 * replacement text. Load copies each stored value into its control, and only OK writes the
 * controls back, so Default followed by Cancel leaves the stored settings as they were. The regex
 * filter box is read-only and changes only through the presets dialog. The static sPresets field
 * carries that text to FormRegexPresets and back.
 */
using System;
using System.Drawing;

/* Pour les sockets Ethernet */
using System.Net.Sockets;
using System.IO;                // requis pour StreamReader and StreamWriter

/* pour la gestion de l'USB et du COM */
using System.Management;
using System.IO.Ports;

using Microsoft.Win32;
using System.Windows.Forms;
using System.ComponentModel;

using System.Text.RegularExpressions;

namespace M360Scan
{
    /// <summary>
    /// The settings live in the store behind FormM360, not in fields of this form, so each time the
    /// dialog opens it starts from the stored values.
    /// </summary>
    public class FormSettings : Form
    {
        /// <summary>
        /// Filled by FormRegexPresets. PresetsBtn_Click puts the filter box's text in it before that
        /// dialog opens and copies it back into the read-only box once it closes.
        /// </summary>
        public static string sPresets = "";

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;
        
        private System.Windows.Forms.TextBox SuffixTextBox;
        private System.Windows.Forms.TextBox PrefixTextBox;
        private System.Windows.Forms.Label SuffixTextLB;
        private System.Windows.Forms.Label PrefixTextLB;
        private System.Windows.Forms.CheckBox AppendEnterCheckBox;
        private System.Windows.Forms.CheckBox AppendTABCheckBox;
        private System.Windows.Forms.Label RegexFilterLB;
        private System.Windows.Forms.TextBox RegexFilterTextBox;
        private System.Windows.Forms.Button PresetsBtn;
        private System.Windows.Forms.GroupBox ReplaceGroupBox;
        private System.Windows.Forms.TextBox ReplaceWithTextBox;
        private System.Windows.Forms.TextBox RegexSubstTextBox;
        private System.Windows.Forms.Label ReplaceWithLB;
        private System.Windows.Forms.Label RegexSubstLB;
        private System.Windows.Forms.Button OkBtn;
        private System.Windows.Forms.Button CancelBtn;
        private System.Windows.Forms.Button DefaultBtn;
        private System.Windows.Forms.Button HelpBtn;
        private System.Windows.Forms.Button ReplaceHelpBtn;
        
        public FormSettings()
        {
            //
            // Required Windows form designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Flags are compared after ToUpper, so a stored "True", "true" or "TRUE" checks the box,
        /// and any other text, the empty string included, leaves it unchecked.
        /// </summary>
        private void FormSettings_Load(object sender, EventArgs e)
        {
            PrefixTextBox.Text = FormM360.GetRegistry("M360_Prefix");
            SuffixTextBox.Text = FormM360.GetRegistry("M360_Suffix");
            
            RegexFilterTextBox.Text = FormM360.GetRegistry("M360_RegexFilter");
            RegexSubstTextBox.Text = FormM360.GetRegistry("M360_RegexSubst");
            ReplaceWithTextBox.Text = FormM360.GetRegistry("M360_ReplaceWith");

            if (FormM360.GetRegistry("M360_AddEnter").ToUpper() == "TRUE")
            {
                AppendEnterCheckBox.Checked = true;
            }
            else
            {
                AppendEnterCheckBox.Checked = false;
            }

            if (FormM360.GetRegistry("M360_AddTab").ToUpper() == "TRUE")
            {
                AppendTABCheckBox.Checked = true;
            }
            else
            {

                AppendTABCheckBox.Checked = false;
            }
        }

        private void PresetsBtn_Click(object sender, EventArgs e)
        {
            sPresets = RegexFilterTextBox.Text;
            FormRegexPresets FormRegexPresetsDlg = new FormRegexPresets();
            // ShowDialog blocks until the presets dialog closes, so sPresets is read back only
            // after that dialog has finished with it.
            FormRegexPresetsDlg.ShowDialog();
            // A form shown with ShowDialog is hidden rather than disposed when it closes, so it is
            // disposed here explicitly.
            FormRegexPresetsDlg.Dispose();

            // Copied whether or not a preset was picked: Cancel leaves sPresets as the box's text.
            // The filter box is read-only, so this is the only way to edit it here.
            RegexFilterTextBox.Text = sPresets;
        }

        /// <summary>
        /// Writes all seven settings, storing text exactly as typed and the flags as "True" or
        /// "False", forms that FormSettings_Load reads back in any letter case.
        /// </summary>
        private void OkBtn_Click(object sender, EventArgs e)
        {
            FormM360.SetRegistry("M360_Prefix", PrefixTextBox.Text);
            FormM360.SetRegistry("M360_Suffix", SuffixTextBox.Text);

            FormM360.SetRegistry("M360_RegexFilter", RegexFilterTextBox.Text);
            FormM360.SetRegistry("M360_RegexSubst", RegexSubstTextBox.Text);
            FormM360.SetRegistry("M360_ReplaceWith", ReplaceWithTextBox.Text);

            if (AppendEnterCheckBox.Checked == true)
            {
                FormM360.SetRegistry("M360_AddEnter", "True");
            }
            else
            {
                FormM360.SetRegistry("M360_AddEnter", "False");
            }

            if (AppendTABCheckBox.Checked == true)
            {
                FormM360.SetRegistry("M360_AddTab", "True");
            }
            else
            {
                FormM360.SetRegistry("M360_AddTab", "False");
            }

            Close();
        }

        private void CancelBtn_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Clears only the controls; nothing reaches the stored settings until OK, so pressing
        /// Cancel after this keeps the old values.
        /// </summary>
        private void DefaultBtn_Click(object sender, EventArgs e)
        {
            PrefixTextBox.Text = "";
            SuffixTextBox.Text = "";

            RegexFilterTextBox.Text = "";
            RegexSubstTextBox.Text = "";
            ReplaceWithTextBox.Text = "";

            AppendEnterCheckBox.Checked = false;
            AppendTABCheckBox.Checked = false;
        }

        /// <summary>
        /// Shows fixed text only; it does not read the current values of the substitution or
        /// replacement fields.
        /// </summary>
        private void ReplaceHelpBtn_Click(object sender, EventArgs e)
        {
            MessageBox.Show(
                "In the substitution text field, " + 
                "specify a regular expression describing the groups that have to be replaced or moved. " + 
                " In the 'Replace With' text field, specify the replacement text.",
                "Keyboard Wedge");
        }

        /// <summary>
        /// Disposes the designer container only when disposing is true, then lets the Form base
        /// release the window and its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls. RegexFilterTextBox is made read-only so that only the presets
        /// dialog can change it, and HelpBtn is created hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuffixTextBox = new System.Windows.Forms.TextBox();
            this.PrefixTextBox = new System.Windows.Forms.TextBox();
            this.SuffixTextLB = new System.Windows.Forms.Label();
            this.PrefixTextLB = new System.Windows.Forms.Label();
            this.AppendEnterCheckBox = new System.Windows.Forms.CheckBox();
            this.AppendTABCheckBox = new System.Windows.Forms.CheckBox();
            this.RegexFilterLB = new System.Windows.Forms.Label();
            this.RegexFilterTextBox = new System.Windows.Forms.TextBox();
            this.PresetsBtn = new System.Windows.Forms.Button();
            this.ReplaceGroupBox = new System.Windows.Forms.GroupBox();
            this.ReplaceHelpBtn = new System.Windows.Forms.Button();
            this.ReplaceWithTextBox = new System.Windows.Forms.TextBox();
            this.RegexSubstTextBox = new System.Windows.Forms.TextBox();
            this.ReplaceWithLB = new System.Windows.Forms.Label();
            this.RegexSubstLB = new System.Windows.Forms.Label();
            this.OkBtn = new System.Windows.Forms.Button();
            this.CancelBtn = new System.Windows.Forms.Button();
            this.DefaultBtn = new System.Windows.Forms.Button();
            this.HelpBtn = new System.Windows.Forms.Button();
            this.ReplaceGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // SuffixTextBox
            // 
            this.SuffixTextBox.Location = new System.Drawing.Point(99, 95);
            this.SuffixTextBox.Margin = new System.Windows.Forms.Padding(6);
            this.SuffixTextBox.Name = "SuffixTextBox";
            this.SuffixTextBox.Size = new System.Drawing.Size(180, 33);
            this.SuffixTextBox.TabIndex = 10;
            // 
            // PrefixTextBox
            // 
            this.PrefixTextBox.Location = new System.Drawing.Point(99, 35);
            this.PrefixTextBox.Margin = new System.Windows.Forms.Padding(6);
            this.PrefixTextBox.Name = "PrefixTextBox";
            this.PrefixTextBox.Size = new System.Drawing.Size(180, 33);
            this.PrefixTextBox.TabIndex = 9;
            // 
            // SuffixTextLB
            // 
            this.SuffixTextLB.AutoSize = true;
            this.SuffixTextLB.Location = new System.Drawing.Point(28, 98);
            this.SuffixTextLB.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.SuffixTextLB.Name = "SuffixTextLB";
            this.SuffixTextLB.Size = new System.Drawing.Size(59, 26);
            this.SuffixTextLB.TabIndex = 8;
            this.SuffixTextLB.Text = "Suffix";
            // 
            // PrefixTextLB
            // 
            this.PrefixTextLB.AutoSize = true;
            this.PrefixTextLB.Location = new System.Drawing.Point(28, 38);
            this.PrefixTextLB.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.PrefixTextLB.Name = "PrefixTextLB";
            this.PrefixTextLB.Size = new System.Drawing.Size(60, 26);
            this.PrefixTextLB.TabIndex = 7;
            this.PrefixTextLB.Text = "Prefix";
            // 
            // AppendEnterCheckBox
            // 
            this.AppendEnterCheckBox.AutoSize = true;
            this.AppendEnterCheckBox.Location = new System.Drawing.Point(358, 39);
            this.AppendEnterCheckBox.Margin = new System.Windows.Forms.Padding(6);
            this.AppendEnterCheckBox.Name = "AppendEnterCheckBox";
            this.AppendEnterCheckBox.Size = new System.Drawing.Size(147, 30);
            this.AppendEnterCheckBox.TabIndex = 11;
            this.AppendEnterCheckBox.Text = "Append Enter";
            this.AppendEnterCheckBox.UseVisualStyleBackColor = true;
            // 
            // AppendTABCheckBox
            // 
            this.AppendTABCheckBox.AutoSize = true;
            this.AppendTABCheckBox.Location = new System.Drawing.Point(358, 99);
            this.AppendTABCheckBox.Margin = new System.Windows.Forms.Padding(6);
            this.AppendTABCheckBox.Name = "AppendTABCheckBox";
            this.AppendTABCheckBox.Size = new System.Drawing.Size(133, 30);
            this.AppendTABCheckBox.TabIndex = 12;
            this.AppendTABCheckBox.Text = "Append TAB";
            this.AppendTABCheckBox.UseVisualStyleBackColor = true;
            // 
            // RegexFilterLB
            // 
            this.RegexFilterLB.AutoSize = true;
            this.RegexFilterLB.Location = new System.Drawing.Point(28, 160);
            this.RegexFilterLB.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.RegexFilterLB.Name = "RegexFilterLB";
            this.RegexFilterLB.Size = new System.Drawing.Size(111, 26);
            this.RegexFilterLB.TabIndex = 13;
            this.RegexFilterLB.Text = "Regex Filter";
            // 
            // RegexFilterTextBox
            // 
            this.RegexFilterTextBox.Location = new System.Drawing.Point(28, 193);
            this.RegexFilterTextBox.Margin = new System.Windows.Forms.Padding(6);
            this.RegexFilterTextBox.Name = "RegexFilterTextBox";
            this.RegexFilterTextBox.ReadOnly = true;
            this.RegexFilterTextBox.Size = new System.Drawing.Size(462, 33);
            this.RegexFilterTextBox.TabIndex = 14;
            // 
            // PresetsBtn
            // 
            this.PresetsBtn.Location = new System.Drawing.Point(501, 193);
            this.PresetsBtn.Margin = new System.Windows.Forms.Padding(6);
            this.PresetsBtn.Name = "PresetsBtn";
            this.PresetsBtn.Size = new System.Drawing.Size(138, 33);
            this.PresetsBtn.TabIndex = 15;
            this.PresetsBtn.Text = "Presets...";
            this.PresetsBtn.UseVisualStyleBackColor = true;
            this.PresetsBtn.Click += new System.EventHandler(this.PresetsBtn_Click);
            // 
            // ReplaceGroupBox
            // 
            this.ReplaceGroupBox.Controls.Add(this.ReplaceHelpBtn);
            this.ReplaceGroupBox.Controls.Add(this.ReplaceWithTextBox);
            this.ReplaceGroupBox.Controls.Add(this.RegexSubstTextBox);
            this.ReplaceGroupBox.Controls.Add(this.ReplaceWithLB);
            this.ReplaceGroupBox.Controls.Add(this.RegexSubstLB);
            this.ReplaceGroupBox.Location = new System.Drawing.Point(28, 248);
            this.ReplaceGroupBox.Margin = new System.Windows.Forms.Padding(6);
            this.ReplaceGroupBox.Name = "ReplaceGroupBox";
            this.ReplaceGroupBox.Padding = new System.Windows.Forms.Padding(6);
            this.ReplaceGroupBox.Size = new System.Drawing.Size(611, 186);
            this.ReplaceGroupBox.TabIndex = 16;
            this.ReplaceGroupBox.TabStop = false;
            this.ReplaceGroupBox.Text = "Replace";
            // 
            // ReplaceHelpBtn
            // 
            this.ReplaceHelpBtn.Location = new System.Drawing.Point(560, 52);
            this.ReplaceHelpBtn.Margin = new System.Windows.Forms.Padding(6);
            this.ReplaceHelpBtn.Name = "ReplaceHelpBtn";
            this.ReplaceHelpBtn.Size = new System.Drawing.Size(37, 98);
            this.ReplaceHelpBtn.TabIndex = 21;
            this.ReplaceHelpBtn.Text = "?";
            this.ReplaceHelpBtn.UseVisualStyleBackColor = true;
            this.ReplaceHelpBtn.Click += new System.EventHandler(this.ReplaceHelpBtn_Click);
            // 
            // ReplaceWithTextBox
            // 
            this.ReplaceWithTextBox.Location = new System.Drawing.Point(149, 117);
            this.ReplaceWithTextBox.Margin = new System.Windows.Forms.Padding(6);
            this.ReplaceWithTextBox.Name = "ReplaceWithTextBox";
            this.ReplaceWithTextBox.Size = new System.Drawing.Size(396, 33);
            this.ReplaceWithTextBox.TabIndex = 14;
            // 
            // RegexSubstTextBox
            // 
            this.RegexSubstTextBox.Location = new System.Drawing.Point(201, 52);
            this.RegexSubstTextBox.Margin = new System.Windows.Forms.Padding(6);
            this.RegexSubstTextBox.Name = "RegexSubstTextBox";
            this.RegexSubstTextBox.Size = new System.Drawing.Size(349, 33);
            this.RegexSubstTextBox.TabIndex = 13;
            // 
            // ReplaceWithLB
            // 
            this.ReplaceWithLB.AutoSize = true;
            this.ReplaceWithLB.Location = new System.Drawing.Point(9, 119);
            this.ReplaceWithLB.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.ReplaceWithLB.Name = "ReplaceWithLB";
            this.ReplaceWithLB.Size = new System.Drawing.Size(125, 26);
            this.ReplaceWithLB.TabIndex = 12;
            this.ReplaceWithLB.Text = "Replace With";
            // 
            // RegexSubstLB
            // 
            this.RegexSubstLB.AutoSize = true;
            this.RegexSubstLB.Location = new System.Drawing.Point(11, 58);
            this.RegexSubstLB.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.RegexSubstLB.Name = "RegexSubstLB";
            this.RegexSubstLB.Size = new System.Drawing.Size(171, 26);
            this.RegexSubstLB.TabIndex = 11;
            this.RegexSubstLB.Text = "Regex Substitution";
            // 
            // OkBtn
            // 
            this.OkBtn.Location = new System.Drawing.Point(352, 447);
            this.OkBtn.Margin = new System.Windows.Forms.Padding(6);
            this.OkBtn.Name = "OkBtn";
            this.OkBtn.Size = new System.Drawing.Size(138, 33);
            this.OkBtn.TabIndex = 17;
            this.OkBtn.Text = "OK";
            this.OkBtn.UseVisualStyleBackColor = true;
            this.OkBtn.Click += new System.EventHandler(this.OkBtn_Click);
            // 
            // CancelBtn
            // 
            this.CancelBtn.Location = new System.Drawing.Point(501, 447);
            this.CancelBtn.Margin = new System.Windows.Forms.Padding(6);
            this.CancelBtn.Name = "CancelBtn";
            this.CancelBtn.Size = new System.Drawing.Size(138, 33);
            this.CancelBtn.TabIndex = 18;
            this.CancelBtn.Text = "Cancel";
            this.CancelBtn.UseVisualStyleBackColor = true;
            this.CancelBtn.Click += new System.EventHandler(this.CancelBtn_Click);
            // 
            // DefaultBtn
            // 
            this.DefaultBtn.Location = new System.Drawing.Point(28, 447);
            this.DefaultBtn.Margin = new System.Windows.Forms.Padding(6);
            this.DefaultBtn.Name = "DefaultBtn";
            this.DefaultBtn.Size = new System.Drawing.Size(182, 33);
            this.DefaultBtn.TabIndex = 19;
            this.DefaultBtn.Text = "Reset to default";
            this.DefaultBtn.UseVisualStyleBackColor = true;
            this.DefaultBtn.Click += new System.EventHandler(this.DefaultBtn_Click);
            // 
            // HelpBtn
            // 
            this.HelpBtn.Location = new System.Drawing.Point(290, 35);
            this.HelpBtn.Margin = new System.Windows.Forms.Padding(6);
            this.HelpBtn.Name = "HelpBtn";
            this.HelpBtn.Size = new System.Drawing.Size(37, 93);
            this.HelpBtn.TabIndex = 20;
            this.HelpBtn.Text = "?";
            this.HelpBtn.UseVisualStyleBackColor = true;
            this.HelpBtn.Visible = false;
            // 
            // FormSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(11F, 26F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(650, 493);
            this.Controls.Add(this.HelpBtn);
            this.Controls.Add(this.DefaultBtn);
            this.Controls.Add(this.CancelBtn);
            this.Controls.Add(this.OkBtn);
            this.Controls.Add(this.ReplaceGroupBox);
            this.Controls.Add(this.PresetsBtn);
            this.Controls.Add(this.RegexFilterTextBox);
            this.Controls.Add(this.RegexFilterLB);
            this.Controls.Add(this.AppendTABCheckBox);
            this.Controls.Add(this.AppendEnterCheckBox);
            this.Controls.Add(this.SuffixTextBox);
            this.Controls.Add(this.PrefixTextBox);
            this.Controls.Add(this.SuffixTextLB);
            this.Controls.Add(this.PrefixTextLB);
            this.Font = new System.Drawing.Font("Calibri", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Margin = new System.Windows.Forms.Padding(6);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSettings";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Keyboard Wedge Configuration";
            this.Load += new System.EventHandler(this.FormSettings_Load);
            this.ReplaceGroupBox.ResumeLayout(false);
            this.ReplaceGroupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
