/*
 * Lets the user choose what the F1 short press runs: one of seven built-in actions shown as
 * panels, or any program picked with a file dialog. The choice is kept in the registry value
 * "F1S". The constructor fills panelCollection so the Load, click and delete handlers can loop
 * over indices 0 to 6, giving the chosen panel an orange background and its "G_" image while every
 * other panel gets black and its plain image. Load reads "F1S" and either highlights the matching
 * panel or shows the stored program's file name. The back, long-press and close pictures pass
 * control to forms reached through FormMain.formSetting, and a one-second timer redoes the layout
 * after a rotation flag is raised.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GlobalVar;
using System.IO;

namespace Win8Hottab
{
    public partial class FormSettingFun1ShortPress : Form
    {
        public FormSettingFun1ShortPress()
        {
            // InitializeComponent must run first, since the array entries and the visibility
            // change below refer to the controls it creates.
            InitializeComponent();

            // Slot order must match the TabIndex values 0 to 6 set on each panel and its label,
            // because Label_Click uses the clicked control's TabIndex as the array index; the
            // eighth slot stays null and every loop stops at 7.
            panelCollection[0] = InternetExplorer;
            panelCollection[1] = None;
            panelCollection[2] = Webcam;
            panelCollection[3] = MUTE;
            panelCollection[4] = Calculator;
            panelCollection[5] = Notepad;
            panelCollection[6] = barcode;

            // Together with DoubleBuffered set in the designer, these styles make the form do all
            // its own painting into an off-screen buffer, which reduces flicker when panels change
            // colour.
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            // Outside Windows 8 the form scales by DPI and grows to fit its controls;
            // FormMain.IsWin8 is read only here, so it must be set before this form is built.
            if (!FormMain.IsWin8)
            {
                this.AutoScaleMode = AutoScaleMode.Dpi;
                this.AutoSize = true;
            }
            // Without an active barcode device the barcode panel is hidden, but it stays in
            // panelCollection, so the loops still recolour it and a stored "barcode" value still
            // highlights it.
            if (!GlobalVariable.Device.BarCode.Active)
            {
                barcode.Visible = false;
            }
        }
        /// <summary>
        /// Lets other code hide the barcode choice after the form exists, as the constructor does
        /// when no device is active.
        /// </summary>
        public void BarcodeHide()
        {
            barcode.Visible = false;
        }
        protected override CreateParams CreateParams
        {
            get
            {
                // Starting from base.CreateParams keeps the normal window styles; the two flags
                // are ORed into the extended style so they add to what is already there instead of
                // replacing it.
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;
                cp.ExStyle |= 0x00000080;    // 建立工具視窗樣式
                return cp;
            }
        }

        /// <summary>
        /// Makes the form visible before setting its opacity; HideForm does the reverse, clearing
        /// opacity first and then hiding.
        /// </summary>
        public void ShowForm()
        {
            this.Visible = true;
            this.Opacity = 100.0;

        }
        public void HideForm()
        {
            this.Opacity = 0.0;
            this.Visible = false;
        }

        /// <summary>
        /// Sizes and places the form through HotTabDLL using iFormWidth, then checks that the title
        /// bar fits. Example: panelTitle sits at x 5 and is 303 wide, so its Right is 308; if the
        /// form comes out narrower, iFormWidth becomes 313 and the layout call is repeated with
        /// that width. The widened value stays in the field, so later calls start from it.
        /// </summary>
        private void CheckPanelLayout()
        {
            HotTabDLL.InitinalLocationWidth(iFormWidth, this);

            if (panelTitle.Right > this.Width)
            {
                iFormWidth = panelTitle.Right + 5;
                HotTabDLL.InitinalLocationWidth(iFormWidth, this);
            }
            // When the form is at least as tall as the primary screen's working area, its height
            // is set to the full height of the screen bounds.
            if (this.Height >= System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height)
                this.Height = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height;
        }
        private void FormSettingFun1_Load(object sender, EventArgs e)
        {
            // Layout runs before the registry read, so the panels are placed before any of them is
            // recoloured.
            CheckPanelLayout();


            // Stays true unless the stored value equals a panel Name, in which case it is a
            // built-in action and not a program path.
            bool bCustomProgram = true;

            FormMain.registryHandler.RegistryRead("F1S", ref sAPName);
            for (int x = 0; x < 7; x++)
            {
                // Equals is an exact, case-sensitive match, so the stored value must be spelled as
                // the panel Name, such as "Webcam".
                if (panelCollection[x].Name.Equals(sAPName))
                {
                    panelCollection[x].BackColor = Color.DarkOrange;
                    bCustomProgram = false;
                    switch (panelCollection[x].Name)
                    {
                        case "InternetExplorer":
                            pictureBoxIE.Image = global::Win8Hottab.Properties.Resources.G_IE;
                            break;
                        case "None":
                            pictureBoxNone.Image = global::Win8Hottab.Properties.Resources.G_None;
                            break;
                        case "Webcam":
                            pictureBoxCam.Image = global::Win8Hottab.Properties.Resources.G_Camera;
                            break;
                        case "MUTE":
                            pictureBoxMute.Image = global::Win8Hottab.Properties.Resources.G_NO_Volume;
                            break;
                        case "Calculator":
                            pictureBoxCal.Image = global::Win8Hottab.Properties.Resources.G_Caculator;
                            break;
                        case "Notepad":
                            pictureBoxNote.Image = global::Win8Hottab.Properties.Resources.G_notepad;
                            break;
                        case "barcode":
                            pictureBoxBarCode.Image = global::Win8Hottab.Properties.Resources.G_BarCodeReader;
                            break;
                    }
                }
                else
                {
                    panelCollection[x].BackColor = Color.Black;
                    switch (panelCollection[x].Name)
                    {
                        case "InternetExplorer":
                            pictureBoxIE.Image = global::Win8Hottab.Properties.Resources.IE;
                            break;
                        case "None":
                            pictureBoxNone.Image = global::Win8Hottab.Properties.Resources.None;
                            break;
                        case "Webcam":
                            pictureBoxCam.Image = global::Win8Hottab.Properties.Resources.Camera0;
                            break;
                        case "MUTE":
                            pictureBoxMute.Image = global::Win8Hottab.Properties.Resources.NO_Volume;
                            break;
                        case "Calculator":
                            pictureBoxCal.Image = global::Win8Hottab.Properties.Resources.Caculator;
                            break;
                        case "Notepad":
                            pictureBoxNote.Image = global::Win8Hottab.Properties.Resources.notepad;
                            break;
                        case "barcode":
                            pictureBoxBarCode.Image = global::Win8Hottab.Properties.Resources.BarCodeReader;
                            break;

                    }
                }
                
            }
            // A value matching no panel is taken as a program path written by
            // pictureBoxSearch_Click, and only its file name without folder or extension is shown,
            // such as "calc" for a path ending in calc.exe.
            if (bCustomProgram)
            {
                labelComsumer.Text = Path.GetFileNameWithoutExtension(sAPName);
            }
        }

        /// <summary>
        /// Returns to the settings form held by FormMain and hides this one.
        /// </summary>
        private void backPic_Click(object sender, EventArgs e)
        {
            FormMain.formSetting.ShowForm();
            HideForm();
        }

        /// <summary>
        /// Hover colouring; sender is cast with as, so these two handlers must only be attached to
        /// PictureBox controls.
        /// </summary>
        private void Pic_MouseMove(object sender, MouseEventArgs e)
        {
            PictureBox pic = sender as PictureBox;
            pic.BackColor = Color.DimGray;
        }

        private void Pic_MouseLeave(object sender, EventArgs e)
        {
            PictureBox pic = sender as PictureBox;
            pic.BackColor = Color.Black;
        }

        private void Label_Click(object sender, EventArgs e)
        {
            // Stays 0 when the sender is neither a Panel nor a Label, which would select
            // panelCollection[0].
            int iTabIndex = 0;


            // The panels and their labels carry this handler, and each has the same TabIndex as
            // the panel's slot in panelCollection. Example: clicking labelCam, TabIndex 2, selects
            // panelCollection[2], which is Webcam, and writes "Webcam" to "F1S".
            if (sender is Panel)
            {
                Panel panel = sender as Panel;
                iTabIndex = panel.TabIndex;
            }
            else if (sender is Label)
            {
                Label label = sender as Label;
                iTabIndex = label.TabIndex;
            }
           


            // One pass both selects the clicked entry and resets the others, so exactly one panel
            // ends highlighted when the index is between 0 and 6.
            for (int x = 0; x < 7; x++)
            {
                if (iTabIndex == x)
                {
                    panelCollection[x].BackColor = Color.DarkOrange;
                    FormMain.registryHandler.RegistryWrite("F1S", panelCollection[x].Name);
                    // A built-in choice replaces any custom program, so the program name is
                    // cleared.
                    labelComsumer.Text = "";
                    switch(panelCollection[x].Name)
                    {
                        case "InternetExplorer":
                            pictureBoxIE.Image = global::Win8Hottab.Properties.Resources.G_IE;
                            break;
                        case "None":
                            pictureBoxNone.Image = global::Win8Hottab.Properties.Resources.G_None;
                            break;
                        case "Webcam":
                            pictureBoxCam.Image = global::Win8Hottab.Properties.Resources.G_Camera;
                            break;
                        case "MUTE":
                            pictureBoxMute.Image = global::Win8Hottab.Properties.Resources.G_NO_Volume;
                            break;
                        case "Calculator":
                            pictureBoxCal.Image = global::Win8Hottab.Properties.Resources.G_Caculator;
                            break;
                        case "Notepad":
                            pictureBoxNote.Image = global::Win8Hottab.Properties.Resources.G_notepad;
                            break;
                        case "barcode":
                            pictureBoxBarCode.Image = global::Win8Hottab.Properties.Resources.G_BarCodeReader;
                            break;

                    }
                }
                else
                {
                    panelCollection[x].BackColor = Color.Black;
                    switch (panelCollection[x].Name)
                    {
                        case "InternetExplorer":
                             pictureBoxIE.Image = global::Win8Hottab.Properties.Resources.IE;
                             break;
                         case "None":
                             pictureBoxNone.Image = global::Win8Hottab.Properties.Resources.None;
                             break;
                         case "Webcam":
                             pictureBoxCam.Image = global::Win8Hottab.Properties.Resources.Camera0;
                             break;
                         case "MUTE":
                             pictureBoxMute.Image = global::Win8Hottab.Properties.Resources.NO_Volume;
                             break;
                         case "Calculator":
                             pictureBoxCal.Image = global::Win8Hottab.Properties.Resources.Caculator;
                             break;
                         case "Notepad":
                             pictureBoxNote.Image = global::Win8Hottab.Properties.Resources.notepad;
                             break;
                         case "barcode":
                             pictureBoxBarCode.Image = global::Win8Hottab.Properties.Resources.BarCodeReader;
                             break;

                    }
                }
                
                
            }
        }

        private void ShortPressPic_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Switches to the long-press settings form reached through FormMain.formSetting and hides
        /// this one.
        /// </summary>
        private void LongPressPic_Click(object sender, EventArgs e)
        {
            FormMain.formSetting.formSettingFun1LongPress.ShowForm();
            HideForm();
        }

        private void pictureBoxSearch_Click(object sender, EventArgs e)
        {
            // Cancelling the dialog leaves both the registry and the display unchanged.
            if (openFileDlg.ShowDialog() == DialogResult.OK)
            {
                string sPath = openFileDlg.FileName;
                // The full path is stored; since it will not equal any panel Name, Load later
                // treats it as a custom program.
                FormMain.registryHandler.RegistryWrite("F1S", sPath);
                labelComsumer.Text = Path.GetFileNameWithoutExtension(sPath);
                // Logs the chosen name through GlobalVariable.DebugMessage, passing
                // FormSettingDebug, which is 1.
                GlobalVariable.DebugMessage("FileName", Path.GetFileNameWithoutExtension(sPath), FormSettingDebug);
                // No built-in panel is selected once a program is chosen, so all seven are reset
                // to black with plain images.
                for (int x = 0; x < 7; x++)
                {
                    panelCollection[x].BackColor = Color.Black;
                    switch (panelCollection[x].Name)
                    {
                        case "InternetExplorer":
                            pictureBoxIE.Image = global::Win8Hottab.Properties.Resources.IE;
                            break;
                        case "None":
                            pictureBoxNone.Image = global::Win8Hottab.Properties.Resources.None;
                            break;
                        case "Webcam":
                            pictureBoxCam.Image = global::Win8Hottab.Properties.Resources.Camera0;
                            break;
                        case "MUTE":
                            pictureBoxMute.Image = global::Win8Hottab.Properties.Resources.NO_Volume;
                            break;
                        case "Calculator":
                            pictureBoxCal.Image = global::Win8Hottab.Properties.Resources.Caculator;
                            break;
                        case "Notepad":
                            pictureBoxNote.Image = global::Win8Hottab.Properties.Resources.notepad;
                            break;
                        case "barcode":
                            pictureBoxBarCode.Image = global::Win8Hottab.Properties.Resources.BarCodeReader;
                            break;
                    }
                    
                }
            }
        }

        private void pictureBoxDel_Click(object sender, EventArgs e)
        {
            // Restores the built-in default held in GlobalVariable.FnKey.F1.Short: every panel is
            // first set black, then only the one whose Name matches that value, ignoring case, is
            // written back to "F1S" and highlighted. If no panel matches, nothing is written to
            // the registry and no panel is highlighted.
            for (int x = 0; x < 7; x++)
            {
                // 替換為空值
                panelCollection[x].BackColor = Color.Black;
                switch (panelCollection[x].Name)
                {
                    case "InternetExplorer":
                        if (GlobalVariable.FnKey.F1.Short.ToUpper() == panelCollection[x].Name.ToUpper())
                        {
                            FormMain.registryHandler.RegistryWrite("F1S", panelCollection[x].Name);
                            panelCollection[x].BackColor = Color.DarkOrange;
                            pictureBoxIE.Image = global::Win8Hottab.Properties.Resources.G_IE;
                        }
                        else
                            pictureBoxIE.Image = global::Win8Hottab.Properties.Resources.IE;
                        break;
                    case "None":
                        if (GlobalVariable.FnKey.F1.Short.ToUpper() == panelCollection[x].Name.ToUpper())
                        {
                            FormMain.registryHandler.RegistryWrite("F1S", panelCollection[x].Name);
                            panelCollection[x].BackColor = Color.DarkOrange;
                            pictureBoxNone.Image = global::Win8Hottab.Properties.Resources.G_None;
                        }
                        else
                            pictureBoxNone.Image = global::Win8Hottab.Properties.Resources.None;
                        break;
                    case "Webcam":
                        if (GlobalVariable.FnKey.F1.Short.ToUpper() == panelCollection[x].Name.ToUpper())
                        {
                            FormMain.registryHandler.RegistryWrite("F1S", panelCollection[x].Name);
                            panelCollection[x].BackColor = Color.DarkOrange;
                            pictureBoxCam.Image = global::Win8Hottab.Properties.Resources.G_Camera;
                        }
                        else
                            pictureBoxCam.Image = global::Win8Hottab.Properties.Resources.Camera0;
                        break;
                    case "MUTE":
                        if (GlobalVariable.FnKey.F1.Short.ToUpper() == panelCollection[x].Name.ToUpper())
                        {
                            FormMain.registryHandler.RegistryWrite("F1S", panelCollection[x].Name);
                            panelCollection[x].BackColor = Color.DarkOrange;
                            pictureBoxMute.Image = global::Win8Hottab.Properties.Resources.G_NO_Volume;
                        }
                        else
                            pictureBoxMute.Image = global::Win8Hottab.Properties.Resources.NO_Volume;
                        break;
                    case "Calculator":
                        if (GlobalVariable.FnKey.F1.Short.ToUpper() == panelCollection[x].Name.ToUpper())
                        {
                            FormMain.registryHandler.RegistryWrite("F1S", panelCollection[x].Name);
                            panelCollection[x].BackColor = Color.DarkOrange;
                            pictureBoxCal.Image = global::Win8Hottab.Properties.Resources.G_Caculator;
                        }
                        else
                            pictureBoxCal.Image = global::Win8Hottab.Properties.Resources.Caculator;
                        break;
                    case "Notepad":
                        if (GlobalVariable.FnKey.F1.Short.ToUpper() == panelCollection[x].Name.ToUpper())
                        {
                            FormMain.registryHandler.RegistryWrite("F1S", panelCollection[x].Name);
                            panelCollection[x].BackColor = Color.DarkOrange;
                            pictureBoxNote.Image = global::Win8Hottab.Properties.Resources.G_notepad;
                        }
                        else
                            pictureBoxNote.Image = global::Win8Hottab.Properties.Resources.notepad;
                        break;
                    case "barcode":
                        if (GlobalVariable.FnKey.F1.Short.ToUpper() == panelCollection[x].Name.ToUpper())
                        {
                            FormMain.registryHandler.RegistryWrite("F1S", panelCollection[x].Name);
                            panelCollection[x].BackColor = Color.DarkOrange;
                            pictureBoxBarCode.Image = global::Win8Hottab.Properties.Resources.G_BarCodeReader;
                        }
                        else
                            pictureBoxBarCode.Image = global::Win8Hottab.Properties.Resources.BarCodeReader;
                        break;
                    
                }

            }
            // Cleared in every case, so a custom program name no longer shows after a delete.
            labelComsumer.Text = "";
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // The timer fires once a second; when the rotation flag is set, the form is hidden
            // during the relayout and then restored to its earlier visibility, and the flag is
            // cleared so the work happens once per raise.
            if (GlobalVariable.RotationFlagFormSettingFun1S == true)
            {
                bool bVisible = this.Visible;
                this.Visible = false;
                CheckPanelLayout();
                this.Visible = bVisible;
                GlobalVariable.RotationFlagFormSettingFun1S = false;
            }
        }

        /// <summary>
        /// Closes both this form and the settings form it was opened from.
        /// </summary>
        private void pictureBox2_Click(object sender, EventArgs e)
        {
            FormMain.formSetting.HideForm();
            HideForm();
        }
        
        
    }
}
