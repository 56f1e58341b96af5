/*
 * Lets the user pick the serial port used for output and stores its number under the
 * M360_OutputPortName setting through FormM360. On load, the combo box is filled with "NONE"
 * followed by the detected ports, and the entry matching the stored setting is preselected. OK
 * writes back only the characters after the "COM" prefix, or "0" for no port. Cancel closes
 * without writing anything.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace M360Scan
{
	/// <summary>
	/// Description résumée de FormSelectCOM.
	/// </summary>
	public class FormSelectCOM : System.Windows.Forms.Form
	{
		/// <summary>
		/// Variable nécessaire au concepteur.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox COMlistBox;
		private System.Windows.Forms.Button CancelBtn;
		private System.Windows.Forms.Button OkBtn;

		public FormSelectCOM()
		{
			//
			// Requis pour la prise en charge du Concepteur Windows Form
			//
			InitializeComponent();
		}

		private void FormSelectCOM_Load(object sender, EventArgs e)
		{
			// The setting holds only the port number, so "COM" is prepended before comparing with
			// port names; a stored "5" becomes "COM5".
			string	sComPort		="COM"+FormM360.GetRegistry("M360_OutputPortName");
			bool	bFound			=false;
			string[]listOfCom		=System.IO.Ports.SerialPort.GetPortNames();
			// Mono lists /dev/tty* here but opens "COMn" as the file COMn in the working directory.
			if (Type.GetType("Mono.Runtime") != null) listOfCom = Array.ConvertAll(System.IO.Directory.GetFiles(".", "COM*"), System.IO.Path.GetFileName);

			int		i				=-1;

			// Both branches put "NONE" first, so an empty port list leaves "NONE" as the only
			// entry.
			if (listOfCom.Length > 0)
			{
				this.COMlistBox.Items.Add("NONE");

				i=0;
				for (i=0; i<listOfCom.Length; i++)
				{
					this.COMlistBox.Items.Add(listOfCom[i]);

					if (listOfCom[i] == sComPort)
					{
						bFound=true;
						// The index is i+1 because "NONE" sits at index 0; if a name matched
						// twice, the later match wins.
						this.COMlistBox.SelectedIndex=i+1;
					}
				}

				// When no port name matches the stored setting, the selection falls back to "NONE"
				// at index 0.
				if (false == bFound)
				{
					this.COMlistBox.SelectedIndex=0;
				}
			}
			else
			{
				this.COMlistBox.Items.Add("NONE");
				this.COMlistBox.SelectedIndex=0;
			}
		}

		private void CancelBtn_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void OkBtn_Click(object sender, EventArgs e)
		{
			// Text is read instead of SelectedItem; with the default drop-down style the user can
			// also type a name.
			if (COMlistBox.Text == "NONE")
			{
				FormM360.SetRegistry("M360_OutputPortName", "0");
			}
			else if (COMlistBox.Text.Length > 3)
			{
				// Drops the first three characters, so "COM12" is stored as "12"; a name of three
				// characters or fewer stores "0" instead.
				FormM360.SetRegistry("M360_OutputPortName", COMlistBox.Text.Remove(0,3));		
			}
			else
			{
				FormM360.SetRegistry("M360_OutputPortName", "0");
			}

			Close();
		}

		/// <summary>
		/// Nettoyage des ressources utilisées.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Code généré par le Concepteur Windows Form
		/// <summary>
		/// Méthode requise pour la prise en charge du Concepteur - ne modifiez pas
		/// le contenu de cette méthode avec l'éditeur de code.
		/// </summary>
		private void InitializeComponent()
		{
            this.label1 = new System.Windows.Forms.Label();
            this.COMlistBox = new System.Windows.Forms.ComboBox();
            this.CancelBtn = new System.Windows.Forms.Button();
            this.OkBtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 35);
            this.label1.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(54, 26);
            this.label1.TabIndex = 1;
            this.label1.Text = "Port:";
            // 
            // COMlistBox
            // 
            this.COMlistBox.FormattingEnabled = true;
            this.COMlistBox.Location = new System.Drawing.Point(78, 32);
            this.COMlistBox.Name = "COMlistBox";
            this.COMlistBox.Size = new System.Drawing.Size(121, 34);
            this.COMlistBox.TabIndex = 4;
            // 
            // CancelBtn
            // 
            this.CancelBtn.Location = new System.Drawing.Point(357, 32);
            this.CancelBtn.Margin = new System.Windows.Forms.Padding(6);
            this.CancelBtn.Name = "CancelBtn";
            this.CancelBtn.Size = new System.Drawing.Size(138, 33);
            this.CancelBtn.TabIndex = 20;
            this.CancelBtn.Text = "Cancel";
            this.CancelBtn.UseVisualStyleBackColor = true;
            this.CancelBtn.Click += new System.EventHandler(this.CancelBtn_Click);
            // 
            // OkBtn
            // 
            this.OkBtn.Location = new System.Drawing.Point(208, 32);
            this.OkBtn.Margin = new System.Windows.Forms.Padding(6);
            this.OkBtn.Name = "OkBtn";
            this.OkBtn.Size = new System.Drawing.Size(138, 33);
            this.OkBtn.TabIndex = 19;
            this.OkBtn.Text = "OK";
            this.OkBtn.UseVisualStyleBackColor = true;
            this.OkBtn.Click += new System.EventHandler(this.OkBtn_Click);
            // 
            // FormSelectCOM
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(11F, 26F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(604, 97);
            this.Controls.Add(this.CancelBtn);
            this.Controls.Add(this.OkBtn);
            this.Controls.Add(this.COMlistBox);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Calibri", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Margin = new System.Windows.Forms.Padding(6);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSelectCOM";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Select COM interface...";
            this.Load += new System.EventHandler(this.FormSelectCOM_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion
	}
}
