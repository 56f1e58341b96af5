/*
 * Shows the page where the user picks what a short press of Function 3 does: one of seven built-in
 * option panels, or any program chosen through a file dialog. Load reads the stored choice and
 * repaints the panels. A panel or label click, the search button and the delete button each write
 * a new choice and repaint every panel, giving the selected one a DarkOrange background and its G_
 * image and the rest black with their plain image. The back, long-press and cancel buttons move to
 * other pages by showing one form and hiding another. A one-second timer redoes the layout after a
 * screen rotation. The constructor must fill panelCollection before any of these handlers run.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Security.Principal;
using System.Management;
using Microsoft.Win32;
using Win8Hottab.Properties;


namespace Win8Hottab
{
    /// <summary>
    /// Settings page for the short press of the Function 3 key. The choice is kept under the
    /// registry value "F3S", which holds either the Name of one of the seven option panels or the
    /// full path of a program the user picked.
    /// </summary>
    public class FormSettingFun3ShortPress : Form
    {
        #region Private Field
        /// <summary>
        /// Passed as the last argument of GlobalVar.GlobalVariable.DebugMessage in the search
        /// handler; what the value controls is decided there.
        /// </summary>
        private uint FormSettingDebug = 1;
        private Label label1;
        private PictureBox backPic;
        /// <summary>
        /// Each option panel's Name is the exact string written to "F3S" and the string the switch
        /// cases test, so renaming a panel changes what is stored and stops old stored values from
        /// matching.
        /// </summary>
        private Panel InternetExplorer;
        private PictureBox pictureBoxIE;
        private Panel None;
        private PictureBox pictureBoxNone; 
        private Panel Webcam;
        private PictureBox pictureBoxCam;
        private Panel MUTE;
        private PictureBox pictureBoxMute;
        private Panel Calculator;
        private PictureBox pictureBoxCal;
        /// <summary>
        /// Slot order must match the TabIndex (0 to 6) given to each option panel and its label,
        /// because Label_Click turns the TabIndex of the clicked control into an index here.
        /// </summary>
        private Panel[] panelCollection = new Panel[7]; 
        private Label LabelIE;
        private Label labelNone;
        private Label labelCam;
        private Label labelMute;
        private PictureBox pictureBoxDel;
        private PictureBox pictureBoxSearch;
        private Panel Notepad;
        private PictureBox pictureBoxNote;
        private Label labelCal;
        private Label labelNote;
        /// <summary>
        /// Shows the file name of a custom program; it is emptied whenever a built-in option or the
        /// default is chosen.
        /// </summary>
        private Label labelComsumer;
        private Label label11;
        /// <summary>
        /// Its only use here is the search button; this file sets no Filter on it, so any file type
        /// can be chosen.
        /// </summary>
        private OpenFileDialog openFileDlg;
        /// <summary>
        /// Enabled with a 1000 ms interval inside InitializeComponent, so it ticks from
        /// construction onward, including while the form is hidden.
        /// </summary>
        private Timer timer1;
        /// <summary>
        /// Cancel button in the title bar; its handler hides the settings page as well as this one.
        /// </summary>
        private PictureBox pictureBox2;
        /// <summary>
        /// Thin white line stretched to 280 by 11 pixels, used as a separator in the customize
        /// area.
        /// </summary>
        private PictureBox pictureBox1;
        private Label label3;
        private Label label2;
        /// <summary>
        /// Switches to the long-press page for the same key; it shares its handler with label3
        /// under it.
        /// </summary>
        private PictureBox LongPressPic;
        /// <summary>
        /// Shows the highlighted G_Short_Press image to mark the current page, and its handler does
        /// nothing.
        /// </summary>
        private PictureBox ShortPressPic;
        private Label label5;

        /// <summary>
        /// Filled only by the registry read in Load. Later clicks write the registry directly and
        /// do not update this field, so it holds what was stored when the form loaded.
        /// </summary>
        private string sAPName = "";
        private Panel panel1;
        private Panel panel3;
        private Panel panel2;
        /// <summary>
        /// Holds the back button, the title and the cancel button; its right edge is the value
        /// CheckPanelLayout tests the form width against.
        /// </summary>
        private Panel panelTitle;

        /// <summary>
        /// Starting width passed to the layout helper. CheckPanelLayout raises it once the title
        /// panel no longer fits, and the larger value is kept for later layouts.
        /// </summary>
        private int iFormWidth = 30;

        /// <summary>
        /// Slot 6 of panelCollection; the constructor and BarcodeHide hide it on devices without an
        /// active barcode reader.
        /// </summary>
        private Panel barcode;
        private PictureBox pictureBoxBarCode;
        private Label labelBarCode;

        /// <summary>
        /// Holds timer1, which is created with this container, so Dispose releases the timer
        /// through it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion
        #region Private Method
        public FormSettingFun3ShortPress()
        {
            // Must run first: the panel fields are null until InitializeComponent creates them,
            // and the array below would otherwise hold nulls that the Load loop dereferences.
            InitializeComponent();
            // Each slot index equals the TabIndex of that panel and its label. Reordering these
            // lines without changing the TabIndex values would make a click highlight and store
            // the wrong option.
            panelCollection[0] = InternetExplorer;
            panelCollection[1] = None;
            panelCollection[2] = Webcam;
            panelCollection[3] = MUTE;
            panelCollection[4] = Calculator;
            panelCollection[5] = Notepad;
            panelCollection[6] = barcode;

            // UserPaint, AllPaintingInWmPaint and OptimizedDoubleBuffer are set together so the
            // form paints into an off-screen buffer and skips a separate background erase.
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);


            if (!FormMain.IsWin8)
            {
                this.AutoScaleMode = AutoScaleMode.Dpi;
                // The designer already sets Dpi scaling, so on systems other than Windows 8 the
                // added effect is AutoSize, which lets the form grow to hold every option panel.
                this.AutoSize = true;
            }
            // A hidden barcode panel stays in the collection, so the loops below still reset its
            // colour and image.
            if (GlobalVar.GlobalVariable.Device.BarCode.Active == false)
            {
                barcode.Visible = false;
            }

        }

        /// <summary>
        /// Hides the barcode option after construction with the same effect as the device check in
        /// the constructor; a hidden panel and its label can no longer be clicked.
        /// </summary>
        public void BarcodeHide()
        {
            barcode.Visible = false;
        }

        /// <summary>
        /// 0x02000000 is WS_EX_COMPOSITED, which paints the form and all its children
        /// double-buffered to reduce flicker. 0x00000080 is WS_EX_TOOLWINDOW, which keeps the
        /// window off the taskbar and out of Alt+Tab.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                // The extended-style bits are ORed into the base values, so the styles WinForms
                // already computed stay in place.
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;
                cp.ExStyle |= 0x00000080;
                return cp;
            }
        }
        public void ShowForm()
        {
            Visible = true;
            // Opacity runs from 0 to 1, and larger values are clamped, so 100 means fully opaque.
            Opacity = 100;
        }
        /// <summary>
        /// Used by the back, long-press and cancel handlers, each of which shows another page first
        /// and then calls this.
        /// </summary>
        public void HideForm()
        {
            // Opacity drops to 0 before the form is hidden, so the next ShowForm starts from a
            // transparent window until it sets Opacity again.
            Opacity = 0;
            Visible = false;
        }
        /// <summary>
        /// Applies the stored width. If the title panel's right edge falls outside the form, the
        /// width becomes that edge plus 5 pixels: for example, an edge at 308 gives 313. A form at
        /// least as tall as the working area is set to the full screen height.
        /// </summary>
        private void CheckPanelLayout()
        {
            // Hands the stored width and this form to the helper; the checks below read Width and
            // Height only after that call.
            HotTabDLL.InitinalLocationWidth(iFormWidth, this);
            if (panelTitle.Right > Width)
            {
                iFormWidth = panelTitle.Right + 5;
                HotTabDLL.InitinalLocationWidth(iFormWidth, this);
            }

            // The working area excludes the taskbar, while Bounds is the whole screen. On a
            // 1080-pixel screen with a 1040-pixel working area, any height of 1040 or more becomes
            // 1080.
            if (Height >= Screen.PrimaryScreen.WorkingArea.Height)
                Height = Screen.PrimaryScreen.Bounds.Height;
        }
        /// <summary>
        /// Restores the highlight from the registry. If "F3S" matches no panel Name, the value is
        /// treated as a custom program path and only its file name is shown.
        /// </summary>
        private void FormSettingFun3ShortPress_Load(object sender, EventArgs e)
        {
            // Runs the layout before the highlight is restored, so the first display already has
            // the corrected width.
            CheckPanelLayout();
            // Starts true and is cleared by any panel whose Name matches, so the custom label is
            // filled only when all seven comparisons fail.
            bool bCustomProgram = true;
            // If the value is empty, no panel matches and the custom label shows an empty name.
            FormMain.registryHandler.RegistryRead("F3S", ref sAPName);
            //置反顯示色且加反灰顯示文字
            for (int i = 0; i < 7; i++)
            {
                // This match is case-sensitive, unlike the reset handler, which compares in upper
                // case. A stored "mute" would therefore show as a custom entry.
                if (panelCollection[i].Name.Equals(sAPName) == true)
                {
                    // The designer starts Calculator in DarkOrange with G_Caculator. Load repaints
                    // every slot, so that starting look never outlives the first load.
                    panelCollection[i].BackColor = Color.DarkOrange;
                    bCustomProgram = false;
                    switch (panelCollection[i].Name)
                    {
                        case "InternetExplorer":
                            pictureBoxIE.Image = Resources.G_IE;
                            break;
                        case "None":
                            pictureBoxNone.Image = Resources.G_None;
                            break;
                        case "Webcam":
                            pictureBoxCam.Image = Resources.G_Camera;
                            break;
                        case "MUTE":
                            pictureBoxMute.Image = Resources.G_NO_Volume;
                            break;
                        case "Calculator":
                            pictureBoxCal.Image = Resources.G_Caculator;
                            break;
                        case "Notepad":
                            pictureBoxNote.Image = Resources.G_notepad;
                            break;
                        case "barcode":
                            pictureBoxBarCode.Image = Resources.G_BarCodeReader;
                            break;
                    }
                }
                else
                {
                    // Unmatched slots are reset to black with the plain image, which also clears
                    // any highlight left by the designer or an earlier choice.
                    panelCollection[i].BackColor = Color.Black;
                    switch (panelCollection[i].Name)
                    {
                        case "InternetExplorer":
                            pictureBoxIE.Image = Resources.IE;
                            break;
                        case "None":
                            pictureBoxNone.Image = Resources.None;
                            break;
                        case "Webcam":
                            pictureBoxCam.Image = Resources.Camera0;
                            break;
                        case "MUTE":
                            pictureBoxMute.Image = Resources.NO_Volume;
                            break;
                        case "Calculator":
                            pictureBoxCal.Image = Resources.Caculator;
                            break;
                        case "Notepad":
                            pictureBoxNote.Image = Resources.notepad;
                            break;
                        case "barcode":
                            pictureBoxBarCode.Image = Resources.BarCodeReader;
                            break;
                    }
                }
            }
            if (bCustomProgram)
            {
                // Shows only the bare name: a stored path such as C:\Tools\app.exe is shown as
                // app.
                labelComsumer.Text = Path.GetFileNameWithoutExtension(sAPName);
            }
        }
        /// <summary>
        /// Shows the parent settings page before hiding this one, so the user always sees one of
        /// the two pages.
        /// </summary>
        private void backPic_Click(object sender, EventArgs e)
        {
            FormMain.formSetting.ShowForm();
            HideForm();
        }

        /// <summary>
        /// Hover highlight. The cast requires that only PictureBox controls use this handler; any
        /// other sender type would throw InvalidCastException.
        /// </summary>
        private void Pic_MouseMove(object sender, MouseEventArgs e)
        {
            PictureBox pic = (PictureBox)sender;
            pic.BackColor = Color.DimGray;
        }

        /// <summary>
        /// Restores the black background that the hover handler replaced.
        /// </summary>
        private void Pic_MouseLeave(object sender, EventArgs e)
        {
            PictureBox pic = (PictureBox)sender;
            pic.BackColor = Color.Black;
        }

        /// <summary>
        /// Shared click handler for the option panels and their labels. The TabIndex of the sender
        /// picks the slot. Any other sender type leaves the index at 0.
        /// </summary>
        private void Label_Click(object sender, EventArgs e)
        {
            int iTabIndex = 0;
            if (sender is Panel)
            {
                Panel panel = (Panel)sender;
                // Example: clicking the Volume Mute label (TabIndex 3) gives slot 3, the MUTE
                // panel, so the string MUTE is written to the registry.
                iTabIndex = panel.TabIndex;
            }
            else if (sender is Label)
            {
                Label label = (Label)sender;
                iTabIndex = label.TabIndex;
            }

            // Only the matching slot is written to the registry. Every other slot is drawn
            // unselected, and the custom label is cleared.
            for (int i = 0; i < 7; i++)
            {
                // A TabIndex outside 0 to 6 matches no slot, so every panel is drawn unselected
                // and nothing is written to the registry.
                if (iTabIndex == i)
                {
                    panelCollection[i].BackColor = Color.DarkOrange;
                    // Stores the panel Name, not the label text. Load and the reset handler
                    // compare against these names.
                    FormMain.registryHandler.RegistryWrite("F3S", panelCollection[i].Name);
                    // A built-in choice replaces any custom program, so its name is removed from
                    // the display.
                    labelComsumer.Text = "";
                    switch (panelCollection[i].Name)
                    {
                        case "InternetExplorer":
                            pictureBoxIE.Image = Resources.G_IE;
                            break;
                        case "None":
                            pictureBoxNone.Image = Resources.G_None;
                            break;
                        case "Webcam":
                            pictureBoxCam.Image = Resources.G_Camera;
                            break;
                        case "MUTE":
                            pictureBoxMute.Image = Resources.G_NO_Volume;
                            break;
                        case "Calculator":
                            pictureBoxCal.Image = Resources.G_Caculator;
                            break;
                        case "Notepad":
                            pictureBoxNote.Image = Resources.G_notepad;
                            break;
                        case "barcode":
                            pictureBoxBarCode.Image = Resources.G_BarCodeReader;
                            break;
                    }
                }
                else
                {
                    // Each other slot is repainted even if it was not highlighted before, so the
                    // icons always agree with the one written value.
                    panelCollection[i].BackColor = Color.Black;
                    switch (panelCollection[i].Name)
                    {
                        case "InternetExplorer":
                            pictureBoxIE.Image = Resources.IE;
                            break;
                        case "None":
                            pictureBoxNone.Image = Resources.None;
                            break;
                        case "Webcam":
                            pictureBoxCam.Image = Resources.Camera0;
                            break;
                        case "MUTE":
                            pictureBoxMute.Image = Resources.NO_Volume;
                            break;
                        case "Calculator":
                            pictureBoxCal.Image = Resources.Caculator;
                            break;
                        case "Notepad":
                            pictureBoxNote.Image = Resources.notepad;
                            break;
                        case "barcode":
                            pictureBoxBarCode.Image = Resources.BarCodeReader;
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// This page is already the short-press page, so clicking the short-press icon or its label
        /// leaves the user here.
        /// </summary>
        private void ShortPressPic_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Moves to the sibling long-press page through FormMain.formSetting; it is shown before
        /// this page is hidden.
        /// </summary>
        private void LongPressPic_Click(object sender, EventArgs e)
        {
            FormMain.formSetting.formSettingFun3LongPress.ShowForm();
            HideForm();
        }
        /// <summary>
        /// A cancelled dialog changes nothing. On OK, the full path replaces any built-in choice
        /// and every panel is drawn unselected.
        /// </summary>
        private void pictureBoxSearch_Click(object sender, EventArgs e)
        {
            // ShowDialog is modal and blocks until the dialog closes; anything other than OK skips
            // the whole block.
            if (openFileDlg.ShowDialog() == DialogResult.OK)
            {
                string myFilePath = openFileDlg.FileName;
                // The full path is stored, so Load falls through to the custom branch and shows
                // only the file name.
                FormMain.registryHandler.RegistryWrite("F3S", myFilePath);
                labelComsumer.Text = Path.GetFileNameWithoutExtension(myFilePath);
                // Logs the chosen name; whether it is shown depends on the helper and the
                // FormSettingDebug value.
                GlobalVar.GlobalVariable.DebugMessage("FileName", Path.GetFileNameWithoutExtension(myFilePath), FormSettingDebug);
                // No built-in option applies once a program is chosen, so every slot returns to
                // black with its plain image.
                for (int i = 0; i < 7; i++)
                {
                    panelCollection[i].BackColor = Color.Black;
                    switch (panelCollection[i].Name)
                    {
                        case "InternetExplorer":
                            pictureBoxIE.Image = Resources.IE;
                            break;
                        case "None":
                            pictureBoxNone.Image = Resources.None;
                            break;
                        case "Webcam":
                            pictureBoxCam.Image = Resources.Camera0;
                            break;
                        case "MUTE":
                            pictureBoxMute.Image = Resources.NO_Volume;
                            break;
                        case "Calculator":
                            pictureBoxCal.Image = Resources.Caculator;
                            break;
                        case "Notepad":
                            pictureBoxNote.Image = Resources.notepad;
                            break;
                        case "barcode":
                            pictureBoxBarCode.Image = Resources.BarCodeReader;
                            break;

                    }
                }
               
            }
        }
        /// <summary>
        /// Restores the default taken from FnKey.F3.Short, using a case-insensitive match against
        /// the panel Names. The registry is written only when a panel matches. If the default names
        /// no panel, "F3S" keeps its old value and nothing is highlighted.
        /// </summary>
        private void pictureBoxDel_Click(object sender, EventArgs e)
        {
            // 清掉或只有一個,則加反灰顯示文字
            for (int i = 0; i < 7; i++)
            {
                // Every slot is first drawn black, so at most the one slot matching the default
                // turns orange.
                panelCollection[i].BackColor = Color.Black;
                switch (panelCollection[i].Name)
                {
                    case "InternetExplorer":
                        // Both sides are upper-cased, so a default of mute matches the MUTE panel.
                        // The write below stores the panel's exact Name, which Load's
                        // case-sensitive match then finds. FnKey.F3.Short must not be null, since
                        // ToUpper would throw.
                        if (GlobalVar.GlobalVariable.FnKey.F3.Short.ToUpper() == panelCollection[i].Name.ToUpper())
                        {
                            // When the default matches, this write replaces whatever was stored,
                            // including a custom program path.
                            FormMain.registryHandler.RegistryWrite("F3S", panelCollection[i].Name);
                            panelCollection[i].BackColor = Color.DarkOrange;
                            pictureBoxIE.Image = Resources.G_IE;
                        }
                        else
                        {
                            pictureBoxIE.Image = Resources.IE;
                        }
                        break;
                    case "None":
                        if (GlobalVar.GlobalVariable.FnKey.F3.Short.ToUpper() == panelCollection[i].Name.ToUpper())
                        {
                            FormMain.registryHandler.RegistryWrite("F3S", panelCollection[i].Name);
                            panelCollection[i].BackColor = Color.DarkOrange;
                            pictureBoxNone.Image = Resources.G_None;
                        }
                        else
                        {
                            pictureBoxNone.Image = Resources.None;
                        }
                        break;
                    case "Webcam":
                        if (GlobalVar.GlobalVariable.FnKey.F3.Short.ToUpper() == panelCollection[i].Name.ToUpper())
                        {
                            FormMain.registryHandler.RegistryWrite("F3S", panelCollection[i].Name);
                            panelCollection[i].BackColor = Color.DarkOrange;
                            pictureBoxCam.Image = Resources.G_Camera;
                        }
                        else
                        {
                            pictureBoxCam.Image = Resources.Camera0;
                        }
                        break;
                    case "MUTE":
                        if (GlobalVar.GlobalVariable.FnKey.F3.Short.ToUpper() == panelCollection[i].Name.ToUpper())
                        {
                            FormMain.registryHandler.RegistryWrite("F3S", panelCollection[i].Name);
                            panelCollection[i].BackColor = Color.DarkOrange;
                            pictureBoxMute.Image = Resources.G_NO_Volume;
                        }
                        else
                        {
                            pictureBoxMute.Image = Resources.NO_Volume;
                        }
                        break;
                    case "Calculator":
                        if (GlobalVar.GlobalVariable.FnKey.F3.Short.ToUpper() == panelCollection[i].Name.ToUpper())
                        {
                            FormMain.registryHandler.RegistryWrite("F3S", panelCollection[i].Name);
                            panelCollection[i].BackColor = Color.DarkOrange;
                            pictureBoxCal.Image = Resources.G_Caculator;
                        }
                        else
                        {
                            pictureBoxCal.Image = Resources.Caculator;
                        }
                        break;
                    case "Notepad":
                        if (GlobalVar.GlobalVariable.FnKey.F3.Short.ToUpper() == panelCollection[i].Name.ToUpper())
                        {
                            FormMain.registryHandler.RegistryWrite("F3S", panelCollection[i].Name);
                            panelCollection[i].BackColor = Color.DarkOrange;
                            pictureBoxNote.Image = Resources.G_notepad;
                        }
                        else
                        {
                            pictureBoxNote.Image = Resources.notepad;
                        }
                        break;
                    case "barcode":
                        if (GlobalVar.GlobalVariable.FnKey.F3.Short.ToUpper() == panelCollection[i].Name.ToUpper())
                        {
                            FormMain.registryHandler.RegistryWrite("F3S", panelCollection[i].Name);
                            panelCollection[i].BackColor = Color.DarkOrange;
                            pictureBoxBarCode.Image = Resources.G_BarCodeReader;
                        }
                        else
                        {
                            pictureBoxBarCode.Image = Resources.BarCodeReader;
                        }
                        break;
                }
            }
            // The custom program name is always cleared, even when no default panel matched.
            labelComsumer.Text = "";
        }
        /// <summary>
        /// Runs every 1000 ms and does work only when the rotation flag is set. The form is hidden
        /// while the layout is recomputed, and the flag is cleared afterwards so the layout runs
        /// once per rotation.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {   //目前關於函數重新計算每一顆按鈕的位置問題，先這樣解決。
            // The flag is set outside this file; the timer only polls it once a second.
            if (GlobalVar.GlobalVariable.RotationFlagFormSettingFun3S == true)
            {
                // The visibility is saved so a page that was hidden when the rotation happened
                // stays hidden after the layout.
                bool bVisible = this.Visible;
                this.Visible = false;
                CheckPanelLayout();
                this.Visible = bVisible;
                // Cleared after the layout finishes, so a second tick does not repeat the work
                // unless the flag is set again.
                GlobalVar.GlobalVariable.RotationFlagFormSettingFun3S = false;
            }
        }
        /// <summary>
        /// Closes the settings page as well as this page, instead of returning to it as the back
        /// arrow does.
        /// </summary>
        private void pictureBox2_Click(object sender, EventArgs e)
        {
            // Hides the parent page first and then this page, leaving neither settings page on
            // screen.
            FormMain.formSetting.HideForm();
            HideForm();
        }
        #endregion

        #region Foam Initialization
        /// <summary>
        /// 清理所有正在使用的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置受控資源則為 true，否則為 false。</param>
        protected override void Dispose(bool disposing)
        {
            // components is filled only when disposing is true and it exists; it holds timer1, so
            // disposing it stops and frees the timer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base Form disposes the child controls, including the option panels and the
            // pictures they show.
            base.Dispose(disposing);
        }

        #region Windows Form 設計工具產生的程式碼

        /// <summary>
        /// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器
        /// 修改這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            label1 = new System.Windows.Forms.Label();
            InternetExplorer = new System.Windows.Forms.Panel();
            pictureBoxIE = new System.Windows.Forms.PictureBox();
            LabelIE = new System.Windows.Forms.Label();
            None = new System.Windows.Forms.Panel();
            pictureBoxNone = new System.Windows.Forms.PictureBox();
            labelNone = new System.Windows.Forms.Label();
            Webcam = new System.Windows.Forms.Panel();
            pictureBoxCam = new System.Windows.Forms.PictureBox();
            labelCam = new System.Windows.Forms.Label();
            MUTE = new System.Windows.Forms.Panel();
            pictureBoxMute = new System.Windows.Forms.PictureBox();
            labelMute = new System.Windows.Forms.Label();
            Calculator = new System.Windows.Forms.Panel();
            pictureBoxCal = new System.Windows.Forms.PictureBox();
            labelCal = new System.Windows.Forms.Label();
            Notepad = new System.Windows.Forms.Panel();
            pictureBoxNote = new System.Windows.Forms.PictureBox();
            labelNote = new System.Windows.Forms.Label();
            labelComsumer = new System.Windows.Forms.Label();
            pictureBoxSearch = new System.Windows.Forms.PictureBox();
            pictureBoxDel = new System.Windows.Forms.PictureBox();
            backPic = new System.Windows.Forms.PictureBox();
            label11 = new System.Windows.Forms.Label();
            openFileDlg = new System.Windows.Forms.OpenFileDialog();
            timer1 = new System.Windows.Forms.Timer(this.components);
            pictureBox2 = new System.Windows.Forms.PictureBox();
            pictureBox1 = new System.Windows.Forms.PictureBox();
            label3 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            LongPressPic = new System.Windows.Forms.PictureBox();
            ShortPressPic = new System.Windows.Forms.PictureBox();
            label5 = new System.Windows.Forms.Label();
            panel1 = new System.Windows.Forms.Panel();
            panel3 = new System.Windows.Forms.Panel();
            panel2 = new System.Windows.Forms.Panel();
            panelTitle = new System.Windows.Forms.Panel();
            barcode = new System.Windows.Forms.Panel();
            pictureBoxBarCode = new System.Windows.Forms.PictureBox();
            labelBarCode = new System.Windows.Forms.Label();
            InternetExplorer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxIE)).BeginInit();
            None.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxNone)).BeginInit();
            Webcam.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxCam)).BeginInit();
            MUTE.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxMute)).BeginInit();
            Calculator.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxCal)).BeginInit();
            Notepad.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxNote)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxSearch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxDel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(backPic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(LongPressPic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ShortPressPic)).BeginInit();
            panel1.SuspendLayout();
            panel3.SuspendLayout();
            panel2.SuspendLayout();
            panelTitle.SuspendLayout();
            barcode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxBarCode)).BeginInit();
            SuspendLayout();
            // 
            // label1
            // 
            label1.BackColor = System.Drawing.Color.Black;
            label1.Dock = System.Windows.Forms.DockStyle.Fill;
            label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 27.75F);
            label1.ForeColor = System.Drawing.Color.White;
            label1.Location = new System.Drawing.Point(0, 0);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(303, 55);
            label1.TabIndex = 2;
            label1.Text = "Function 3";
            label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // InternetExplorer
            // 
            InternetExplorer.BackColor = System.Drawing.Color.Black;
            InternetExplorer.Controls.Add(pictureBoxIE);
            InternetExplorer.Controls.Add(LabelIE);
            InternetExplorer.Location = new System.Drawing.Point(5, 108);
            InternetExplorer.Name = "InternetExplorer";
            InternetExplorer.Size = new System.Drawing.Size(233, 55);
            InternetExplorer.TabIndex = 0;
            InternetExplorer.Click += new System.EventHandler(Label_Click);
            // 
            // pictureBoxIE
            // 
            pictureBoxIE.Image = Properties.Resources.IE;
            pictureBoxIE.Location = new System.Drawing.Point(0, 0);
            pictureBoxIE.Name = "pictureBoxIE";
            pictureBoxIE.Size = new System.Drawing.Size(55, 55);
            pictureBoxIE.TabIndex = 13;
            pictureBoxIE.TabStop = false;
            // 
            // LabelIE
            // 
            LabelIE.AutoSize = true;
            LabelIE.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            LabelIE.ForeColor = System.Drawing.Color.White;
            LabelIE.Location = new System.Drawing.Point(77, 15);
            LabelIE.Name = "LabelIE";
            LabelIE.Size = new System.Drawing.Size(149, 24);
            LabelIE.TabIndex = 0;
            LabelIE.Text = "Internet Explorer";
            LabelIE.Click += new System.EventHandler(Label_Click);
            // 
            // None
            // 
            None.Controls.Add(pictureBoxNone);
            None.Controls.Add(labelNone);
            None.Location = new System.Drawing.Point(5, 164);
            None.Name = "None";
            None.Size = new System.Drawing.Size(233, 55);
            None.TabIndex = 1;
            None.Click += new System.EventHandler(Label_Click);
            // 
            // pictureBoxNone
            // 
            pictureBoxNone.Image = Properties.Resources.None;
            pictureBoxNone.Location = new System.Drawing.Point(0, 0);
            pictureBoxNone.Name = "pictureBoxNone";
            pictureBoxNone.Size = new System.Drawing.Size(55, 55);
            pictureBoxNone.TabIndex = 14;
            pictureBoxNone.TabStop = false;
            // 
            // labelNone
            // 
            labelNone.AutoSize = true;
            labelNone.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            labelNone.ForeColor = System.Drawing.Color.White;
            labelNone.Location = new System.Drawing.Point(77, 15);
            labelNone.Name = "labelNone";
            labelNone.Size = new System.Drawing.Size(57, 24);
            labelNone.TabIndex = 1;
            labelNone.Text = "None";
            labelNone.Click += new System.EventHandler(Label_Click);
            // 
            // Webcam
            // 
            Webcam.Controls.Add(pictureBoxCam);
            Webcam.Controls.Add(labelCam);
            Webcam.Location = new System.Drawing.Point(5, 220);
            Webcam.Name = "Webcam";
            Webcam.Size = new System.Drawing.Size(233, 55);
            Webcam.TabIndex = 2;
            Webcam.Click += new System.EventHandler(Label_Click);
            // 
            // pictureBoxCam
            // 
            pictureBoxCam.Image = Properties.Resources.Camera0;
            pictureBoxCam.Location = new System.Drawing.Point(0, 0);
            pictureBoxCam.Name = "pictureBoxCam";
            pictureBoxCam.Size = new System.Drawing.Size(55, 55);
            pictureBoxCam.TabIndex = 15;
            pictureBoxCam.TabStop = false;
            // 
            // labelCam
            // 
            labelCam.AutoSize = true;
            labelCam.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            labelCam.ForeColor = System.Drawing.Color.White;
            labelCam.Location = new System.Drawing.Point(77, 15);
            labelCam.Name = "labelCam";
            labelCam.Size = new System.Drawing.Size(76, 24);
            labelCam.TabIndex = 2;
            labelCam.Text = "Camera";
            labelCam.Click += new System.EventHandler(Label_Click);
            // 
            // MUTE
            // 
            MUTE.Controls.Add(pictureBoxMute);
            MUTE.Controls.Add(labelMute);
            MUTE.Location = new System.Drawing.Point(5, 276);
            MUTE.Name = "MUTE";
            MUTE.Size = new System.Drawing.Size(233, 55);
            MUTE.TabIndex = 3;
            MUTE.Click += new System.EventHandler(Label_Click);
            // 
            // pictureBoxMute
            // 
            pictureBoxMute.Image = Properties.Resources.NO_Volume;
            pictureBoxMute.Location = new System.Drawing.Point(0, 0);
            pictureBoxMute.Name = "pictureBoxMute";
            pictureBoxMute.Size = new System.Drawing.Size(55, 55);
            pictureBoxMute.TabIndex = 16;
            pictureBoxMute.TabStop = false;
            // 
            // labelMute
            // 
            labelMute.AutoSize = true;
            labelMute.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            labelMute.ForeColor = System.Drawing.Color.White;
            labelMute.Location = new System.Drawing.Point(77, 15);
            labelMute.Name = "labelMute";
            labelMute.Size = new System.Drawing.Size(123, 24);
            labelMute.TabIndex = 3;
            labelMute.Text = "Volume Mute";
            labelMute.Click += new System.EventHandler(Label_Click);
            // 
            // Calculator
            // 
            Calculator.BackColor = System.Drawing.Color.DarkOrange;
            Calculator.Controls.Add(pictureBoxCal);
            Calculator.Controls.Add(labelCal);
            Calculator.Location = new System.Drawing.Point(5, 332);
            Calculator.Name = "Calculator";
            Calculator.Size = new System.Drawing.Size(233, 55);
            Calculator.TabIndex = 4;
            Calculator.Click += new System.EventHandler(Label_Click);
            // 
            // pictureBoxCal
            // 
            pictureBoxCal.Image = Properties.Resources.G_Caculator;
            pictureBoxCal.Location = new System.Drawing.Point(0, 0);
            pictureBoxCal.Name = "pictureBoxCal";
            pictureBoxCal.Size = new System.Drawing.Size(55, 55);
            pictureBoxCal.TabIndex = 17;
            pictureBoxCal.TabStop = false;
            // 
            // labelCal
            // 
            labelCal.AutoSize = true;
            labelCal.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            labelCal.ForeColor = System.Drawing.Color.White;
            labelCal.Location = new System.Drawing.Point(77, 15);
            labelCal.Name = "labelCal";
            labelCal.Size = new System.Drawing.Size(93, 24);
            labelCal.TabIndex = 4;
            labelCal.Text = "Calculator";
            labelCal.Click += new System.EventHandler(Label_Click);
            // 
            // Notepad
            // 
            Notepad.Controls.Add(pictureBoxNote);
            Notepad.Controls.Add(labelNote);
            Notepad.Location = new System.Drawing.Point(5, 388);
            Notepad.Name = "Notepad";
            Notepad.Size = new System.Drawing.Size(233, 55);
            Notepad.TabIndex = 5;
            Notepad.Click += new System.EventHandler(Label_Click);
            // 
            // pictureBoxNote
            // 
            pictureBoxNote.Image = Properties.Resources.notepad;
            pictureBoxNote.Location = new System.Drawing.Point(0, 0);
            pictureBoxNote.Name = "pictureBoxNote";
            pictureBoxNote.Size = new System.Drawing.Size(55, 55);
            pictureBoxNote.TabIndex = 17;
            pictureBoxNote.TabStop = false;
            // 
            // labelNote
            // 
            labelNote.AutoSize = true;
            labelNote.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            labelNote.ForeColor = System.Drawing.Color.White;
            labelNote.Location = new System.Drawing.Point(77, 15);
            labelNote.Name = "labelNote";
            labelNote.Size = new System.Drawing.Size(82, 24);
            labelNote.TabIndex = 5;
            labelNote.Text = "Notepad";
            labelNote.Click += new System.EventHandler(Label_Click);
            // 
            // labelComsumer
            // 
            labelComsumer.BackColor = System.Drawing.Color.DarkGray;
            labelComsumer.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            labelComsumer.Font = new System.Drawing.Font("Microsoft Sans Serif", 21.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            labelComsumer.Location = new System.Drawing.Point(5, 23);
            labelComsumer.Name = "labelComsumer";
            labelComsumer.Size = new System.Drawing.Size(280, 55);
            labelComsumer.TabIndex = 20;
            labelComsumer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pictureBoxSearch
            // 
            pictureBoxSearch.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            pictureBoxSearch.Image = Properties.Resources.magnify;
            pictureBoxSearch.Location = new System.Drawing.Point(180, 23);
            pictureBoxSearch.Name = "pictureBoxSearch";
            pictureBoxSearch.Size = new System.Drawing.Size(55, 55);
            pictureBoxSearch.TabIndex = 19;
            pictureBoxSearch.TabStop = false;
            pictureBoxSearch.Click += new System.EventHandler(pictureBoxSearch_Click);
            // 
            // pictureBoxDel
            // 
            pictureBoxDel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            pictureBoxDel.Image = Properties.Resources.Delete;
            pictureBoxDel.Location = new System.Drawing.Point(234, 23);
            pictureBoxDel.Name = "pictureBoxDel";
            pictureBoxDel.Size = new System.Drawing.Size(55, 55);
            pictureBoxDel.TabIndex = 18;
            pictureBoxDel.TabStop = false;
            pictureBoxDel.Click += new System.EventHandler(pictureBoxDel_Click);
            // 
            // backPic
            // 
            backPic.Dock = System.Windows.Forms.DockStyle.Left;
            backPic.Image = Properties.Resources.Left;
            backPic.Location = new System.Drawing.Point(0, 0);
            backPic.Name = "backPic";
            backPic.Size = new System.Drawing.Size(55, 55);
            backPic.TabIndex = 3;
            backPic.TabStop = false;
            backPic.Click += new System.EventHandler(backPic_Click);
            // 
            // label11
            // 
            label11.AutoSize = true;
            label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label11.ForeColor = System.Drawing.Color.White;
            label11.Location = new System.Drawing.Point(5, 80);
            label11.Name = "label11";
            label11.Size = new System.Drawing.Size(117, 24);
            label11.TabIndex = 21;
            label11.Text = "Short Press";
            // 
            // timer1
            // 
            timer1.Enabled = true;
            timer1.Interval = 1000;
            timer1.Tick += new System.EventHandler(timer1_Tick);
            // 
            // pictureBox2
            // 
            pictureBox2.Dock = System.Windows.Forms.DockStyle.Right;
            pictureBox2.Image = Properties.Resources.Cancel;
            pictureBox2.Location = new System.Drawing.Point(248, 0);
            pictureBox2.Name = "pictureBox2";
            pictureBox2.Size = new System.Drawing.Size(55, 55);
            pictureBox2.TabIndex = 23;
            pictureBox2.TabStop = false;
            pictureBox2.Click += new System.EventHandler(pictureBox2_Click);
            // 
            // pictureBox1
            // 
            pictureBox1.Image = Properties.Resources.WhiteLine;
            pictureBox1.Location = new System.Drawing.Point(5, 85);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new System.Drawing.Size(280, 11);
            pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            pictureBox1.TabIndex = 12;
            pictureBox1.TabStop = false;
            // 
            // label3
            // 
            label3.BackColor = System.Drawing.Color.Black;
            label3.Dock = System.Windows.Forms.DockStyle.Bottom;
            label3.ForeColor = System.Drawing.Color.White;
            label3.Location = new System.Drawing.Point(0, 58);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(70, 12);
            label3.TabIndex = 7;
            label3.Text = "Long Press";
            label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            label3.Click += new System.EventHandler(LongPressPic_Click);
            // 
            // label2
            // 
            label2.BackColor = System.Drawing.Color.Black;
            label2.Dock = System.Windows.Forms.DockStyle.Bottom;
            label2.ForeColor = System.Drawing.Color.White;
            label2.Location = new System.Drawing.Point(0, 58);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(70, 12);
            label2.TabIndex = 6;
            label2.Text = "Short Press";
            label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            label2.Click += new System.EventHandler(ShortPressPic_Click);
            // 
            // LongPressPic
            // 
            LongPressPic.Image = Properties.Resources.Long_Press;
            LongPressPic.Location = new System.Drawing.Point(7, 0);
            LongPressPic.Name = "LongPressPic";
            LongPressPic.Size = new System.Drawing.Size(55, 55);
            LongPressPic.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            LongPressPic.TabIndex = 1;
            LongPressPic.TabStop = false;
            LongPressPic.Click += new System.EventHandler(LongPressPic_Click);
            // 
            // ShortPressPic
            // 
            ShortPressPic.BackColor = System.Drawing.Color.Black;
            ShortPressPic.Image = Properties.Resources.G_Short_Press;
            ShortPressPic.Location = new System.Drawing.Point(7, 0);
            ShortPressPic.Name = "ShortPressPic";
            ShortPressPic.Size = new System.Drawing.Size(55, 55);
            ShortPressPic.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            ShortPressPic.TabIndex = 0;
            ShortPressPic.TabStop = false;
            ShortPressPic.Click += new System.EventHandler(ShortPressPic_Click);
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label5.ForeColor = System.Drawing.Color.White;
            label5.Location = new System.Drawing.Point(3, 0);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(73, 16);
            label5.TabIndex = 28;
            label5.Text = "Customize:";
            // 
            // panel1
            // 
            panel1.Controls.Add(panel3);
            panel1.Controls.Add(panel2);
            panel1.Controls.Add(label5);
            panel1.Controls.Add(pictureBox1);
            panel1.Controls.Add(pictureBoxDel);
            panel1.Controls.Add(pictureBoxSearch);
            panel1.Controls.Add(labelComsumer);
            panel1.Location = new System.Drawing.Point(5, 500);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(300, 200);
            panel1.TabIndex = 35;
            // 
            // panel3
            // 
            panel3.Controls.Add(label3);
            panel3.Controls.Add(LongPressPic);
            panel3.Location = new System.Drawing.Point(100, 100);
            panel3.Name = "panel3";
            panel3.Size = new System.Drawing.Size(70, 70);
            panel3.TabIndex = 30;
            // 
            // panel2
            // 
            panel2.Controls.Add(label2);
            panel2.Controls.Add(ShortPressPic);
            panel2.Location = new System.Drawing.Point(5, 100);
            panel2.Name = "panel2";
            panel2.Size = new System.Drawing.Size(70, 70);
            panel2.TabIndex = 29;
            // 
            // panelTitle
            // 
            panelTitle.Controls.Add(backPic);
            panelTitle.Controls.Add(pictureBox2);
            panelTitle.Controls.Add(label1);
            panelTitle.Location = new System.Drawing.Point(5, 15);
            panelTitle.Name = "panelTitle";
            panelTitle.Size = new System.Drawing.Size(303, 55);
            panelTitle.TabIndex = 36;
            // 
            // barcode
            // 
            barcode.Controls.Add(pictureBoxBarCode);
            barcode.Controls.Add(labelBarCode);
            barcode.Location = new System.Drawing.Point(5, 444);
            barcode.Name = "barcode";
            barcode.Size = new System.Drawing.Size(233, 55);
            barcode.TabIndex = 6;
            barcode.Click += new System.EventHandler(Label_Click);
            // 
            // pictureBoxBarCode
            // 
            pictureBoxBarCode.Image = Properties.Resources.BarCodeReader;
            pictureBoxBarCode.Location = new System.Drawing.Point(0, 0);
            pictureBoxBarCode.Name = "pictureBoxBarCode";
            pictureBoxBarCode.Size = new System.Drawing.Size(55, 55);
            pictureBoxBarCode.TabIndex = 17;
            pictureBoxBarCode.TabStop = false;
            // 
            // labelBarCode
            // 
            labelBarCode.AutoSize = true;
            labelBarCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            labelBarCode.ForeColor = System.Drawing.Color.White;
            labelBarCode.Location = new System.Drawing.Point(77, 15);
            labelBarCode.Name = "labelBarCode";
            labelBarCode.Size = new System.Drawing.Size(84, 24);
            labelBarCode.TabIndex = 6;
            labelBarCode.Text = "BarCode";
            labelBarCode.Click += new System.EventHandler(Label_Click);
            // 
            // FormSettingFun3ShortPress
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            AutoScroll = true;
            BackColor = System.Drawing.Color.Black;
            ClientSize = new System.Drawing.Size(350, 709);
            ControlBox = false;
            Controls.Add(barcode);
            Controls.Add(panelTitle);
            Controls.Add(panel1);
            Controls.Add(Notepad);
            Controls.Add(Calculator);
            Controls.Add(MUTE);
            Controls.Add(Webcam);
            Controls.Add(None);
            Controls.Add(InternetExplorer);
            Controls.Add(label11);
            DoubleBuffered = true;
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FormSettingFun3ShortPress";
            ShowIcon = false;
            ShowInTaskbar = false;
            Text = "FormSettingFun1";
            TopMost = true;
            Load += new System.EventHandler(FormSettingFun3ShortPress_Load);
            InternetExplorer.ResumeLayout(false);
            InternetExplorer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxIE)).EndInit();
            None.ResumeLayout(false);
            None.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxNone)).EndInit();
            Webcam.ResumeLayout(false);
            Webcam.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxCam)).EndInit();
            MUTE.ResumeLayout(false);
            MUTE.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxMute)).EndInit();
            Calculator.ResumeLayout(false);
            Calculator.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxCal)).EndInit();
            Notepad.ResumeLayout(false);
            Notepad.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxNote)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxSearch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxDel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(backPic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(LongPressPic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ShortPressPic)).EndInit();
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            panel3.ResumeLayout(false);
            panel2.ResumeLayout(false);
            panelTitle.ResumeLayout(false);
            barcode.ResumeLayout(false);
            barcode.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxBarCode)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        #endregion
    }
}
