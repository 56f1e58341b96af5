/*
 * Manages eight shortcut slots, numbered 0 to 7, each pairing an icon, a caption, a browse button
 * and a delete button, with every slot's executable path stored in the registry under the key
 * named after that slot's icon box, "PicIconBox0" to "PicIconBox7". The constructor fills the
 * slots from those keys. Browsing writes a new path and refreshes the slot, deleting writes a
 * single space and restores the placeholder, and clicking the icon, caption or panel reads the key
 * again and starts that path. Editing is allowed only when FormMain.isAdministrator is true;
 * launching is not gated. A one-second timer redoes the width layout whenever the shared rotation
 * flag is raised.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Win8Hottab.Properties;

namespace Win8Hottab
{
    public partial class FormShortCut : Form
    {
        /// <summary>
        /// Passed as the last argument of every DebugMessage call in this form.
        /// </summary>
        uint FormShortCutDebug = 0;
        /// <summary>
        /// Width handed to HotTabDLL.InitinalLocationWidth; CheckPanelLayout may enlarge it, and
        /// because it is a field the enlarged value is the starting point for every later relayout.
        /// </summary>
        int iFormWidth = 30;

        /// <summary>
        /// Builds the controls, loads the saved slots and starts hidden; the form is shown only
        /// through ShowForm.
        /// </summary>
        public FormShortCut()
        {
            InitializeComponent();
            // These styles together with WS_EX_COMPOSITED in CreateParams make the form paint
            // itself double-buffered, which limits flicker when many picture boxes redraw at once.
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            // Must run after InitializeComponent, because it writes into the slot labels and
            // picture boxes that InitializeComponent creates.
            IconImage_Initinal();
            this.Visible = false;
            // On systems where FormMain.IsWin8 is false, the form scales by DPI and grows to fit
            // its controls instead of keeping the fixed client size.
            if (!FormMain.IsWin8) //window 7
            {
                this.AutoScaleMode = AutoScaleMode.Dpi;
                this.AutoSize = true;
            }
        }

        /// <summary>
        /// Extends the window styles the base form asks for when its handle is created.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // Composited painting draws all child controls in one buffered pass.
                cp.ExStyle |= 0x2000000;    // WS_EX_COMPOSITED
                // A tool window does not get a taskbar button or an Alt+Tab entry, matching
                // ShowInTaskbar being false.
                cp.ExStyle |= 0x00000080; // WS_EX_TOOLWINDOW
                return cp;
            }

        }

        /// <summary>
        /// Makes the form visible first and then fully opaque; Form.Opacity treats any value of 1
        /// or more as full opacity, so 100 has the same effect as 1.
        /// </summary>
        public void ShowForm()
        {
            this.Visible = true;
            Opacity = 100;
        }

        /// <summary>
        /// Sets opacity to 0 before hiding, the reverse order of ShowForm.
        /// </summary>
        public void HideForm()
        {
            Opacity = 0;
            this.Visible = false;
        }

        //------------------BUTTON FUNCTION-------------------//
        private void pictureBoxSearch_Click(object sender, EventArgs e)
        {
            // Non-administrators get no dialog at all, so the saved slots cannot change.
            if (FormMain.isAdministrator == false)
                return;
            // Nothing happens when the dialog is cancelled; the debug message at the end is also
            // skipped.
            if (openFileDlg.ShowDialog() == DialogResult.OK)
            {
                string filename = openFileDlg.FileName;
                // The clicked browse box's name picks the slot, so these names must stay in step
                // with the case labels below.
                PictureBox pic = sender as PictureBox;
                Icon[] LargeIcons = null;

                // Case-insensitive test for ".EXE" anywhere in the chosen path; for example
                // "C:\Tools\app.exe" becomes "C:\TOOLS\APP.EXE" and passes, while a ".txt" path
                // gets the error box and no slot changes.
                if (filename.ToUpper().Contains(".EXE"))
                {
                    // Each case handles one slot in the same order: save the path, show the file
                    // name, then load the first large icon or fall back to the ShortCut
                    // placeholder.
                    switch (pic.Name)
                    {
                        case "picSearchIconBox0":
                            LargeIcons = null;
                            // The registry key is the icon box's name, the same key that
                            // IconImage_Initinal, IconBox_Click and labelInbox_Click read back.
                            FormMain.registryHandler.RegistryWrite(this.PicIconBox0.Name, filename);
                            labelInbox0.Text = Path.GetFileNameWithoutExtension(filename);
                            // Only the first icon is shown; for "C:\Tools\app.exe" the caption
                            // reads "app".
                            LargeIcons = IconHandler.IconHandler.IconsFromFile(filename,
                            IconHandler.IconSize.Large);
                            // An icon array of length 0 leaves the slot with the ShortCut
                            // placeholder instead of the previous program's icon.
                            if (LargeIcons.Length > 0)
                                PicIconBox0.Image = LargeIcons[0].ToBitmap();
                            else
                                PicIconBox0.Image = global::Win8Hottab.Properties.Resources.ShortCut;
                            break;
                        case "picSearchIconBox1":
                            LargeIcons = null;
                            FormMain.registryHandler.RegistryWrite(this.PicIconBox1.Name, filename);
                            labelInbox1.Text = Path.GetFileNameWithoutExtension(filename);
                            LargeIcons = IconHandler.IconHandler.IconsFromFile(filename,
                            IconHandler.IconSize.Large);
                            if (LargeIcons.Length > 0)
                                PicIconBox1.Image = LargeIcons[0].ToBitmap();
                            else
                                PicIconBox1.Image = global::Win8Hottab.Properties.Resources.ShortCut;
                            break;
                        case "picSearchIconBox2":
                            LargeIcons = null;
                            FormMain.registryHandler.RegistryWrite(this.PicIconBox2.Name, filename);
                            labelInbox2.Text = Path.GetFileNameWithoutExtension(filename);
                            LargeIcons = IconHandler.IconHandler.IconsFromFile(filename,
                            IconHandler.IconSize.Large);
                            if (LargeIcons.Length > 0)
                                PicIconBox2.Image = LargeIcons[0].ToBitmap();
                            else
                                PicIconBox2.Image = global::Win8Hottab.Properties.Resources.ShortCut;
                            break;
                        case "picSearchIconBox3":
                            LargeIcons = null;
                            FormMain.registryHandler.RegistryWrite(this.PicIconBox3.Name, filename);
                            labelInbox3.Text = Path.GetFileNameWithoutExtension(filename);
                            LargeIcons = IconHandler.IconHandler.IconsFromFile(filename,
                            IconHandler.IconSize.Large);
                            if (LargeIcons.Length > 0)
                                PicIconBox3.Image = LargeIcons[0].ToBitmap();
                            else
                                PicIconBox3.Image = global::Win8Hottab.Properties.Resources.ShortCut;
                            break;
                        case "picSearchIconBox4":
                            LargeIcons = null;
                            FormMain.registryHandler.RegistryWrite(this.PicIconBox4.Name, filename);
                            labelInbox4.Text = Path.GetFileNameWithoutExtension(filename);
                            LargeIcons = IconHandler.IconHandler.IconsFromFile(filename,
                            IconHandler.IconSize.Large);
                            if (LargeIcons.Length > 0)
                                PicIconBox4.Image = LargeIcons[0].ToBitmap();
                            else
                                PicIconBox4.Image = global::Win8Hottab.Properties.Resources.ShortCut;
                            break;
                        case "picSearchIconBox5":
                            LargeIcons = null;
                            FormMain.registryHandler.RegistryWrite(this.PicIconBox5.Name, filename);
                            labelInbox5.Text = Path.GetFileNameWithoutExtension(filename);
                            LargeIcons = IconHandler.IconHandler.IconsFromFile(filename,
                            IconHandler.IconSize.Large);
                            if (LargeIcons.Length > 0)
                                PicIconBox5.Image = LargeIcons[0].ToBitmap();
                            else
                                PicIconBox5.Image = global::Win8Hottab.Properties.Resources.ShortCut;
                            break;
                        case "picSearchIconBox6":
                            LargeIcons = null;
                            FormMain.registryHandler.RegistryWrite(this.PicIconBox6.Name, filename);
                            labelInbox6.Text = Path.GetFileNameWithoutExtension(filename);
                            LargeIcons = IconHandler.IconHandler.IconsFromFile(filename,
                            IconHandler.IconSize.Large);
                            if (LargeIcons.Length > 0)
                                PicIconBox6.Image = LargeIcons[0].ToBitmap();
                            else
                                PicIconBox6.Image = global::Win8Hottab.Properties.Resources.ShortCut;
                            break;
                        case "picSearchIconBox7":
                            LargeIcons = null;
                            FormMain.registryHandler.RegistryWrite(this.PicIconBox7.Name, filename);
                            labelInbox7.Text = Path.GetFileNameWithoutExtension(filename);
                            LargeIcons = IconHandler.IconHandler.IconsFromFile(filename,
                            IconHandler.IconSize.Large);
                            if (LargeIcons.Length > 0)
                                PicIconBox7.Image = LargeIcons[0].ToBitmap();
                            else
                                PicIconBox7.Image = global::Win8Hottab.Properties.Resources.ShortCut;
                            break;
                    }
                    // The slot shows a bitmap copy (ToBitmap), so the extracted icons are released.
                    if (LargeIcons != null)
                        foreach (Icon icon in LargeIcons)
                            icon.Dispose();
                }
                else
                    MessageBox.Show("Your file is not a executable file, try again !", "Error");
                // Logged for every accepted dialog result, including a path that failed the .EXE
                // test.
                GlobalVar.GlobalVariable.DebugMessage("FileName", Path.GetFileNameWithoutExtension(filename), FormShortCutDebug);
            }
        }

        /// <summary>
        /// The back button only hides the form; the slots and the registry are left as they are.
        /// </summary>
        private void backPic_Click(object sender, EventArgs e)
        {
            HideForm();
        }

        /// <summary>
        /// Layout runs on Load, once the form has its handle and final DPI scaling, rather than in
        /// the constructor.
        /// </summary>
        private void FormShortCut_Load(object sender, EventArgs e)
        {
            CheckPanelLayout();
        }

        /// <summary>
        /// Widens the form until both the back button and the first slot panel fit, leaving a
        /// 5-pixel margin on the right.
        /// </summary>
        private void CheckPanelLayout()
        {
            // First applies the current stored width; the checks below compare against the width
            // this produces.
            HotTabDLL.InitinalLocationWidth(iFormWidth, this);
            // At designer coordinates backPic.Right is 231 + 54 = 285, so a form narrower than
            // that becomes 290 wide.
            if (backPic.Right > this.Width)  //Unit less
            {
                // The new width is stored in the field so later relayouts begin from it.
                iFormWidth = backPic.Right + 5;     //unit = pix;
                HotTabDLL.InitinalLocationWidth(iFormWidth, this);
            }
            // panel0 spans 5 + 280 = 285 at designer coordinates, so it also asks for 290;
            // checking it after backPic means the larger of the two requirements wins.
            if (panel0.Right > this.Width)  //Unit less
            {
                iFormWidth = panel0.Right + 5;     //unit = pix;
                HotTabDLL.InitinalLocationWidth(iFormWidth, this);
            }
        }

        /// <summary>
        /// Runs every 1000 ms because timer1 is enabled with that interval; ticks do nothing until
        /// the shared rotation flag is set.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (GlobalVar.GlobalVariable.RotationFlagFormShortCut == true)
            {
                // Visibility is saved so a hidden form stays hidden and a shown one reappears
                // after the relayout.
                bool bVisible = this.Visible;
                this.Visible = false;
                CheckPanelLayout();
                this.Visible = bVisible;
                // Clearing the flag makes each raise of it cause exactly one relayout.
                GlobalVar.GlobalVariable.RotationFlagFormShortCut = false;
            }
        }

        //---------------------Ini -----------------------------------//
        private void IconImage_Initinal()
        {
            // Runs once from the constructor; for each slot it reads the saved path, and only if
            // File.Exists is true replaces the designer's "Empty" caption and placeholder icon
            // with the file's name and first large icon.
            string file_path = "";
            Icon[] LargeIcons = null;
            // file_path is passed by ref and reused for all eight reads.
            FormMain.registryHandler.RegistryRead("PicIconBox0", ref file_path);
            // A cleared slot holds a single space, and File.Exists(" ") is false, so a cleared
            // slot keeps showing "Empty" after a restart.
            if (File.Exists(file_path))
            {
                labelInbox0.Text = Path.GetFileNameWithoutExtension(file_path);
                LargeIcons = IconHandler.IconHandler.IconsFromFile(file_path,
                IconHandler.IconSize.Large);
                if (LargeIcons.Length > 0)
                    PicIconBox0.Image = LargeIcons[0].ToBitmap();
                else
                    PicIconBox0.Image = global::Win8Hottab.Properties.Resources.ShortCut;
            }
            // Reset before the next slot so each slot starts from no icons.
            LargeIcons = null;
            FormMain.registryHandler.RegistryRead("PicIconBox1", ref file_path);
            if (File.Exists(file_path))
            {
                labelInbox1.Text = Path.GetFileNameWithoutExtension(file_path);
                LargeIcons = IconHandler.IconHandler.IconsFromFile(file_path,
                IconHandler.IconSize.Large);
                if (LargeIcons.Length > 0)
                    PicIconBox1.Image = LargeIcons[0].ToBitmap();
                else
                    PicIconBox1.Image = global::Win8Hottab.Properties.Resources.ShortCut;
            }
            LargeIcons = null;
            FormMain.registryHandler.RegistryRead("PicIconBox2", ref file_path);
            if (File.Exists(file_path))
            {
                labelInbox2.Text = Path.GetFileNameWithoutExtension(file_path);
                LargeIcons = IconHandler.IconHandler.IconsFromFile(file_path,
                IconHandler.IconSize.Large);
                if (LargeIcons.Length > 0)
                    PicIconBox2.Image = LargeIcons[0].ToBitmap();
                else
                    PicIconBox2.Image = global::Win8Hottab.Properties.Resources.ShortCut;
            }
            LargeIcons = null;
            FormMain.registryHandler.RegistryRead("PicIconBox3", ref file_path);
            if (File.Exists(file_path))
            {
                labelInbox3.Text = Path.GetFileNameWithoutExtension(file_path);
                LargeIcons = IconHandler.IconHandler.IconsFromFile(file_path,
                IconHandler.IconSize.Large);
                if (LargeIcons.Length > 0)
                    PicIconBox3.Image = LargeIcons[0].ToBitmap();
                else
                    PicIconBox3.Image = global::Win8Hottab.Properties.Resources.ShortCut;
            }
            LargeIcons = null;
            FormMain.registryHandler.RegistryRead("PicIconBox4", ref file_path);
            if (File.Exists(file_path))
            {
                labelInbox4.Text = Path.GetFileNameWithoutExtension(file_path);
                LargeIcons = IconHandler.IconHandler.IconsFromFile(file_path,
                IconHandler.IconSize.Large);
                if (LargeIcons.Length > 0)
                    PicIconBox4.Image = LargeIcons[0].ToBitmap();
                else
                    PicIconBox4.Image = global::Win8Hottab.Properties.Resources.ShortCut;
            }
            LargeIcons = null;
            FormMain.registryHandler.RegistryRead("PicIconBox5", ref file_path);
            if (File.Exists(file_path))
            {
                labelInbox5.Text = Path.GetFileNameWithoutExtension(file_path);
                LargeIcons = IconHandler.IconHandler.IconsFromFile(file_path,
                IconHandler.IconSize.Large);
                if (LargeIcons.Length > 0)
                    PicIconBox5.Image = LargeIcons[0].ToBitmap();
                else
                    PicIconBox5.Image = global::Win8Hottab.Properties.Resources.ShortCut;
            }
            LargeIcons = null;
            FormMain.registryHandler.RegistryRead("PicIconBox6", ref file_path);
            if (File.Exists(file_path))
            {
                labelInbox6.Text = Path.GetFileNameWithoutExtension(file_path);
                LargeIcons = IconHandler.IconHandler.IconsFromFile(file_path,
                IconHandler.IconSize.Large);
                if (LargeIcons.Length > 0)
                    PicIconBox6.Image = LargeIcons[0].ToBitmap();
                else
                    PicIconBox6.Image = global::Win8Hottab.Properties.Resources.ShortCut;
            }
            LargeIcons = null;
            FormMain.registryHandler.RegistryRead("PicIconBox7", ref file_path);
            if (File.Exists(file_path))
            {
                labelInbox7.Text = Path.GetFileNameWithoutExtension(file_path);
                LargeIcons = IconHandler.IconHandler.IconsFromFile(file_path,
                IconHandler.IconSize.Large);
                if (LargeIcons.Length > 0)
                    PicIconBox7.Image = LargeIcons[0].ToBitmap();
                else
                    PicIconBox7.Image = global::Win8Hottab.Properties.Resources.ShortCut;
            }
        }

        /// <summary>
        /// Launches the program saved for the clicked icon box; launching needs no administrator
        /// check.
        /// </summary>
        private void IconBox_Click(object sender, EventArgs e)
        {
            PictureBox pic = sender as PictureBox;
            string file_path = "";
            // The key is read again at click time rather than cached, so a path saved by the
            // browse button takes effect at once.
            switch (pic.Name)
            {
                case "PicIconBox0":
                    FormMain.registryHandler.RegistryRead("PicIconBox0", ref file_path);
                    GlobalVar.GlobalVariable.DebugMessage("FilePath0", file_path, FormShortCutDebug);
                    break;
                case "PicIconBox1":
                    FormMain.registryHandler.RegistryRead("PicIconBox1", ref file_path);
                    GlobalVar.GlobalVariable.DebugMessage("FilePath1", file_path, FormShortCutDebug);
                    break;
                case "PicIconBox2":
                    FormMain.registryHandler.RegistryRead("PicIconBox2", ref file_path);
                    GlobalVar.GlobalVariable.DebugMessage("FilePath2", file_path, FormShortCutDebug);
                    break;
                case "PicIconBox3":
                    FormMain.registryHandler.RegistryRead("PicIconBox3", ref file_path);
                    GlobalVar.GlobalVariable.DebugMessage("FilePath3", file_path, FormShortCutDebug);
                    break;
                case "PicIconBox4":
                    FormMain.registryHandler.RegistryRead("PicIconBox4", ref file_path);
                    GlobalVar.GlobalVariable.DebugMessage("FilePath4", file_path, FormShortCutDebug);
                    break;
                case "PicIconBox5":
                    FormMain.registryHandler.RegistryRead("PicIconBox5", ref file_path);
                    GlobalVar.GlobalVariable.DebugMessage("FilePath5", file_path, FormShortCutDebug);
                    break;
                case "PicIconBox6":
                    FormMain.registryHandler.RegistryRead("PicIconBox6", ref file_path);
                    GlobalVar.GlobalVariable.DebugMessage("FilePath6", file_path, FormShortCutDebug);
                    break;
                case "PicIconBox7":
                    FormMain.registryHandler.RegistryRead("PicIconBox7", ref file_path);
                    GlobalVar.GlobalVariable.DebugMessage("FilePath7", file_path, FormShortCutDebug);
                    break;
            }
            // Any exception from Process.Start, for example from a cleared slot or a file that no
            // longer exists, is caught and logged as "NO"; the click then does nothing visible.
            try
            {
                Process.Start(file_path);
                GlobalVar.GlobalVariable.DebugMessage("FilePath", "OK", FormShortCutDebug);
            }
            catch(Exception )
            {
                GlobalVar.GlobalVariable.DebugMessage("FilePath", "NO", FormShortCutDebug);
            }
        }

        /// <summary>
        /// Handles clicks on a slot's caption and on the panel behind it, sharing one handler for
        /// the eight panels and the eight labels.
        /// </summary>
        private void labelInbox_Click(object sender, EventArgs e)
        {
            string sName = "";
            // For any other sender, sName stays empty, no case below matches, and file_path stays
            // "".
            if (sender is Panel)
            {
                Panel panel = sender as Panel;
                sName = panel.Name;
            }
            else if (sender is Label)
            {
                Label label = sender as Label;
                sName = label.Name;
            }
            string file_path = "";
            // A label and its panel map to the same key; for example both "labelInbox3" and
            // "panel3" read "PicIconBox3".
            switch (sName)
            {
                case "labelInbox0":
                case "panel0":
                    FormMain.registryHandler.RegistryRead("PicIconBox0", ref file_path);
                    break;
                case "labelInbox1":
                case "panel1":
                    FormMain.registryHandler.RegistryRead("PicIconBox1", ref file_path);
                    break;
                case "labelInbox2":
                case "panel2":
                    FormMain.registryHandler.RegistryRead("PicIconBox2", ref file_path);
                    break;
                case "labelInbox3":
                case "panel3":
                    FormMain.registryHandler.RegistryRead("PicIconBox3", ref file_path);
                    break;
                case "labelInbox4":
                case "panel4":
                    FormMain.registryHandler.RegistryRead("PicIconBox4", ref file_path);
                    break;
                case "labelInbox5":
                case "panel5":
                    FormMain.registryHandler.RegistryRead("PicIconBox5", ref file_path);
                    break;
                case "labelInbox6":
                case "panel6":
                    FormMain.registryHandler.RegistryRead("PicIconBox6", ref file_path);
                    break;
                case "labelInbox7":
                case "panel7":
                    FormMain.registryHandler.RegistryRead("PicIconBox7", ref file_path);
                    break;
            }
            // An empty or invalid path makes Process.Start throw; the exception is swallowed here
            // without a debug message, unlike in IconBox_Click.
            try
            {
                Process.Start(file_path);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Clears the clicked slot on screen and in the registry; like the browse button it is
        /// limited to administrators.
        /// </summary>
        private void pictureBoxDel_Click(object sender, EventArgs e)
        {
            if (FormMain.isAdministrator == false)
                return;
            PictureBox pic = sender as PictureBox;
            // A single space is stored as the empty value; IconImage_Initinal shows such a slot as
            // "Empty" because File.Exists(" ") is false.
            string sEmptySlot = " ";
            // The delete box's name selects the slot, so renaming a designer control without
            // updating its case label leaves that delete button doing nothing.
            switch (pic.Name)
            {
                case "pictureBoxDel0":
                    labelInbox0.Text = "Empty";
                    PicIconBox0.Image = global::Win8Hottab.Properties.Resources.ShortCut;
                    FormMain.registryHandler.RegistryWrite(this.PicIconBox0.Name, sEmptySlot);
                    break;
                case "pictureBoxDel1":
                    labelInbox1.Text = "Empty";
                    PicIconBox1.Image = global::Win8Hottab.Properties.Resources.ShortCut;
                    FormMain.registryHandler.RegistryWrite(this.PicIconBox1.Name, sEmptySlot);
                    break;
                case "pictureBoxDel2":
                    labelInbox2.Text = "Empty";
                    PicIconBox2.Image = global::Win8Hottab.Properties.Resources.ShortCut;
                    FormMain.registryHandler.RegistryWrite(this.PicIconBox2.Name, sEmptySlot);
                    break;
                case "pictureBoxDel3":
                    labelInbox3.Text = "Empty";
                    PicIconBox3.Image = global::Win8Hottab.Properties.Resources.ShortCut;
                    FormMain.registryHandler.RegistryWrite(this.PicIconBox3.Name, sEmptySlot);
                    break;
                case "pictureBoxDel4":
                    labelInbox4.Text = "Empty";
                    PicIconBox4.Image = global::Win8Hottab.Properties.Resources.ShortCut;
                    FormMain.registryHandler.RegistryWrite(this.PicIconBox4.Name, sEmptySlot);
                    break;
                case "pictureBoxDel5":
                    labelInbox5.Text = "Empty";
                    PicIconBox5.Image = global::Win8Hottab.Properties.Resources.ShortCut;
                    FormMain.registryHandler.RegistryWrite(this.PicIconBox5.Name, sEmptySlot);
                    break;
                case "pictureBoxDel6":
                    labelInbox6.Text = "Empty";
                    PicIconBox6.Image = global::Win8Hottab.Properties.Resources.ShortCut;
                    FormMain.registryHandler.RegistryWrite(this.PicIconBox6.Name, sEmptySlot);
                    break;
                case "pictureBoxDel7":
                    labelInbox7.Text = "Empty";
                    PicIconBox7.Image = global::Win8Hottab.Properties.Resources.ShortCut;
                    FormMain.registryHandler.RegistryWrite(this.PicIconBox7.Name, sEmptySlot);
                    break;
            }
        }
    }
}
