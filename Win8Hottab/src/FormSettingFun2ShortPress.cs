/*
 * Lets the user pick what the Function 2 short press does: one of seven built-in actions shown as
 * panels, or a program chosen through a file dialog. The choice is stored under the registry value
 * "F2S" through FormMain.registryHandler, either as a panel's Name or as a full file path. Load
 * reads that value back to highlight the matching panel, or to show the program's name when no
 * panel matches. Every selection path repaints all seven panels, giving the chosen one a
 * DarkOrange background and its "G_" image and the rest Black with their plain images. A
 * one-second timer relays out the form after a rotation flag is raised elsewhere.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GlobalVar;
using System.IO;

namespace Win8Hottab
{
    public partial class FormSettingFun2ShortPress : Form
    {
        /// <summary>
        /// Passed as the last argument to GlobalVariable.DebugMessage when a program file is
        /// picked.
        /// </summary>
        uint FormSettingDebug = 1;
        /// <summary>
        /// Only slots 0–6 are filled, and every loop here walks indices 0 through 6.
        /// </summary>
        Panel[] panelCollection = new Panel[8];
        /// <summary>
        /// Holds the "F2S" value read at load, which is either a panel Name or a program path.
        /// </summary>
        String sAPName = "";
        /// <summary>
        /// Width handed to HotTabDLL.InitinalLocationWidth; it starts at 30 and only grows, and the
        /// wider value is kept for later layouts.
        /// </summary>
        int iFormWidth = 30;

        /// <summary>
        /// InitializeComponent must run first, because the array below stores the panels it
        /// creates.
        /// </summary>
        public FormSettingFun2ShortPress()
        {
            InitializeComponent();

            // Each panel's slot equals its designer TabIndex (InternetExplorer 0 through barcode
            // 6), which Label_Click relies on to map a click to a slot.
            panelCollection[0] = InternetExplorer;
            panelCollection[1] = None;
            panelCollection[2] = Webcam;
            panelCollection[3] = MUTE;
            panelCollection[4] = Calculator;
            panelCollection[5] = Notepad;
            panelCollection[6] = barcode;

            // These styles paint the form itself into a back buffer, which cuts flicker when panel
            // colours and images change.
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);

            // When FormMain reports a system other than Windows 8, the form scales with DPI and
            // sizes itself to its contents.
            if (!FormMain.IsWin8)
            {
                this.AutoScaleMode = AutoScaleMode.Dpi;
                AutoSize = true;
            }

            // A hidden barcode panel stays in slot 6, so the loops still recolour it and a saved
            // "barcode" value still highlights it.
            if (!GlobalVariable.Device.BarCode.Active)
            {
                barcode.Visible = false;
            }
        }

        /// <summary>
        /// Hides only the barcode panel; its slot and its registry handling are unchanged.
        /// </summary>
        public void BarcodeHide()
        {
            barcode.Visible = false;
           
        }

        /// <summary>
        /// Adds extended window styles to the ones the base Form supplies.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // WS_EX_COMPOSITED paints the window and all its child controls together in one
                // buffered pass.
                cp.ExStyle |= 0x02000000;   
                // WS_EX_TOOLWINDOW, which keeps the borderless window out of the taskbar and the
                // Alt+Tab list.
                cp.ExStyle |= 0x00000080;
                return cp;
            }
        }
        

        /// <summary>
        /// The form is made visible before its opacity is raised, undoing HideForm.
        /// </summary>
        public void ShowForm()
        {
            Visible = true;
            // Opacity runs from 0 to 1, so any value of 1 or more means fully opaque.
            Opacity = 100;
        }

        /// <summary>
        /// Clearing opacity before hiding keeps the form from being drawn between the two steps.
        /// </summary>
        public void HideForm()
        {            
            Opacity = 0;           
            Visible = false;
        }

        /// <summary>
        /// Sizes and places the form through HotTabDLL, then widens it if the title bar would be
        /// clipped.
        /// </summary>
        private void CheckPanelLayout()
        {
            HotTabDLL.InitinalLocationWidth(iFormWidth, this);

            // For example, panelTitle sits at x 5 with width 303, so its Right is 308; if the form
            // is narrower, iFormWidth becomes 313 and the helper runs a second time.
            if (panelTitle.Right > this.Width)
            {
                iFormWidth = panelTitle.Right + 5;
                HotTabDLL.InitinalLocationWidth(iFormWidth, this);
            }
            // A form as tall as the working area or taller is set to the full screen height
            // instead.
            if (this.Height >= Screen.PrimaryScreen.WorkingArea.Height)
                this.Height = Screen.PrimaryScreen.Bounds.Height; 
        }

        /// <summary>
        /// Layout runs first, so the form has its final size before the selection is painted.
        /// </summary>
        private void FormSettingFun2ShortPress_Load(object sender, EventArgs e)
        {
            CheckPanelLayout();
            Boolean bCustomProgram = true;

            // The value is read into the field sAPName.
            FormMain.registryHandler.RegistryRead("F2S", ref sAPName);            

            // The saved value is either a panel Name, matched case-sensitively, or a program path
            // written by pictureBoxSearch_Click. If no panel matches, none is highlighted and
            // bCustomProgram stays true.
            for (int i = 0; i < 7; i++)
            {
                if (panelCollection[i].Name.Equals(sAPName))
                {
                    // A match gets the highlight colour and its "G_" image and clears the
                    // custom-program flag.
                    panelCollection[i].BackColor = Color.DarkOrange;
                    bCustomProgram = false;

                    switch (panelCollection[i].Name)
                    {
                        case "InternetExplorer":
                            pictureBoxIE.Image = Properties.Resources.G_IE;
                            break;

                        case "None":
                            pictureBoxNone.Image = Properties.Resources.G_None;
                            break;

                        case "Webcam":
                            pictureBoxCam.Image = Properties.Resources.G_Camera;
                            break;

                        case "MUTE":
                            pictureBoxMute.Image = Properties.Resources.G_NO_Volume;
                            break;

                        case "Calculator":
                            pictureBoxCal.Image = Properties.Resources.G_Caculator;
                            break;

                        case "Notepad":
                            pictureBoxNote.Image = Properties.Resources.G_notepad;
                            break;

                        case "barcode":
                            pictureBoxBarCode.Image = Properties.Resources.G_BarCodeReader;
                            break;
                    }
                }

                else
                {
                    // Unmatched panels are reset, so any earlier highlight is cleared.
                    panelCollection[i].BackColor = Color.Black;

                    switch (panelCollection[i].Name)
                    {
                        case "InternetExplorer":
                            pictureBoxIE.Image = Properties.Resources.IE;
                            break;

                        case "None":
                            pictureBoxNone.Image = Properties.Resources.None;
                            break;

                        case "Webcam":
                            pictureBoxCam.Image = Properties.Resources.Camera0;
                            break;

                        case "MUTE":
                            pictureBoxMute.Image = Properties.Resources.NO_Volume;
                            break;

                        case "Calculator":
                            pictureBoxCal.Image = Properties.Resources.Caculator;
                            break;

                        case "Notepad":
                            pictureBoxNote.Image = Properties.Resources.notepad;
                            break;

                        case "barcode":
                            pictureBoxBarCode.Image = Properties.Resources.BarCodeReader;
                            break;
                    }
                }
            }
            // Only the file name, without folder or extension, is shown for a custom program.
            if (bCustomProgram)
            {
                labelComsumer.Text = Path.GetFileNameWithoutExtension(sAPName);
            }
        }

        /// <summary>
        /// The parent settings form is shown before this form hides.
        /// </summary>
        private void backPic_Click(object sender, EventArgs e)
        {
            FormMain.formSetting.ShowForm();
            this.HideForm();
        }

        /// <summary>
        /// The sender is cast with "as", so a handler attached to anything other than a PictureBox
        /// fails on the colour assignment.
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

        /// <summary>
        /// Marks the clicked entry as the Function 2 short-press action.
        /// </summary>
        private void Label_Click(object sender, EventArgs e)
        {
            // A sender that is neither a Panel nor a Label keeps iTabIndex at 0 and selects the
            // first slot.
            int iTabIndex = 0;          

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

            // Because the slots follow the TabIndex values, clicking labelMute (TabIndex 3)
            // highlights MUTE in slot 3 and writes "MUTE".
            for (int j = 0; j < 7; j++)
            {
                if (iTabIndex == j)
                {
                    panelCollection[j].BackColor = Color.DarkOrange;
                    // The registry is written on every click, even if the same entry is clicked
                    // again.
                    FormMain.registryHandler.RegistryWrite("F2S", panelCollection[j].Name);
                    // Clearing the text removes any custom program name left from an earlier pick.
                    labelComsumer.Text = "";

                    switch (panelCollection[j].Name)
                    {
                        case "InternetExplorer":
                            pictureBoxIE.Image = Properties.Resources.G_IE;
                            break;

                        case "None":
                            pictureBoxNone.Image = Properties.Resources.G_None;
                            break;

                        case "Webcam":
                            pictureBoxCam.Image = Properties.Resources.G_Camera;
                            break;

                        case "MUTE":
                            pictureBoxMute.Image = Properties.Resources.G_NO_Volume;
                            break;

                        case "Calculator":
                            pictureBoxCal.Image = Properties.Resources.G_Caculator;
                            break;

                        case "Notepad":
                            pictureBoxNote.Image = Properties.Resources.G_notepad;
                            break;

                        case "barcode":
                            pictureBoxBarCode.Image = Properties.Resources.G_BarCodeReader;
                            break;

                    }
                }

                else
                {
                    panelCollection[j].BackColor = Color.Black;

                    switch (panelCollection[j].Name)
                    {
                        case "InternetExplorer":
                            pictureBoxIE.Image = Properties.Resources.IE;
                            break;

                        case "None":
                            pictureBoxNone.Image = Properties.Resources.None;
                            break;

                        case "Webcam":
                            pictureBoxCam.Image = Properties.Resources.Camera0;
                            break;

                        case "MUTE":
                            pictureBoxMute.Image = Properties.Resources.NO_Volume;
                            break;

                        case "Calculator":
                            pictureBoxCal.Image = Properties.Resources.Caculator;
                            break;

                        case "Notepad":
                            pictureBoxNote.Image = Properties.Resources.notepad;
                            break;

                        case "barcode":
                            pictureBoxBarCode.Image = Properties.Resources.BarCodeReader;
                            break;
                    }
                }
            }
        }

        private void ShortPressPic_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Switches to the long-press page of the same function through the parent settings form.
        /// </summary>
        private void LongPressPic_Click(object sender, EventArgs e)
        {
            FormMain.formSetting.formSettingFun2LongPress.ShowForm();
            this.HideForm();
        }

        /// <summary>
        /// A cancelled dialog leaves the registry and the display untouched.
        /// </summary>
        private void pictureBoxSearch_Click(object sender, EventArgs e)
        {
            if (openFileDlg.ShowDialog() == DialogResult.OK)
            {
                string filePath = openFileDlg.FileName;
                // The full path is stored, and at the next load it matches no panel Name, which
                // puts Load into its custom-program branch.
                FormMain.registryHandler.RegistryWrite("F2S", filePath);
                                 
                labelComsumer.Text = Path.GetFileNameWithoutExtension(filePath);

                GlobalVariable.DebugMessage("FileName", Path.GetFileNameWithoutExtension(filePath), FormSettingDebug);

                // None of the built-in panels stays highlighted once a program is chosen.
                for (int l = 0; l < 7; l++)
                {
                    panelCollection[l].BackColor = Color.Black;

                    switch (panelCollection[l].Name)
                    {
                        case "InternetExplorer":
                            pictureBoxIE.Image = Properties.Resources.IE;
                            break;

                        case "None":
                            pictureBoxNone.Image = Properties.Resources.None;
                            break;

                        case "Webcam":
                            pictureBoxCam.Image = Properties.Resources.Camera0;
                            break;

                        case "MUTE":
                            pictureBoxMute.Image = Properties.Resources.NO_Volume;
                            break;

                        case "Calculator":
                            pictureBoxCal.Image = Properties.Resources.Caculator;
                            break;

                        case "Notepad":
                            pictureBoxNote.Image = Properties.Resources.notepad;
                            break;
                        case "barcode":
                            pictureBoxBarCode.Image = Properties.Resources.BarCodeReader;
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Restores the default short-press action from GlobalVariable.FnKey.F2.Short and rewrites
        /// "F2S" with it.
        /// </summary>
        private void pictureBoxDel_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < 7; i++)
            {
                panelCollection[i].BackColor = Color.Black;

                switch (panelCollection[i].Name)
                {
                    case "InternetExplorer":
                        // Unlike Load, this compare ignores case; if the default matches no panel,
                        // nothing is written to the registry and every panel stays Black.
                        if (GlobalVariable.FnKey.F2.Short.ToUpper() == panelCollection[i].Name.ToUpper())
                        {
                            FormMain.registryHandler.RegistryWrite("F2S", panelCollection[i].Name);
                            panelCollection[i].BackColor = Color.DarkOrange;
                            pictureBoxIE.Image = Properties.Resources.G_IE;
                        }
                        else
                            pictureBoxIE.Image = Properties.Resources.IE;

                        break;

                    case "None":
                        if (GlobalVariable.FnKey.F2.Short.ToUpper() == panelCollection[i].Name.ToUpper())
                        {
                            FormMain.registryHandler.RegistryWrite("F2S", panelCollection[i].Name);
                            panelCollection[i].BackColor = Color.DarkOrange;
                            pictureBoxNone.Image = Properties.Resources.G_None;
                        }
                        else
                            pictureBoxNone.Image = Properties.Resources.None;

                        break;

                    case "Webcam":
                        if (GlobalVariable.FnKey.F2.Short.ToUpper() == panelCollection[i].Name.ToUpper())
                        {
                            FormMain.registryHandler.RegistryWrite("F2S", panelCollection[i].Name);
                            panelCollection[i].BackColor = Color.DarkOrange;
                            pictureBoxCam.Image = Properties.Resources.G_Camera;
                        }
                        else
                            pictureBoxCam.Image = Properties.Resources.Camera0;

                        break;

                    case "MUTE":
                        if (GlobalVariable.FnKey.F2.Short.ToUpper() == panelCollection[i].Name.ToUpper())
                        {                           
                            FormMain.registryHandler.RegistryWrite("F2S", panelCollection[i].Name);
                            panelCollection[i].BackColor = Color.DarkOrange;                      
                            pictureBoxMute.Image = Properties.Resources.G_NO_Volume;
                        }
                        else
                            pictureBoxMute.Image = Properties.Resources.NO_Volume;

                        break;

                    case "Calculator":
                        if (GlobalVariable.FnKey.F2.Short.ToUpper() == panelCollection[i].Name.ToUpper())
                        {
                            FormMain.registryHandler.RegistryWrite("F2S", panelCollection[i].Name);
                            panelCollection[i].BackColor = Color.DarkOrange;
                            pictureBoxCal.Image = Properties.Resources.G_Caculator;
                        }
                        else
                            pictureBoxCal.Image = Properties.Resources.Caculator;



                        break;

                    case "Notepad":
                        if (GlobalVariable.FnKey.F2.Short.ToUpper() == panelCollection[i].Name.ToUpper())
                        {
                            FormMain.registryHandler.RegistryWrite("F2S", panelCollection[i].Name);
                            panelCollection[i].BackColor = Color.DarkOrange;
                            pictureBoxNote.Image = Properties.Resources.G_notepad;
                        }
                        else
                            pictureBoxNote.Image = Properties.Resources.notepad;

                        break;
                    case "barcode":
                        if (GlobalVariable.FnKey.F2.Short.ToUpper() == panelCollection[i].Name.ToUpper())
                        {
                            FormMain.registryHandler.RegistryWrite("F2S", panelCollection[i].Name);
                            panelCollection[i].BackColor = Color.DarkOrange;
                            pictureBoxBarCode.Image = Properties.Resources.G_BarCodeReader;
                        }
                        else
                            pictureBoxBarCode.Image = Properties.Resources.BarCodeReader;
                        break;
                }
            }

            // Cleared whether or not a default panel matched.
            labelComsumer.Text = "";
        }


        /// <summary>
        /// Runs every 1000 ms, as the designer sets for timer1.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // The flag is set outside this form; clearing it at the end means each raise triggers
            // one relayout.
            if (GlobalVar.GlobalVariable.RotationFlagFormSettingFun2S)
            {
                bool bVisible = this.Visible;
                // The form is hidden while it is resized and moved, and afterwards gets back the
                // visibility it had before.
                this.Visible = false;
                CheckPanelLayout();
                this.Visible = bVisible;
                GlobalVar.GlobalVariable.RotationFlagFormSettingFun2S = false;
            }
        }

        /// <summary>
        /// Closes the whole settings flow by hiding the parent settings form and this form.
        /// </summary>
        private void pictureBox2_Click(object sender, EventArgs e)
        {
            FormMain.formSetting.HideForm();
            this.HideForm();
        }
    }
}
