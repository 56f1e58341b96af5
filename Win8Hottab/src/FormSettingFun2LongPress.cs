/*
 * Lets the user pick what a long press of a function key does, either one of seven preset panels
 * or a program chosen in a file dialog, and keeps that choice in a single registry value. On load
 * the value is read back: the matching panel is painted orange with its highlighted image, and
 * every other panel is painted black with its plain image. A value that matches no panel name is
 * shown as a program name instead. The click handlers write a panel Name, a program path or the
 * key's default to the same value and repaint the panels the same way. Key-specific details come
 * only from the virtual members and the title constructor, and a timer reruns the layout when a
 * shared rotation flag is set.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;


namespace Win8Hottab
{
    public partial class FormSettingFun2LongPress : Form
    {
        /// <summary>
        /// Passed as the last argument of GlobalVar.GlobalVariable.DebugMessage when a program is
        /// chosen in pictureBoxSearch_Click.
        /// </summary>
        uint FormSettingDebug = 1;
        /// <summary>
        /// Array position is the selection key in Label_Click: a clicked panel or label selects the
        /// entry whose index equals its TabIndex. The designer TabIndex values must therefore
        /// follow this order. Every loop here hard-codes 7 to match the array length.
        /// </summary>
        Panel [] panelCollection = new Panel[7];
        /// <summary>
        /// Filled only by the registry read in the Load handler. It keeps that value for the life
        /// of the form and is not updated by later clicks.
        /// </summary>
        string sAPName = "";
        /// <summary>
        /// Starting width handed to HotTabDLL.InitinalLocationWidth. Because it is a field, a
        /// widening made by CheckPanelLayout stays in effect for every later layout pass.
        /// </summary>
        int iFormWidth = 30;

        public FormSettingFun2LongPress()
        {
            // Must run before the panelCollection assignments below, because the panel fields are
            // created here.
            InitializeComponent();

            // The panel is only hidden, not removed from the array below. A stored "barcode"
            // value still marks it as selected even though it is not visible.
            if (!GlobalVar.GlobalVariable.Device.BarCode.Active)
                barcode.Visible = false;

            panelCollection[0] = InternetExplorer;
            panelCollection[1] = None;
            panelCollection[2] = Webcam;
            panelCollection[3] = MUTE;
            panelCollection[4] = Calculator;
            panelCollection[5] = Notepad;
            panelCollection[6] = barcode;

            // These three styles together give double-buffered, fully custom painting of the form
            // to reduce flicker.
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(System.Windows.Forms.ControlStyles.OptimizedDoubleBuffer, true);

            // Outside Windows 8 the form scales by DPI and sizes itself to its content.
            if (!FormMain.IsWin8)
            {
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
                this.AutoSize = true;
            }
        }

        /// <summary>
        /// The same page for another function key (FormSettingFun3LongPress), under its own title.
        /// </summary>
        protected FormSettingFun2LongPress(string sTitle) : this()
        {
            // Runs after this() has called InitializeComponent, so the designer text of label1 is
            // already in place and gets replaced.
            label1.Text = sTitle;
        }

        // What ties this page to F2: its registry value, the key's default long-press action, its
        // short-press page and its rotation flag. FormSettingFun3LongPress overrides them for F3.
        protected virtual string RegistryName
        {
            get { return "F2L"; }
        }

        protected virtual string LongPressAction
        {
            get { return GlobalVar.GlobalVariable.FnKey.F2.Long; }
        }

        protected virtual void ShowShortPressForm()
        {
            FormMain.formSetting.formSettingFun2ShortPress.ShowForm();
        }

        protected virtual bool RotationFlag
        {
            get { return GlobalVar.GlobalVariable.RotationFlagFormSettingFun2L; }
            set { GlobalVar.GlobalVariable.RotationFlagFormSettingFun2L = value; }
        }

        protected override CreateParams CreateParams
        {
            get
            {
                // WS_EX_COMPOSITED makes Windows paint the window and its children bottom-to-top
                // with double buffering. WS_EX_TOOLWINDOW keeps the window off the taskbar and the
                // Alt+Tab list.
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;  // WS_EX_COMPOSITED
                cp.ExStyle |= 0x00000080;  // WS_EX_TOOLWINDOW
                return cp;
            }
        }

        public void ShowForm()
        {
            // Opacity is a fraction from 0 to 1, and WinForms clamps 100 to 1, so the form becomes
            // fully opaque. HideForm undoes these two steps in reverse order.
            this.Visible = true;
            Opacity = 100;
        }


        public void HideForm()
        {
            Opacity = 0;
            this.Visible = false;

        }

        void CheckPanelLayout()
        {
            // The first pass uses the current iFormWidth. The title strip is then checked against
            // the resulting Width. For example, if panelTitle.Right is 412 and Width is 400, the
            // width becomes 417 and the layout is applied again.
            HotTabDLL.InitinalLocationWidth(iFormWidth, this);
            if (panelTitle.Right > Width)
            {
                iFormWidth = panelTitle.Right + 5;
                HotTabDLL.InitinalLocationWidth(iFormWidth, this);
            }

            // Once the form is as tall as the primary screen's working area or taller, it is
            // stretched to the full screen height, including any taskbar area.
            if (Height >= System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height)
                Height = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height;
        }

        private void FormSettingFun2LongPress_Load(object sender, EventArgs e)
        {
            // The layout is settled before the panel colours and images are set below.
            CheckPanelLayout();

            // Stays true only if no panel Name equals the stored value. In that case the value is
            // taken as a program path.
            bool bCustomProgram = true;
            FormMain.registryHandler.RegistryRead(RegistryName, ref sAPName);

            for (int Index = 0; Index < 7; Index++)
            {
                // The registry value RegistryName holds either one of these panel Names or a full program
                // path, so panel Names are the stored format. Renaming a panel in the designer
                // breaks existing saved choices. The match is case-sensitive.
                if (panelCollection[Index].Name.Equals(sAPName))
                {
                    // Orange background plus the G_ image marks the selected panel. Label_Click
                    // and pictureBoxDel_Click use the same pairing.
                    panelCollection[Index].BackColor = System.Drawing.Color.DarkOrange;
                    bCustomProgram = false;

                    switch (panelCollection[Index].Name)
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
                    // Unselected panels get a black background and the plain image, which resets
                    // any earlier highlight.
                    panelCollection[Index].BackColor = System.Drawing.Color.Black;

                    switch (panelCollection[Index].Name)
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

            if (bCustomProgram)
            {
                // Shows just the program's file name. For example, a stored C:\Tools\app.exe shows
                // app. When a preset matched, labelComsumer keeps its designer text.
                labelComsumer.Text = Path.GetFileNameWithoutExtension(sAPName);

            }

        }

        private void backPic_Click(object sender, EventArgs e)
        {
            // Returns to the main settings page, which is shown before this page is hidden.
            FormMain.formSetting.ShowForm();
            HideForm();
        }




        private void Pic_MouseMove(object sender, MouseEventArgs e)
        {
            // The as-cast assumes this handler is attached only to PictureBox controls. It colours
            // the picture box itself, not its panel. Pic_MouseLeave restores black.
            PictureBox pictureBox = sender as PictureBox;

            pictureBox.BackColor = Color.DimGray;


        }

        private void Pic_MouseLeave(object sender, EventArgs e)
        {
            PictureBox pictureBox = sender as PictureBox;

            pictureBox.BackColor = Color.Black;
        }

        private void Label_Click(object sender, EventArgs e)
        {
            // Any other sender type leaves this at 0, which selects the first entry,
            // InternetExplorer.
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

            // One pass both selects and deselects. For example, a label with TabIndex 4 highlights
            // Calculator and blacks out the other six. A TabIndex of 7 or more matches no index,
            // so every panel goes black and nothing is written.
            for (int Index = 0; Index < 7; Index++)
            {
                if (iTabIndex == Index)
                {
                    panelCollection[Index].BackColor = Color.DarkOrange;
                    // The panel Name is the stored value, which the Load handler later matches
                    // against the panel names.
                    FormMain.registryHandler.RegistryWrite(RegistryName, panelCollection[Index].Name);
                    // A preset replaces any custom program, so the program name is cleared.
                    labelComsumer.Text = "";

                    switch (panelCollection[Index].Name)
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
                    panelCollection[Index].BackColor = Color.Black;

                    switch (panelCollection[Index].Name)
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
            // Virtual, so each subclass opens its own short-press page. This page is hidden after
            // the other page is shown.
            ShowShortPressForm();
            HideForm();

        }

        private void LongPressPic_Click(object sender, EventArgs e)
        {

        }

        private void pictureBoxSearch_Click(object sender, EventArgs e)
        {
            // If the dialog is cancelled, the stored value and the display are left as they are.
            if (openFileDlg.ShowDialog() == DialogResult.OK)
            {
                string sExePath = openFileDlg.FileName;
                // The full path is stored. It names no panel, so the Load handler will later show
                // it as a custom program.
                FormMain.registryHandler.RegistryWrite(RegistryName, sExePath);

                labelComsumer.Text = Path.GetFileNameWithoutExtension(sExePath);
                GlobalVar.GlobalVariable.DebugMessage("FileName", Path.GetFileNameWithoutExtension(sExePath), FormSettingDebug);

                // A custom program means no preset is selected, so every panel goes back to black
                // with its plain image.
                for (int Index = 0; Index < 7; Index++)
                {
                    panelCollection[Index].BackColor = Color.Black;

                    switch (panelCollection[Index].Name)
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

        private void pictureBoxDel_Click(object sender, EventArgs e)
        {
            // Every panel is reset to black at the start of its own step. At most one panel is
            // then highlighted again and written in the same pass.
            for (int Index = 0; Index < 7; Index++)
            {
                panelCollection[Index].BackColor = Color.Black;

                switch (panelCollection[Index].Name)
                {
                    case "InternetExplorer":
                        // This restores the default long-press action. The comparison ignores
                        // case. Only the panel whose name equals the default is written and
                        // highlighted. If the default names no panel, every panel stays black and
                        // RegistryName is left unchanged.
                        if(LongPressAction.ToUpper()==panelCollection[Index].Name.ToUpper())
                        {
                            FormMain.registryHandler.RegistryWrite(RegistryName, panelCollection[Index].Name);

                            panelCollection[Index].BackColor = Color.DarkOrange;
                            pictureBoxIE.Image = Properties.Resources.G_IE;
                        }
                        else
                            pictureBoxIE.Image = Properties.Resources.IE;
                       
                        break;
                    case "None":
                        if (LongPressAction.ToUpper() == panelCollection[Index].Name.ToUpper())
                        {
                            FormMain.registryHandler.RegistryWrite(RegistryName, panelCollection[Index].Name);

                            panelCollection[Index].BackColor = Color.DarkOrange;
                            pictureBoxNone.Image = Properties.Resources.G_None;
                        }
                        else
                            pictureBoxNone.Image = Properties.Resources.None;
                     
                        break;
                    case "Webcam":
                        if (LongPressAction.ToUpper() == panelCollection[Index].Name.ToUpper())
                        {
                            FormMain.registryHandler.RegistryWrite(RegistryName, panelCollection[Index].Name);
                            panelCollection[Index].BackColor = Color.DarkOrange;
                            pictureBoxCam.Image = Properties.Resources.G_Camera;
                        }
                        else
                            pictureBoxCam.Image = Properties.Resources.Camera0;
                      
                        break;
                    case "MUTE":
                        if (LongPressAction.ToUpper() == panelCollection[Index].Name.ToUpper())
                        {
                            FormMain.registryHandler.RegistryWrite(RegistryName, panelCollection[Index].Name);
                            panelCollection[Index].BackColor = Color.DarkOrange;
                            pictureBoxMute.Image = Properties.Resources.G_NO_Volume;
                        }
                        else
                            pictureBoxMute.Image = Properties.Resources.NO_Volume;
                     
                        break;
                    case "Calculator":
                        if (LongPressAction.ToUpper() == panelCollection[Index].Name.ToUpper())
                        {
                            FormMain.registryHandler.RegistryWrite(RegistryName, panelCollection[Index].Name);
                            panelCollection[Index].BackColor = Color.DarkOrange;
                            pictureBoxCal.Image = Properties.Resources.G_Caculator;
                        }
                        else
                            pictureBoxCal.Image = Properties.Resources.Caculator;
                      
                        break;
                    case "Notepad":
                        if (LongPressAction.ToUpper() == panelCollection[Index].Name.ToUpper())
                        {
                            FormMain.registryHandler.RegistryWrite(RegistryName, panelCollection[Index].Name);
                            panelCollection[Index].BackColor = Color.DarkOrange;
                            pictureBoxNote.Image = Properties.Resources.G_notepad;
                        }
                        else
                            pictureBoxNote.Image = Properties.Resources.notepad;
                      
                        break;
                    case "barcode":
                        if (LongPressAction.ToUpper() == panelCollection[Index].Name.ToUpper())
                        {
                            FormMain.registryHandler.RegistryWrite(RegistryName, panelCollection[Index].Name);
                            panelCollection[Index].BackColor = Color.DarkOrange;
                            pictureBoxBarCode.Image = Properties.Resources.G_BarCodeReader;
                        }
                        else
                            pictureBoxBarCode.Image = Properties.Resources.BarCodeReader;
                       
                        break;

                }
            }

            // Cleared in every case, even when the default names no panel and nothing was written.
            labelComsumer.Text = "";

        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // RotationFlag is shared state held in GlobalVar.GlobalVariable, and this timer polls
            // it. Clearing the flag afterwards means the relayout runs once for each time the flag
            // is set.
            if (RotationFlag == true)
            {
                bool bVisible = Visible;
                // The form is hidden while CheckPanelLayout resizes it, then restored to whatever
                // visibility it had before.
                Visible = false;
                CheckPanelLayout();
                Visible = bVisible;
                RotationFlag = false;
            }
        }

        private void pictureBox2_Click(object sender, EventArgs e)
        {
            // Closes the whole settings flow: the main settings page and this page are both
            // hidden, and neither is shown again here.
            FormMain.formSetting.HideForm();
            HideForm();
        }

   
    }
}
