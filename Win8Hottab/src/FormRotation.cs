/*
 * Shows a borderless, topmost, 90-pixel-wide tool window with four screen-rotation buttons, a back
 * button and an auto-rotation toggle. The manual buttons read the current OS direction through
 * HotTabDLL, add a fixed number of quarter turns and call HotKey_ScreenRotation with the resulting
 * angle. A form timer polls the accelerometer when a sensor hub exists, auto rotation is on and
 * IsWindows7 is set. It maps the tilt to one of four states and rotates only when that state
 * changes. The auto-rotation setting is shared through GlobalVar.GlobalVariable.autoRotationFlag
 * and persisted in the registry value "AutoRotationCtrl", which also blocks the manual buttons.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace Win8Hottab
{
    public class FormRotation : Form
    {
        /*****  public, private, internal, static, const members  *****/
        private uint iOSDirection;
        /// <summary>
        /// Degree values indexed by quarter-turn count; directLabelShow reads them starting from
        /// the current direction and wraps around.
        /// </summary>
        private List<int> angles = new List<int> { 0, 90, 180, 270 };
        private Label label1;
        private PictureBox backPic;
        /// <summary>
        /// Filled through the ref argument of RegistryRead and compared with "True" by
        /// CheckAutoRotationCtrl.
        /// </summary>
        private String sAutoRotationCtrl = "";
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Timer timer1;
        private PictureBox rotationUP;
        private PictureBox rotationLEFT;
        private PictureBox rotationDOWN;
        private PictureBox rotationRIGHT;
        private PictureBox picRoation;
        private Label labelRoation;
        private Panel panel1;
        private Panel panel2;
        private Panel panel3;
        private Panel panel4;
        private Panel panel5;
        private Panel AutoRotationPanel;
        private Panel panel7;

        /// <summary>
        /// Copies of the last successful accelerometer reading, written at the end of each
        /// successful read in timer1_Tick.
        /// </summary>
        double gx = 0.0f;
        double gy = 0.0f;
        double gz = 0.0f;
        /// <summary>
        /// Holds -1 until the first tilt passes a threshold; after that, 0 to 3 stand for 0, 90,
        /// 180 and 270 degrees.
        /// </summary>
        int sensorRotationState = -1;
        /// <summary>
        /// The last state that was acted on. It starts at 4, which differs from -1 and from 0 to 3,
        /// so the first successful read always takes the change branch.
        /// </summary>
        int tempRotationState = 4;

        /*****  Constructor/Destructor  *****/
        public FormRotation()
        {
            //
            // WinForm Contructor
            //
            InitializeComponent();

            // Without auto-rotation support the toggle panel is hidden and the global flag is left
            // untouched. Otherwise the flag is loaded from the registry and the icons are synced
            // to it.
            if (GlobalVar.GlobalVariable.AutoRotationSupport == 0)
            {
                AutoRotationPanel.Visible = false;
            }
            else
            {
                GlobalVar.GlobalVariable.autoRotationFlag = CheckAutoRotationCtrl();//auto rotation
                // This also writes the flag back to the registry and, when IsWindows7 is set, sets
                // the rotation lock to match.
                CheckAutoRotationIcon(GlobalVar.GlobalVariable.autoRotationFlag);//auto rotation
            }
            //
            //Compatible between windows 8 and windows blue
            //
            if (!FormMain.IsWin8)
            {
                // On non-Win8 systems the form additionally grows to fit its content, after the
                // designer layout has been applied.
                this.AutoScaleMode = AutoScaleMode.Dpi;
                this.AutoSize = true;
            }
        }
        /*****  override function  *****/
        protected override CreateParams CreateParams
        {
            get
            {
                // The composited style paints child controls double-buffered to cut flicker; the
                // tool-window style keeps the form out of the Alt+Tab list.
                CreateParams cp = base.CreateParams;
                cp.ExStyle = cp.ExStyle | 0x2000000; //WS_EX_COMPOSITED                                                                
                cp.ExStyle |= 0x00000080;//WS_EX_TOOLWINDOW
                return cp;
            }
        }
        /*****  public function  *****/
        public void ShowForm()
        {
            this.Visible = true;
            // Form.Opacity is a value from 0 to 1, so 100 is clamped to fully opaque.
            Opacity = 100;
        }
        public void HideForm()
        {
            // Opacity drops to 0 before the form is hidden, so it is already invisible when the
            // window state changes.
            Opacity = 0;
            this.Visible = false;
        }
        /*****  event handling process  *****/
        private void FormRotation_Load(object sender, EventArgs e)
        {
            // Positions and sizes the form at width 90 through HotTabDLL, then fills the angle
            // labels from the current direction.
            HotTabDLL.InitinalLocationWidth(90,this);
            directLabelShow();
        }
        private void backPic_Click(object sender, EventArgs e)
        {
            // Only hides the form. The timer belongs to the form's components, so it keeps ticking
            // while the form is hidden.
            HideForm();
        }
        private void timer1_Tick(object sender, EventArgs e)
        {
            Boolean bAccelerometerRead = false;
            double fGx = 0, fGy = 0, fGz = 0;;
            // rotationFlag is set outside this form and refreshes the labels and layout once. It
            // is then cleared, so later ticks skip the refresh until it is set again.
            if (GlobalVar.GlobalVariable.rotationFlag)
            {
                directLabelShow();
                HotTabDLL.InitinalLocationWidth(90, this);
                GlobalVar.GlobalVariable.rotationFlag = false;//only refresh once when using the auto rotation ,not manual control
            }

            /************************************/
            /*****  auto rotation process   *****/
            /************************************/
            if (FormMain.IsSensorHubExist && GlobalVar.GlobalVariable.autoRotationFlag && HotTabWMIInformation.IsWindows7)
            {
                // No sensor read during S3. bAccelerometerRead stays false and the tick does nothing more.
                if (!FormMain.bS3Status)
                {
                    // Returns false when the read fails, and then the tick does nothing more.
                    bAccelerometerRead = HotTabDLL.GetAccelerometer(out fGx, out fGy, out fGz);
                }

                if (bAccelerometerRead)
                {
                    /**** fGx, fGy and fGz calculation:  ****/
                    /**** tablet landscape mode--the normal orientation where the L(ogo) is on the right, speaker on the left ****/
                    /**** tablet landscape(flip) mode--the "upside down" orientation where the L(ogo) is on the left, speaker on the right ****/
                    /**** tablet portrait mode--the normal orientation where the L(ogo) is on top, speaker at bottom ****/
                    /**** tablet portrait(flip) mode--the "upside down" orientation where L(ogo) is at bottom, speaker at top ****/
                    // 1  Landscape:        currenrt,      0              -1            0
                    // 2  Landscape(flip):  currenrt,      0               1            0
                    // 3  Portrait:         currenrt,     -1               0            0
                    // 4  Portrait(flip):   currenrt,      1               0            0

                    if (GlobalVar.GlobalVariable.autoRotationFlag)
                    {
                        // Y is tested before X, so Y wins when both axes pass 0.55. When neither
                        // passes, sensorRotationState keeps its old value and nothing turns. For example, fGy =
                        // -0.7 gives 0 degrees and fGx = 0.6 gives 90.
                        if (fGy < -0.55)
                        {
                            sensorRotationState = 0;
                        }
                        else if (fGy > 0.55)
                        {
                            sensorRotationState = 2;
                        }
                        else if (fGx < -0.55)
                        {
                            sensorRotationState = 3;
                        }
                        else if (fGx > 0.55)
                        {
                            sensorRotationState = 1;
                        }

                        // Rotation runs only when the orientation changes, not on every tick. If
                        // sensorRotationState is still -1, the message is still posted but the switch below matches
                        // no case.
                        if (tempRotationState != sensorRotationState)
                        {
                            try
                            {
                                // Posts message 0x8011 to the window titled "FormMain" before
                                // rotating. Any exception is swallowed, so rotation still proceeds
                                // without it.
                                int winHendle = HotTabDLL.FindWindow(null, "FormMain");
                                HotTabDLL.PostMessage(winHendle, 0x8011, 0, 0);
                            }
                            catch
                            {
                            }

                            // The state is recorded before rotating, so later ticks with the same
                            // tilt skip this branch even if the rotation call had no effect.
                            tempRotationState = sensorRotationState;
                            // State to angle: 0 gives 0, 1 gives 90, 2 gives 180 and 3 gives 270,
                            // the same order as the angles list.
                            switch (sensorRotationState)
                            {
                                case 0:
                                    HotTabDLL.HotKey_ScreenRotation(0);
                                    break;
                                case 1:
                                    HotTabDLL.HotKey_ScreenRotation(90);
                                    break;
                                case 2:
                                    HotTabDLL.HotKey_ScreenRotation(180);
                                    break;
                                case 3:
                                    HotTabDLL.HotKey_ScreenRotation(270);
                                    break;
                            }
                        }
                    }

                    gx = fGx;
                    gy = fGy;
                    gz = fGz;
                }
                else
                {
                    //err
                }
            }
        }

        /// <summary>
        /// Labels the four buttons with the absolute angle each one produces. label2 through label5
        /// add 0, 1, 2 and 3 quarter turns to the current direction, matching the offsets used by
        /// the Up, Left, Down and Right handlers.
        /// </summary>
        private void directLabelShow()
        {
            // If the direction read fails, the labels keep their previous text.
            if (HotTabDLL.OK1_Current_OSDirection(out iOSDirection))
            {
                // Each label gets the absolute angle its button will turn to, counted from the
                // current direction. With iOSDirection = 1 the labels read 90, 180, 270, 0. A value
                // outside 0 to 3 leaves the labels unchanged.
                switch (iOSDirection)
                {
                    case 0:
                        label2.Text = angles[0].ToString();
                        label3.Text = angles[1].ToString();
                        label4.Text = angles[2].ToString();
                        label5.Text = angles[3].ToString();
                        break;
                    case 1:
                        label2.Text = angles[1].ToString();
                        label3.Text = angles[2].ToString();
                        label4.Text = angles[3].ToString();
                        label5.Text = angles[0].ToString();
                        break;
                    case 2:
                        label2.Text = angles[2].ToString();
                        label3.Text = angles[3].ToString();
                        label4.Text = angles[0].ToString();
                        label5.Text = angles[1].ToString();
                        break;
                    case 3:
                        label2.Text = angles[3].ToString();
                        label3.Text = angles[0].ToString();
                        label4.Text = angles[1].ToString();
                        label5.Text = angles[2].ToString();
                        break;
                }

            }
        }

        /// <summary>
        /// The Up button adds zero turns, so it only re-reads the current direction and rotates
        /// nothing. Unlike the other buttons, it does not hide the form.
        /// </summary>
        private void rotationUP_Click(object sender, EventArgs e)
        {
            // Manual rotation is blocked whenever the registry says auto rotation is on. The
            // registry is read on every click, not the global flag.
            if (CheckAutoRotationCtrl())
                return;

            if (FormCameraFullScreenParallel.formCameraFullScreen != null)
                MessageBox.Show(" Do not allow rotation when uses camera!!!");
            else
                HotTabDLL.OK1_Current_OSDirection(out iOSDirection);
        }

        private void rotationLEFT_Click(object sender, EventArgs e)
        {
            if (CheckAutoRotationCtrl())
                return;

            if (FormCameraFullScreenParallel.formCameraFullScreen != null)
                MessageBox.Show(" Do not allow rotation when uses camera!!!");
            else
            {
                // The form is hidden before the direction read, so it disappears even when the
                // read fails and no rotation happens.
                this.Visible = false;

                if (HotTabDLL.OK1_Current_OSDirection(out iOSDirection))
                {
                    // Adds one quarter turn and wraps modulo 4. With iOSDirection = 3: 3 + 1 = 4, which
                    // becomes 0, so the screen turns to 0 degrees.
                    iOSDirection++;
                    if (iOSDirection > 3)
                        iOSDirection -= 4;
                    // Yields 0, 90, 180 or 270, since iOSDirection has been wrapped into 0 to 3.
                    HotTabDLL.HotKey_ScreenRotation(iOSDirection * 90);
                }
            }
        }

        private void rotationDOWN_Click(object sender, EventArgs e)
        {
            if (CheckAutoRotationCtrl())
                return;

            if (FormCameraFullScreenParallel.formCameraFullScreen != null)
                MessageBox.Show(" Do not allow rotation when uses camera!!!");
            else
            {
                this.Visible = false;

                if (HotTabDLL.OK1_Current_OSDirection(out iOSDirection))
                {
                    // Adds a half turn. With iOSDirection = 3: 3 + 2 = 5, which becomes 1, so the screen
                    // turns to 90 degrees.
                    iOSDirection += 2;
                    if (iOSDirection > 3)
                        iOSDirection -= 4;
                    HotTabDLL.HotKey_ScreenRotation(iOSDirection * 90);
                }
            }
        }

        private void rotationRIGHT_Click(object sender, EventArgs e)
        {
            if (CheckAutoRotationCtrl())
                return;

            if (FormCameraFullScreenParallel.formCameraFullScreen != null)
                MessageBox.Show(" Do not allow rotation when uses camera!!!");
            else
            {
                // Same flow as the Left button, but with a three-quarter-turn offset.
                this.Visible = false;

                if (HotTabDLL.OK1_Current_OSDirection(out iOSDirection))
                {
                    // Adds three quarter turns. With iOSDirection = 2: 2 + 3 = 5, which becomes 1, so the
                    // screen turns to 90 degrees.
                    iOSDirection += 3;
                    if (iOSDirection > 3)
                        iOSDirection -= 4;
                    HotTabDLL.HotKey_ScreenRotation(iOSDirection * 90);
                }
            }
        }

        /************************************/
        /***     AutoRotation functions   ***/
        /************************************/
        private void picOnOff_Click(object sender, EventArgs e)
        {
            //change auto-rotation flag
            GlobalVar.GlobalVariable.autoRotationFlag = !GlobalVar.GlobalVariable.autoRotationFlag;
            // Applies the new flag, which also saves it to the registry as "True" or "False" for
            // CheckAutoRotationCtrl and the next start.
            CheckAutoRotationIcon(GlobalVar.GlobalVariable.autoRotationFlag);
        }

        /// <summary>
        /// Returns true only when auto rotation is supported and the stored string is exactly
        /// "True"; the comparison is ordinal and case-sensitive.
        /// </summary>
        private Boolean CheckAutoRotationCtrl()
        {
            if(GlobalVar.GlobalVariable.AutoRotationSupport==0)
                return false;

            FormMain.registryHandler.RegistryRead("AutoRotationCtrl",ref sAutoRotationCtrl);
            if (sAutoRotationCtrl.Equals("True"))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Persists the flag, swaps the toggle icon and the four arrow images, and, when IsWindows7
        /// is set, passes 0 to WinIO_SetRotationLock when enabling and 1 when disabling.
        /// </summary>
        private void CheckAutoRotationIcon(Boolean en)
        {
            if (en)
            {
                // With auto rotation on, the arrows switch to the N-prefixed image set, while the
                // click handlers ignore presses.
                FormMain.registryHandler.RegistryWrite("AutoRotationCtrl", "True");
                picRoation.Image = Win8Hottab.Properties.Resources.G_Rotation;
                if (HotTabWMIInformation.IsWindows7)
                {
                    HotTabDLL.WinIO_SetRotationLock(0);
                }
                rotationUP.Image = Win8Hottab.Properties.Resources.NUp;
                rotationLEFT.Image = Win8Hottab.Properties.Resources.NLeft;
                rotationDOWN.Image = Win8Hottab.Properties.Resources.NDown;
                rotationRIGHT.Image = Win8Hottab.Properties.Resources.NRight;
            }
            else
            {
                FormMain.registryHandler.RegistryWrite("AutoRotationCtrl", "False");
                picRoation.Image = Win8Hottab.Properties.Resources.Auto_Rotation;
                if (HotTabWMIInformation.IsWindows7)
                {
                    HotTabDLL.WinIO_SetRotationLock(1);
                }
                rotationUP.Image = Win8Hottab.Properties.Resources.Up;
                rotationLEFT.Image = Win8Hottab.Properties.Resources.Left;
                rotationDOWN.Image = Win8Hottab.Properties.Resources.Down;
                rotationRIGHT.Image = Win8Hottab.Properties.Resources.Right;
            }
        }

        /*****  Dispose Duty  *****/
        //
        // Clean resouse that has been used
        //
        private IContainer components = null;
        /// <summary>
        /// components owns timer1, so disposing the form also disposes the timer and stops sensor
        /// polling.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Win Form Designer generated code

        //
        // initinal controls
        //
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.rotationRIGHT = new System.Windows.Forms.PictureBox();
            this.rotationDOWN = new System.Windows.Forms.PictureBox();
            this.rotationLEFT = new System.Windows.Forms.PictureBox();
            this.rotationUP = new System.Windows.Forms.PictureBox();
            this.backPic = new System.Windows.Forms.PictureBox();
            this.picRoation = new System.Windows.Forms.PictureBox();
            this.labelRoation = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.AutoRotationPanel = new System.Windows.Forms.Panel();
            this.panel7 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.rotationRIGHT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rotationDOWN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rotationLEFT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rotationUP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.backPic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picRoation)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel5.SuspendLayout();
            this.AutoRotationPanel.SuspendLayout();
            this.panel7.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Black;
            this.label1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold);
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(0, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(90, 24);
            this.label1.TabIndex = 1;
            this.label1.Text = "Rotation";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(0, 55);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(80, 15);
            this.label2.TabIndex = 10;
            this.label2.Text = "0";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label2.Click += new System.EventHandler(this.rotationUP_Click);
            // 
            // label3
            // 
            this.label3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Location = new System.Drawing.Point(0, 58);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(80, 12);
            this.label3.TabIndex = 11;
            this.label3.Text = "90";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label3.Click += new System.EventHandler(this.rotationLEFT_Click);
            // 
            // label4
            // 
            this.label4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.label4.ForeColor = System.Drawing.Color.White;
            this.label4.Location = new System.Drawing.Point(0, 55);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(80, 15);
            this.label4.TabIndex = 12;
            this.label4.Text = "180";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label4.Click += new System.EventHandler(this.rotationDOWN_Click);
            // 
            // label5
            // 
            this.label5.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.label5.ForeColor = System.Drawing.Color.White;
            this.label5.Location = new System.Drawing.Point(0, 55);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(80, 15);
            this.label5.TabIndex = 13;
            this.label5.Text = "270";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label5.Click += new System.EventHandler(this.rotationRIGHT_Click);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // rotationRIGHT
            // 
            this.rotationRIGHT.Image = ((System.Drawing.Image)(Win8Hottab.Properties.Resources.Right));
            this.rotationRIGHT.Location = new System.Drawing.Point(12, 0);
            this.rotationRIGHT.Name = "rotationRIGHT";
            this.rotationRIGHT.Size = new System.Drawing.Size(55, 55);
            this.rotationRIGHT.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.rotationRIGHT.TabIndex = 17;
            this.rotationRIGHT.TabStop = false;
            this.rotationRIGHT.Click += new System.EventHandler(this.rotationRIGHT_Click);
            // 
            // rotationDOWN
            // 
            this.rotationDOWN.Image = ((System.Drawing.Image)(Win8Hottab.Properties.Resources.Down));
            this.rotationDOWN.Location = new System.Drawing.Point(12, 0);
            this.rotationDOWN.Name = "rotationDOWN";
            this.rotationDOWN.Size = new System.Drawing.Size(55, 55);
            this.rotationDOWN.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.rotationDOWN.TabIndex = 16;
            this.rotationDOWN.TabStop = false;
            this.rotationDOWN.Click += new System.EventHandler(this.rotationDOWN_Click);
            // 
            // rotationLEFT
            // 
            this.rotationLEFT.Image = ((System.Drawing.Image)(Win8Hottab.Properties.Resources.Left));
            this.rotationLEFT.Location = new System.Drawing.Point(12, 0);
            this.rotationLEFT.Name = "rotationLEFT";
            this.rotationLEFT.Size = new System.Drawing.Size(55, 55);
            this.rotationLEFT.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.rotationLEFT.TabIndex = 15;
            this.rotationLEFT.TabStop = false;
            this.rotationLEFT.Click += new System.EventHandler(this.rotationLEFT_Click);
            // 
            // rotationUP
            // 
            this.rotationUP.Image = ((System.Drawing.Image)(Win8Hottab.Properties.Resources.Up));
            this.rotationUP.InitialImage = ((System.Drawing.Image)(Win8Hottab.Properties.Resources.Up));
            this.rotationUP.Location = new System.Drawing.Point(12, 0);
            this.rotationUP.Name = "rotationUP";
            this.rotationUP.Size = new System.Drawing.Size(55, 55);
            this.rotationUP.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.rotationUP.TabIndex = 14;
            this.rotationUP.TabStop = false;
            this.rotationUP.Click += new System.EventHandler(this.rotationUP_Click);
            // 
            // backPic
            // 
            this.backPic.Image = ((System.Drawing.Image)(Win8Hottab.Properties.Resources.Cancel));
            this.backPic.Location = new System.Drawing.Point(12, 0);
            this.backPic.Name = "backPic";
            this.backPic.Size = new System.Drawing.Size(55, 55);
            this.backPic.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.backPic.TabIndex = 5;
            this.backPic.TabStop = false;
            this.backPic.Click += new System.EventHandler(this.backPic_Click);
            // 
            // picRoation
            // 
            this.picRoation.Image = ((System.Drawing.Image)(Win8Hottab.Properties.Resources.G_Rotation));
            this.picRoation.Location = new System.Drawing.Point(12, 0);
            this.picRoation.Name = "picRoation";
            this.picRoation.Size = new System.Drawing.Size(55, 55);
            this.picRoation.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picRoation.TabIndex = 0;
            this.picRoation.TabStop = false;
            this.picRoation.Click += new System.EventHandler(this.picOnOff_Click);
            // 
            // labelRoation
            // 
            this.labelRoation.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.labelRoation.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.labelRoation.ForeColor = System.Drawing.Color.White;
            this.labelRoation.Location = new System.Drawing.Point(0, 55);
            this.labelRoation.Name = "labelRoation";
            this.labelRoation.Size = new System.Drawing.Size(80, 15);
            this.labelRoation.TabIndex = 18;
            this.labelRoation.Text = "Auto Rotation";
            this.labelRoation.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelRoation.Click += new System.EventHandler(this.picOnOff_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.backPic);
            this.panel1.Location = new System.Drawing.Point(5, 70);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(80, 70);
            this.panel1.TabIndex = 19;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.rotationUP);
            this.panel2.Location = new System.Drawing.Point(5, 142);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(80, 70);
            this.panel2.TabIndex = 20;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.label3);
            this.panel3.Controls.Add(this.rotationLEFT);
            this.panel3.Location = new System.Drawing.Point(5, 214);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(80, 70);
            this.panel3.TabIndex = 21;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.label4);
            this.panel4.Controls.Add(this.rotationDOWN);
            this.panel4.Location = new System.Drawing.Point(5, 286);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(80, 70);
            this.panel4.TabIndex = 22;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.label5);
            this.panel5.Controls.Add(this.rotationRIGHT);
            this.panel5.Location = new System.Drawing.Point(5, 358);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(80, 70);
            this.panel5.TabIndex = 23;
            // 
            // AutoRotationPanel
            // 
            this.AutoRotationPanel.Controls.Add(this.labelRoation);
            this.AutoRotationPanel.Controls.Add(this.picRoation);
            this.AutoRotationPanel.Location = new System.Drawing.Point(5, 430);
            this.AutoRotationPanel.Name = "AutoRotationPanel";
            this.AutoRotationPanel.Size = new System.Drawing.Size(80, 70);
            this.AutoRotationPanel.TabIndex = 24;
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.label1);
            this.panel7.Location = new System.Drawing.Point(0, 12);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(90, 40);
            this.panel7.TabIndex = 25;
            // 
            // FormRotation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(90, 709);
            this.ControlBox = false;
            this.Controls.Add(this.panel7);
            this.Controls.Add(this.AutoRotationPanel);
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormRotation";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "FormRotation";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.FormRotation_Load);
            ((System.ComponentModel.ISupportInitialize)(this.rotationRIGHT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rotationDOWN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rotationLEFT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rotationUP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.backPic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picRoation)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.AutoRotationPanel.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
