/*
 * Runs a full-screen camera window that takes still pictures and records video. The static
 * SwitchFormCamera toggle either builds the single instance kept in formCameraFullScreen or tears
 * it down, and it changes the screen rotation around both steps. On load the form lays out a live
 * preview panel between two button columns. A 1 s timer countdown then opens the still camera on
 * that panel through HotTabCamera. A capture grabs a frame buffer, flips it, shows it as a
 * thumbnail and saves it as JPEG, while recording disposes the still camera, hands the same panel
 * to a DLL filter graph, and reopens the still camera when recording stops. Save folders,
 * resolution and quality are kept in the registry, and several countdown fields driven by timers
 * block repeated clicks.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.Management;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Threading;

using DirectShowLib;
using DirectShowLib.SBE;

using GUIComponentLib;
using GlobalVar;

#endregion

namespace Win8Hottab
{
	/// <summary>
	/// Instance fields hold the camera, the layout and the flash mode. Static fields hold the play
	/// status, the countdowns, and the saved rotation and flash state. Because SwitchFormCamera and
	/// Dispose share that static state, the code expects one window at a time.
	/// </summary>
	public class FormCameraFullScreenParallel : BGForm
	{
        /// <summary>
        /// Open/close toggle for the single camera window. The first call builds and shows the
        /// form; the next call tears it down. After teardown the return value is null, because
        /// Dispose clears formCameraFullScreen.
        /// </summary>
        public static FormCameraFullScreenParallel SwitchFormCamera(HotTabRegistry registry)
		{
            // A null instance means no window is open, so this call opens one. Otherwise the
            // branch below closes the open window.
            if (formCameraFullScreen == null)
            {
                GlobalVariable.DebugMessage("draleren", "SwitchFormCamera on start", GlobalVariable.bDebug);

                // Asks the DLL for rotation 0 before the window is created and sized.
                // CameraReloadTimer_Tick makes the same call again before opening the camera if
                // the panel is still turned.
                HotTabDLL.HotKey_ScreenRotation(0);
                // Screan Rotation off
                if (GlobalVariable.FixedCameraRotate == 1)
                {
                    // On Windows 7 the lock is set through WinIO. The earlier auto-rotation state
                    // is stored inverted in bRotationLockEnable, and close and exit read it back
                    // from there.
                    if (HotTabWMIInformation.IsWindows7)
                    {
                        // disable rotation-lock
                        bRotationLockEnable = !GlobalVariable.autoRotationFlag;
                        GlobalVariable.autoRotationFlag = false;
                        HotTabDLL.WinIO_SetRotationLock(1);
                    }
                    if (HotTabWMIInformation.IsWindows8)
                    {
                        // AutoRotationFlag is static and is read only here. Close and exit use it
                        // to decide whether the auto-rotation key chord must be sent again to turn
                        // rotation back on.
                        HotTabRegistry.RegistryRead(@"SOFTWARE\Microsoft\Windows\CurrentVersion\AutoRotation", @"Enable", ref AutoRotationFlag);
                        // The check is an exact string compare with "1". Any other stored value
                        // leaves rotation alone here and also on close.
                        if (AutoRotationFlag.Equals("1"))
                        {
                            // Press "win + o" keys to turn it off.
                            HotTabDLL.keybd_event((int)Keys.LWin, 0, 0, 0);
                            // The four keybd_event calls are, in order, LWin down, O down, O up
                            // and LWin up. The system therefore sees one Win+O chord, and changing
                            // the order would break it.
                            HotTabDLL.keybd_event((int)Keys.O, 0, 0, 0);
                            HotTabDLL.keybd_event((int)Keys.O, 0, HotTabDLL.KEYEVENTF_KEYUP, 0);
                            HotTabDLL.keybd_event((int)Keys.LWin, 0, HotTabDLL.KEYEVENTF_KEYUP, 0);
                        }
                    }
                }
                // The constructor runs InitializeComponent and then InitializeAttribute, so the
                // device indexes, resolution and quality are already set before the form is
                // placed.
                formCameraFullScreen = new FormCameraFullScreenParallel(registry);
                // Centre on the primary screen. For example, a 1920x1080 screen and a 640x480 form
                // give the point (640, 300).
                formCameraFullScreen.Location = new Point((Screen.PrimaryScreen.Bounds.Width - formCameraFullScreen.Width) / 2, (Screen.PrimaryScreen.Bounds.Height - formCameraFullScreen.Height) / 2);

                formCameraFullScreen.Invalidate();
                // Showing the form raises Load. Load runs the layout, arms the one-second camera
                // countdown and starts the timer that enables the buttons.
                formCameraFullScreen.Visible = true;
                // wait camera initial
                Thread.Sleep(800);
                GlobalVariable.DebugMessage("draleren", "SwitchFormCamera on end", GlobalVariable.bDebug);
            }
            else
            {
                GlobalVariable.DebugMessage("draleren", "SwitchFormCamera off start", GlobalVariable.bDebug);

                // The flash is forced off only if the instance holds a camera object.
                // FlashForceOff itself drives the DLLs and does not use that object.
                if (formCameraFullScreen.cam != null)
                    FlashForceOff();
                // The DLL is uninitialised before the camera object is disposed. FormClosing uses
                // the same order.
                FangtecCameraDLL.ALC_UnInitialization();
                if (formCameraFullScreen.cam != null)
                    formCameraFullScreen.cam.Dispose();
                // Dispose turns the LED off, tears down the filter graph unless recording already
                // did, frees the last capture buffer and sets formCameraFullScreen to null. The
                // return value below is therefore null after a close.
                formCameraFullScreen.Dispose();
                // Restore the flash type saved at open, because the front camera overwrites it
                // with 0.
                GlobalVariable.FlashControlType = SavedFlashControlType;
                // reset rotation
                if (GlobalVariable.FixedCameraRotate == 1)
                {
                    if (HotTabWMIInformation.IsWindows7)
                    {
                        // enable rotation-lock or not
                        if (bRotationLockEnable)
                            HotTabDLL.WinIO_SetRotationLock(1);
                        else
                            HotTabDLL.WinIO_SetRotationLock(0);
                        // The flag gets back the value it had before opening. For example, if
                        // autoRotationFlag was true at open, bRotationLockEnable became false, so
                        // the lock is set to 0 and the flag becomes true again.
                        GlobalVariable.autoRotationFlag = !bRotationLockEnable;
                    }
                    if (HotTabWMIInformation.IsWindows8)
                    {
                        if (AutoRotationFlag.Equals("1"))
                        {
                            // Press "win + o" keys to turn it on.
                            HotTabDLL.keybd_event((int)Keys.LWin, 0, 0, 0);
                            HotTabDLL.keybd_event((int)Keys.O, 0, 0, 0);
                            HotTabDLL.keybd_event((int)Keys.O, 0, HotTabDLL.KEYEVENTF_KEYUP, 0);
                            HotTabDLL.keybd_event((int)Keys.LWin, 0, HotTabDLL.KEYEVENTF_KEYUP, 0);
                        }
                    }
                }

                GlobalVariable.DebugMessage("draleren", "SwitchFormCamera off end", GlobalVariable.bDebug);

            }
            // Cleared on both open and close so the main form can start another camera action.
            FormMain.IsInitializingCamera = false;
            return formCameraFullScreen;
		}

        #region Variable declaration

        private const int WM_NCLBUTTONDOWN = 0xA1;
        private const int WM_LBUTTONDOWN = 0x201;
        private const int WM_NCHITTEST = 0x84;
        private const int HT_CAPTION = 2;
        private const int HT_CLIENT = 1;

        /// <summary>
        /// Capture width in pixels. It starts at 640 and is then replaced from the registry, by the
        /// resolution buttons, by a camera switch, or by the chip-specific mapping in
        /// InitializeCameraDeviceSetting.
        /// </summary>
        private int VIDEOWIDTH = 640;

        /// <summary>
        /// Capture height, always changed together with VIDEOWIDTH. The two values form the "W x H"
        /// string written to the registry.
        /// </summary>
        private int VIDEOHEIGHT = 480;

        /// <summary>
        /// Bits per pixel
        /// </summary>
        private const int VIDEOBITSPERPIXEL = 24;

        /// <summary>
        /// JPEG quality from 0 to 100 that ImageCut uses for the encoder parameter.
        /// InitializePicQuality sets it from the stored quality name.
        /// </summary>
        private int VIDEOQUALITY = 80;

        /// <summary>
        /// The flash mode the user chose. The two CheckFlash helpers read it to decide whether the
        /// LED is lit before and after a capture.
        /// </summary>
        private FormCameraFullScreenParallel.flashmode currentFlashStatus;

        /// <summary>
        /// The Webcam folder under My Pictures. Every failed folder check falls back to it, and it
        /// is created whenever it is found missing.
        /// </summary>
        private string sDefaultFileSavePath = Environment.GetFolderPath(Environment.SpecialFolder.MyPictures) + @"\" + "Webcam";

        /// <summary>
        /// DirectShow device index in current use. It is passed both to the HotTabCamera
        /// constructor and to InitFilterGraph for recording.
        /// </summary>
        private int VIDEODEVICE = 0;

        /// <summary>
        /// Back camera device index found by InitVideoInput. It stays 0 when no back id matches.
        /// </summary>
        private int VIDEO_BACK_DEVICE = 0;

        /// <summary>
        /// Front camera device index found by InitVideoInput. It stays 0 when no front id matches.
        /// </summary>
        private int VIDEO_FRONT_DEVICE = 0;

        /// <summary>
        /// current play status
        /// </summary>
        public static FormCameraFullScreenParallel.playmode currentStatus;

        /// <summary>
        /// Assigned in InitializeAttribute. Every later registry read or write goes through it, so
        /// no setting can be loaded before that assignment.
        /// </summary>
        private HotTabRegistry registryHandler;

        /// <summary>
        /// The still camera wrapper. It is null until the first open succeeds, and it is disposed
        /// before each reopen, before recording and before the settings panel is shown.
        /// </summary>
        private HotTabCamera cam;

        /// <summary>
        /// Unmanaged buffer returned by cam.Click that holds the latest frame. It is freed with
        /// FreeCoTaskMem only after the next successful capture replaces it, or in Dispose.
        /// </summary>
        private IntPtr m_ip = IntPtr.Zero;

        /// <summary>
        /// Full path of the most recently saved picture. The preview return and delete paths use it
        /// to check for the file or delete it.
        /// </summary>
        public static string pictureName;

		/// <summary>
		/// Encoder info and parameters are rebuilt on every ImageCut call, so these fields only
		/// hold values from the last save.
		/// </summary>
		private ImageCodecInfo myImageCodecInfo;

		private Encoder myEncoder;

		private EncoderParameter myEncoderParameter;

		private EncoderParameters myEncoderParameters;

        /// <summary>
        /// Becomes true only after a camera open succeeds. It is cleared while the camera is
        /// released for settings or a device switch, so the snapshot button does nothing during
        /// those times.
        /// </summary>
        public static bool bSnapshotAllow = false;

        /// <summary>
        /// Chip id from the most recent query, either at camera open or when the resolution menu
        /// opens. The middle resolution rows read it to choose which size they write.
        /// </summary>
        public int iDeviceId;

        private BGBox bgBoxMainResolution;
        public BGBox bgBoxMainSnapshot;
        private BGBox bgBoxMainFlashLight;
        private BGBox bgBoxMainExit;
        private BGBox bgBoxMainSetting;
        private BGPanel bgPanelMainCamera;
        private BGPanelGroup bgPanelGroup;
        /// <summary>
        /// Always-enabled 1 s timer that counts down CameraReloadSecond and opens the camera when
        /// the count reaches zero.
        /// </summary>
        private System.Windows.Forms.Timer CameraReloadTimer;
		/// <summary>
		/// Reload countdown in seconds. At -1 or 0 the timer does nothing.
		/// </summary>
		static private int CameraReloadSecond = -1;
		/// <summary>
		/// Capture lockout counted in ticks of CameraClicktimer. Captures are allowed while it is 0
		/// or less.
		/// </summary>
		static private int CameraClickSecond = -1;
        private Panel panelReview;
        private BGPanel bgPanelSnapshot;
        public BGBox bgBoxCameraSwitch;
        public BGBox bgBoxFolderOpen;
        private Panel panelSetting;
        private GroupBox groupBox2;
        private Label label1;
        private Label label2;
        private Button buttonVideoStoredBrowse;
        private TextBox picpath;
        private TextBox videopath;
        private Button buttonPictureStoredBrowse;
        private GroupBox groupBox3;
        private ComboBox cbPicQuality;
        private Label label7;
        private Button buttonOK;
        private PictureBox pictureBoxPreview;
        private PictureBox pictureBoxPreviewICON;
        private BGPanel bgPanelResolution;
        private BGBox bgBoxResolution1600x1200;
        private BGBox bgBoxResolution1024x768;
        private BGBox bgBoxResolution640x480;
        private BGBox bgBoxResolution2592x1944;
        private System.Windows.Forms.Timer ResolutionSwitchTimer;
        private BGPanel bgPanelFlashControl;
        private BGBox bgBoxFillFlash;
        private BGBox bgBoxFlashOn;
        private BGBox bgBoxFlashOff;
        /// <summary>
        /// Resolution lockout. At -1 a resolution click is accepted, and any other value blocks it
        /// until the timer parks the count back at -1.
        /// </summary>
        static private int ResolutionSwitchSecond = -1;
        /// <summary>
        /// Flash control type as it was when the form opened. It is restored on exit and when
        /// switching back to the back camera, because the front camera sets the global type to 0.
        /// </summary>
        static private uint SavedFlashControlType = 0;
        private BGBox bgBoxMainCameraChange;
        private ComboBox comboBoxVideoInputList;
        /// <summary>
        /// True when separate back and front devices were found. It picks the button-column layout
        /// and decides which buttons act as return and delete in preview.
        /// </summary>
        static private bool bCameraSwitchFlag = false;
		/// <summary>
		/// Inverse of the Windows 7 auto-rotation flag at open. Close and exit restore the lock and
		/// the flag from it.
		/// </summary>
		static private bool bRotationLockEnable = false;
        /// <summary>
        /// It is true once recording has torn down the filter graph, and building a new graph sets
        /// it false again. Dispose calls DeinitFilterGraph only while it is false.
        /// </summary>
        public static bool unInstallflag = false;
        /// <summary>
        /// Registry AutoRotation value read at open on Windows 8. A value of "1" makes close and
        /// exit send Win+O again.
        /// </summary>
        public static string AutoRotationFlag = "";
        /// <summary>
        /// The open camera window, or null. SwitchFormCamera tests it to choose between opening and
        /// closing, and Dispose clears it.
        /// </summary>
        public static FormCameraFullScreenParallel formCameraFullScreen = null;

        /// <summary>
        /// Off keeps the LED dark. On keeps it lit continuously. Photoflash lights it only around a
        /// capture and turns it off afterwards.
        /// </summary>
        private enum flashmode : int
        {
            flashOff,
            flashOn,
            photoflash
        }

        /// <summary>
        /// Play is photo mode and stop is video mode waiting to record. Record means recording,
        /// setting means the settings panel is showing, and preview means the large picture view.
        /// RecordFunction handles empty the same way as play and stop.
        /// </summary>
        public enum playmode : int
        {
            play,
            record,
            stop,
            setting,
            preview,
            empty,
        }

        /// <summary>
        /// The delete paths dispose it when it is not null. The capture handler uses its own local
        /// Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap bitmap = null;
        public static int PreviewSecond = -1;
        /// <summary>
        /// Tick counter for DelayExitTime. It is never reset, because that timer runs only once,
        /// after load.
        /// </summary>
        private int delayExitTimer = 0;
        /// <summary>
        /// Tick counter for DelayChangeTimer. A camera-change press resets it to 0.
        /// </summary>
        private int delayChangeTime = 0;
        /// <summary>
        /// Tick counter for DelayChangeTimer1. A setting press resets it to 0.
        /// </summary>
        private int delayChangeTime1 = 0;
        /// <summary>
        /// Layout selector. Zero means side columns, and FormCameraFullScreen_Resize forces zero
        /// before the SizeChanged handlers run.
        /// </summary>
        private int gMode = 0;
        /// <summary>
        /// Number of rows in the resolution pop-up, 4 or 3, set by the chip check in
        /// bgBoxMainResolution_Click.
        /// </summary>
        private int gResolution = 4;
        /// <summary>
        /// Number of choices in the flash pop-up. It is 3 in photo mode and 2 in video mode, and it
        /// divides the panel width or height into equal slots.
        /// </summary>
        private int gFlash = 3;
        private System.Windows.Forms.Timer DelayExitTime;
        private System.Windows.Forms.Timer DelayChangeTimer;
        private System.Windows.Forms.Timer DelayChangeTimer1;
        private System.Windows.Forms.Timer CameraClicktimer;

        #endregion

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Designer controls must exist before InitializeAttribute, which sets their pictures and
		/// reads the registry.
		/// </summary>
		public FormCameraFullScreenParallel(HotTabRegistry registry)
		{
            GlobalVariable.DebugMessage("draleren", "InitializeComponent start", GlobalVariable.bDebug);
            InitializeComponent();
            GlobalVariable.DebugMessage("draleren", "InitializeComponent end", GlobalVariable.bDebug);

            // Must run after InitializeComponent, because it sets button icons and the quality
            // combo text and calls InitVideoInput, which fills the hidden device combo.
            InitializeAttribute(registry);
		}

		/// <summary>
		/// Sets the preview panel and the two button columns. The size changes to the columns raise
		/// their SizeChanged handlers, which place the buttons inside them.
		/// </summary>
		private void FormCameraFullScreen_Resize()
		{
            GlobalVariable.DebugMessage("draleren", "FormCameraFullScreen_Resize start", GlobalVariable.bDebug);

			int width, height, reviewWidth, reviewHeight, taskbarheight;

			// The form is maximised by the designer, so these are roughly the screen size once it
			// is shown.
			width = Width;
			height = Height;

            // Preview width for a 4:3 picture at full height. For example, a height of 768 gives
            // 1023.
            reviewWidth = (int)(height * 1.333);
			// A 5% margin used above and below the preview. For example, a height of 1080 gives
			// 54.
			taskbarheight = (int)(height * 0.05);

            // Keeps the snapshot button above its siblings in the snapshot column.
            bgBoxMainSnapshot.BringToFront();

            // Layout mode 0 (side columns) is always used from here. The other branches in the
            // SizeChanged handlers apply only when gMode is nonzero.
            gMode = 0;

			// If a 4:3 preview at full height would leave side bars narrower than a sixth of the
			// width each, fit the preview to four sixths of the width instead. For example, at
			// 1366x768, 1366-1023=343 is less than 454, so the preview becomes 908x681.
			if (width - reviewWidth < 2 * (width / 6))
			{
                reviewWidth = 4 * (width / 6);
                reviewHeight = (int)(reviewWidth / 1.333);

                panelReview.Width = reviewWidth;
                panelReview.Height = reviewHeight;

                panelReview.Left = (width - reviewWidth) / 2;
				panelReview.Top = (height - panelReview.Height) / 2;
			}
			else
			{
                // Otherwise keep full height minus a 5% margin top and bottom. For example, at
                // 2560x1080 the margin is 54 and the preview is 1331x972 at left 614.
                panelReview.Width = reviewWidth - (taskbarheight * 2);
                panelReview.Height = height - (taskbarheight * 2);

                panelReview.Left = ((width - reviewWidth) / 2) + taskbarheight;
				panelReview.Top = (height - panelReview.Height) / 2;
			}

            // The snapshot column and the button column each take half of the width left beside
            // the preview, so changing their sizes raises their SizeChanged layouts.
            bgPanelSnapshot.Left = panelReview.Right;
            // Uses the form height, so the column top equals the preview top in both branches.
            bgPanelSnapshot.Top = (Height - panelReview.Height) / 2;
            // For example, at 1366 wide with a 908 px preview, each column is 229 px wide.
            bgPanelSnapshot.Width = (Width - panelReview.Width) / 2;
            bgPanelSnapshot.Height = panelReview.Height;

            // The left button column mirrors the right one at x 0, with the same size and top.
            bgPanelMainCamera.Left = 0;
            bgPanelMainCamera.Top = bgPanelSnapshot.Top;
            bgPanelMainCamera.Width = bgPanelSnapshot.Width;
            bgPanelMainCamera.Height = bgPanelSnapshot.Height;

            // The settings panel and the large picture box take the preview rectangle, so showing
            // either one covers the live view exactly.
            panelSetting.Width = panelReview.Width;
            panelSetting.Height = panelReview.Height;
            panelSetting.Left = panelReview.Left;
            panelSetting.Top = panelReview.Top;

            pictureBoxPreview.Width = panelReview.Width;
            pictureBoxPreview.Height = panelReview.Height;
            pictureBoxPreview.Left = panelReview.Left;
            pictureBoxPreview.Top = panelReview.Top;

            GlobalVariable.DebugMessage("draleren", "FormCameraFullScreen_Resize end", GlobalVariable.bDebug);
		}
        /// <summary>
        /// Runs whenever the right column is resized, which includes every call to
        /// FormCameraFullScreen_Resize.
        /// </summary>
        private void bgPanelSnapshot_SizeChanged(object sender, EventArgs e)
        {

            if (gMode == 0)
            {
                // The snapshot button takes 70% of the column width at a 3:2 aspect, centred. The
                // other two buttons share the space above and below it.
                bgBoxMainSnapshot.Width = (int)(bgPanelSnapshot.Width * 0.7);
                bgBoxMainSnapshot.Height = (int)(bgBoxMainSnapshot.Width / 1.5);
                bgBoxMainSnapshot.Top = (bgPanelSnapshot.Height - bgBoxMainSnapshot.Height) / 2;
                bgBoxMainSnapshot.Left = (bgPanelSnapshot.Width - bgBoxMainSnapshot.Width) / 2;

                // 95% of half the height below the snapshot button. For example, a column of
                // 229x384 gives a 160x106 snapshot button at top 139. The space below is then 139,
                // half of it is 69, and 95% of that is 65, so the button is 65x97.
                bgBoxCameraSwitch.Height = (int)(((bgPanelSnapshot.Height - bgBoxMainSnapshot.Bottom) / 2) * 0.95);
                bgBoxCameraSwitch.Width = (int)(bgBoxCameraSwitch.Height * 1.5f);
                bgBoxCameraSwitch.Top = 0;
                bgBoxCameraSwitch.Left = (bgPanelSnapshot.Width - bgBoxCameraSwitch.Width) / 2;

                bgBoxFolderOpen.Height = (int)(((bgPanelSnapshot.Height - bgBoxMainSnapshot.Bottom) / 2) * 0.95);
                bgBoxFolderOpen.Width = (int)(bgBoxFolderOpen.Height * 1.5f);
                // The folder button sits at the bottom edge of the column.
                bgBoxFolderOpen.Top = bgPanelSnapshot.Height - bgBoxFolderOpen.Height;
                bgBoxFolderOpen.Left = (bgPanelSnapshot.Width - bgBoxFolderOpen.Width) / 2;

                pictureBoxPreviewICON.Width = bgBoxFolderOpen.Width;
                pictureBoxPreviewICON.Height = bgBoxFolderOpen.Height;
                // Centres the preview thumbnail between the snapshot button and the folder button.
                pictureBoxPreviewICON.Top = bgBoxMainSnapshot.Bottom + (bgBoxFolderOpen.Top - bgBoxMainSnapshot.Bottom - pictureBoxPreviewICON.Height) / 2;
                pictureBoxPreviewICON.Left = bgBoxFolderOpen.Left;

                // Move the snapshot button, folder button and preview icon up so the snapshot
                // button sits directly under the camera-switch button.
                int Offset = bgBoxMainSnapshot.Top - bgBoxCameraSwitch.Bottom;
                // With the numbers above, the offset is 139 - 65 = 74. The snapshot button moves
                // to top 65, and the other two move up by the same amount.
                bgBoxMainSnapshot.Top -= Offset;
                bgBoxFolderOpen.Top -= Offset;
                pictureBoxPreviewICON.Top -= Offset;
            }
            else
            {
                // Row layout: the snapshot button is centred, with camera switch on the right and
                // folder on the left. This branch is used only when gMode is nonzero.
                bgBoxMainSnapshot.Width = bgPanelSnapshot.Width / 4;
                bgBoxMainSnapshot.Height = (int)(bgBoxMainSnapshot.Width / 1.5);
                bgBoxMainSnapshot.Left = (bgPanelSnapshot.Width - bgBoxMainSnapshot.Width) / 2;
                bgBoxMainSnapshot.Top = (bgPanelSnapshot.Height - bgBoxMainSnapshot.Height) / 2;

                bgBoxCameraSwitch.Width = (int)(((bgPanelSnapshot.Width - bgBoxMainSnapshot.Width) / 2) * 0.95);
                bgBoxCameraSwitch.Height = (int)(bgBoxCameraSwitch.Width / 1.5f);
                bgBoxCameraSwitch.Top = bgPanelSnapshot.Height - bgBoxCameraSwitch.Height;
                bgBoxCameraSwitch.Left = bgPanelSnapshot.Width - bgBoxCameraSwitch.Width;

                if (bgBoxCameraSwitch.Height * 2 > bgPanelSnapshot.Height)
                {
                    bgBoxFolderOpen.Height = (int)((bgPanelSnapshot.Height / 2) * 0.95);
                    bgBoxFolderOpen.Width = (int)(bgBoxFolderOpen.Height * 1.5f);
                    bgBoxFolderOpen.Top = bgPanelSnapshot.Height - bgBoxFolderOpen.Height;
                    bgBoxFolderOpen.Left = 0;

                    bgBoxCameraSwitch.Width = bgBoxFolderOpen.Width;
                    bgBoxCameraSwitch.Height = bgBoxFolderOpen.Height;
                    bgBoxCameraSwitch.Top = bgPanelSnapshot.Height - bgBoxCameraSwitch.Height;
                    bgBoxCameraSwitch.Left = bgPanelSnapshot.Width - bgBoxCameraSwitch.Width;
                }
                else
                {
                    bgBoxFolderOpen.Width = bgBoxCameraSwitch.Width;
                    bgBoxFolderOpen.Height = bgBoxCameraSwitch.Height;
                    bgBoxFolderOpen.Top = bgPanelSnapshot.Height - bgBoxFolderOpen.Height;
                    bgBoxFolderOpen.Left = 0;
                }

                pictureBoxPreviewICON.Width = bgBoxFolderOpen.Width;
                pictureBoxPreviewICON.Height = bgBoxFolderOpen.Height;
                pictureBoxPreviewICON.Top = (bgPanelSnapshot.Height - bgBoxFolderOpen.Height * 2) / 2;
                pictureBoxPreviewICON.Left = 0;

                bgPanelResolution.Left = bgPanelMainCamera.Left + bgBoxMainResolution.Left;
                bgPanelResolution.Top = bgPanelMainCamera.Top + bgBoxMainResolution.Top;
                bgPanelFlashControl.Left = bgPanelMainCamera.Left + bgBoxMainFlashLight.Left;
                bgPanelFlashControl.Top = bgPanelMainCamera.Top + bgBoxMainFlashLight.Top;
            }
        }
        /// <summary>
        /// Lays out the left column from top to bottom. Flash changes and camera switches also call
        /// it directly with null arguments, so the column can be rebuilt without a resize.
        /// </summary>
        private void bgPanelMainCamera_SizeChanged(object sender, EventArgs e)
        {
            if (gMode == 0)
            {
                // With two cameras, the camera-change button takes the top slot and setting goes
                // below it. With one camera, setting takes the top slot.
                if (bCameraSwitchFlag)
                {
                    bgBoxMainCameraChange.Width = (int)(bgPanelMainCamera.Width * 0.7);
                    // The height is computed from bgBoxMainSetting.Width as it stands before the
                    // next lines resize it, so it reflects the previous layout pass.
                    bgBoxMainCameraChange.Height = (int)(bgBoxMainSetting.Width / 1.5) - 2;
                    bgBoxMainCameraChange.Top = 0;
                    // The column's buttons align on their right edge with the column's right edge.
                    bgBoxMainCameraChange.Left = bgPanelMainCamera.Width - bgBoxMainSetting.Width;
                    bgBoxMainCameraChange.Visible = true;

                    bgBoxMainSetting.Width = (int)(bgPanelMainCamera.Width * 0.7);
                    bgBoxMainSetting.Height = (int)(bgBoxMainSetting.Width / 1.5) - 2;
                    // Leaves a 5 px gap under the camera-change button.
                    bgBoxMainSetting.Top = bgBoxMainCameraChange.Bottom + 5;
                    bgBoxMainSetting.Left = bgPanelMainCamera.Width - bgBoxMainSetting.Width;
                }
                else
                {
                    bgBoxMainCameraChange.Visible = false;

                    bgBoxMainSetting.Width = (int)(bgPanelMainCamera.Width * 0.7);
                    bgBoxMainSetting.Height = (int)(bgBoxMainSetting.Width / 1.5) - 2;
                    bgBoxMainSetting.Top = 0;
                    bgBoxMainSetting.Left = bgPanelMainCamera.Width - bgBoxMainSetting.Width;
                }

                // When FlashControlType is 0 there is no flash control. The flash button is hidden
                // and the resolution button moves up into its place.
                if (GlobalVariable.FlashControlType == 0)
                {
                    bgBoxMainFlashLight.Visible = false;
                    // Rows are spaced 12 px apart. Removing the flash row moves the resolution and
                    // exit rows up by one slot.
                    bgBoxMainResolution.Top = bgBoxMainSetting.Bottom + 12;
                }
                else
                {
                    bgBoxMainFlashLight.Visible = true;
                    bgBoxMainFlashLight.Width = bgBoxMainSetting.Width;
                    bgBoxMainFlashLight.Height = bgBoxMainSetting.Height;
                    bgBoxMainFlashLight.Top = bgBoxMainSetting.Bottom + 12;
                    bgBoxMainFlashLight.Left = bgBoxMainSetting.Left;

                    bgBoxMainResolution.Top = bgBoxMainFlashLight.Bottom + 12;
                }

                // The resolution and exit buttons copy the setting button's size and left edge, so
                // the column stays aligned.
                bgBoxMainResolution.Width = bgBoxMainSetting.Width;
                bgBoxMainResolution.Height = bgBoxMainSetting.Height;
                bgBoxMainResolution.Left = bgBoxMainSetting.Left;

                bgBoxMainExit.Width = bgBoxMainSetting.Width;
                bgBoxMainExit.Height = bgBoxMainSetting.Height;
                bgBoxMainExit.Top = bgBoxMainResolution.Bottom + 12;
                bgBoxMainExit.Left = bgBoxMainSetting.Left;
            }
            else
            {
                // Row layout used only when gMode is nonzero. Each button is a quarter of the
                // panel width minus 2, placed side by side along the bottom.
                bgBoxMainSetting.Width = (int)(bgPanelMainCamera.Width / 4f) - 2;
                bgBoxMainSetting.Height = (int)(bgBoxMainSetting.Width / 1.5);
                bgBoxMainSetting.Top = bgPanelMainCamera.Height - bgBoxMainSetting.Height;
                bgBoxMainSetting.Left = 0;

                bgBoxMainFlashLight.Width = bgBoxMainSetting.Width;
                bgBoxMainFlashLight.Height = bgBoxMainSetting.Height;
                bgBoxMainFlashLight.Top = bgBoxMainSetting.Top;
                bgBoxMainFlashLight.Left = bgBoxMainSetting.Right + 2;

                bgBoxMainResolution.Width = bgBoxMainSetting.Width;
                bgBoxMainResolution.Height = bgBoxMainSetting.Height;
                bgBoxMainResolution.Top = bgBoxMainSetting.Top;
                bgBoxMainResolution.Left = bgBoxMainFlashLight.Right + 2;
                if (GlobalVariable.FlashControlType == 0)
                {
                    bgBoxMainFlashLight.Visible = false;
                    bgBoxMainResolution.Left = bgBoxMainSetting.Right + 2;
                }

                bgBoxMainExit.Width = bgBoxMainSetting.Width;
                bgBoxMainExit.Height = bgBoxMainSetting.Height;
                bgBoxMainExit.Top = bgBoxMainSetting.Top;
                bgBoxMainExit.Left = bgBoxMainResolution.Right + 2;

                bgPanelResolution.Width = bgBoxMainResolution.Width;
                // The pop-up height holds gResolution rows, each one button high plus a 2 px gap.
                bgPanelResolution.Height = (bgBoxMainResolution.Height + 2) * gResolution;
                bgPanelResolution.Left = bgPanelMainCamera.Left + bgBoxMainResolution.Left;
                bgPanelResolution.Top = bgPanelMainCamera.Top + bgBoxMainResolution.Top;

                bgPanelFlashControl.Width = bgBoxMainFlashLight.Width;
                // The pop-up holds gFlash rows. The count is 2 in video mode and 3 in photo mode.
                bgPanelFlashControl.Height = (bgBoxMainFlashLight.Height + 2) * gFlash;
                bgPanelFlashControl.Left = bgPanelMainCamera.Left + bgBoxMainFlashLight.Left;
                bgPanelFlashControl.Top = bgPanelMainCamera.Top + bgBoxMainFlashLight.Top;
            }
        }
        private void bgPanelResolution_SizeChanged(object sender, EventArgs e)
        {
            if (gMode == 0)
            {
                // In mode 0 each resolution box is as tall as the pop-up and they sit left to
                // right with 20 px gaps. Their widths are left unchanged.
                bgBoxResolution640x480.Height = bgPanelResolution.Height;
                bgBoxResolution640x480.Top = 0;
                bgBoxResolution640x480.Left = 0;

                bgBoxResolution1024x768.Height = bgBoxResolution640x480.Height;
                bgBoxResolution1024x768.Top = 0;
                bgBoxResolution1024x768.Left = bgBoxResolution640x480.Right + 20;

                bgBoxResolution1600x1200.Height = bgBoxResolution640x480.Height;
                bgBoxResolution1600x1200.Top = 0;
                bgBoxResolution1600x1200.Left = bgBoxResolution1024x768.Right + 20;

                bgBoxResolution2592x1944.Height = bgBoxResolution640x480.Height;
                bgBoxResolution2592x1944.Top = 0;
                bgBoxResolution2592x1944.Left = bgBoxResolution1600x1200.Right + 20;

                // Align the resolution pop-up's right edge with the resolution button column.
                bgPanelResolution.Left = bgPanelMainCamera.Width - bgBoxMainResolution.Width;
                bgPanelResolution.Top = bgPanelMainCamera.Top + bgBoxMainResolution.Top;
            }
            else
            {
                bgBoxResolution640x480.Width = bgPanelResolution.Width;
                // Row height is the panel height minus 2 px per row, split evenly. For example,
                // 236 px with 4 rows gives 57 px.
                bgBoxResolution640x480.Height = ((bgPanelResolution.Height - (2 * gResolution)) / gResolution);
                bgBoxResolution640x480.Top = 0;
                bgBoxResolution640x480.Left = 0;

                bgBoxResolution1024x768.Width = bgBoxResolution640x480.Width;
                bgBoxResolution1024x768.Height = bgBoxResolution640x480.Height;
                bgBoxResolution1024x768.Top = bgBoxResolution640x480.Bottom + 2;
                bgBoxResolution1024x768.Left = 0;

                bgBoxResolution1600x1200.Width = bgBoxResolution640x480.Width;
                bgBoxResolution1600x1200.Height = bgBoxResolution640x480.Height;
                bgBoxResolution1600x1200.Top = bgBoxResolution1024x768.Bottom + 2;
                bgBoxResolution1600x1200.Left = 0;

                bgBoxResolution2592x1944.Width = bgBoxResolution640x480.Width;
                bgBoxResolution2592x1944.Height = bgBoxResolution640x480.Height;
                bgBoxResolution2592x1944.Top = bgBoxResolution1600x1200.Bottom + 2;
                bgBoxResolution2592x1944.Left = 0;

                bgPanelResolution.Left = bgPanelMainCamera.Left + bgBoxMainResolution.Left;
                bgPanelResolution.Top = bgPanelMainCamera.Top + bgBoxMainResolution.Top;
            }
        }
        private void bgPanelFlashControl_SizeChanged(object sender, EventArgs e)
        {
            if (gMode == 0)
            {
                // For example, a 200 px wide panel with 3 choices gives (200-6)/3 = 64 px each,
                // laid out 8 px apart.
                bgBoxFlashOff.Width = ((bgPanelFlashControl.Width - (2 * gFlash)) / gFlash);
                // Each flash choice is as tall as the pop-up. The 8 px spacing comes from the Left
                // values, not from the width formula.
                bgBoxFlashOff.Height = bgPanelFlashControl.Height;
                bgBoxFlashOff.Top = 0;
                bgBoxFlashOff.Left = 0;

                bgBoxFlashOn.Width = bgBoxFlashOff.Width;
                bgBoxFlashOn.Height = bgBoxFlashOff.Height;
                bgBoxFlashOn.Top = 0;
                bgBoxFlashOn.Left = bgBoxFlashOff.Right + 8;

                bgBoxFillFlash.Width = bgBoxFlashOff.Width;
                bgBoxFillFlash.Height = bgBoxFlashOff.Height;
                bgBoxFillFlash.Top = 0;
                bgBoxFillFlash.Left = bgBoxFlashOn.Right + 8;

                // Align the flash pop-up's right edge with the flash button column.
                bgPanelFlashControl.Left = bgPanelMainCamera.Width - bgBoxMainFlashLight.Width;
                bgPanelFlashControl.Top = bgPanelMainCamera.Top + bgBoxMainFlashLight.Top;
            }
            else
            {
                bgBoxFlashOff.Width = bgPanelFlashControl.Width;
                bgBoxFlashOff.Height = ((bgPanelFlashControl.Height - (2 * gFlash)) / gFlash);
                bgBoxFlashOff.Top = 0;
                bgBoxFlashOff.Left = 0;

                bgBoxFlashOn.Width = bgBoxFlashOff.Width;
                bgBoxFlashOn.Height = bgBoxFlashOff.Height;
                bgBoxFlashOn.Top = bgBoxFlashOff.Bottom + 2;
                bgBoxFlashOn.Left = 0;

                bgBoxFillFlash.Width = bgBoxFlashOff.Width;
                bgBoxFillFlash.Height = bgBoxFlashOff.Height;
                bgBoxFillFlash.Top = bgBoxFlashOn.Bottom + 2;
                bgBoxFillFlash.Left = 0;

                bgPanelFlashControl.Left = bgPanelMainCamera.Left + bgBoxMainFlashLight.Left;
                bgPanelFlashControl.Top = bgPanelMainCamera.Top + bgBoxMainFlashLight.Top;
            }
        }

        private void FormCameraFullScreen_Load(object sender, EventArgs e)
        {
            // Runs the layout once before anything is shown in the preview panel.
            FormCameraFullScreen_Resize();

            bgPanelGroup.SendUnselected(null);
            // Makes sure the left button column is visible from the start.
            bgPanelMainCamera.Visible = true;

            // The camera is not opened here. It starts about one second later from
            // CameraReloadTimer, after the form has been laid out.
            CameraReload(1);
            // Starts the countdown that enables the setting, switch and exit buttons. The designer
            // creates them disabled.
            DelayExitTime.Start();
        }

        /// <summary>
        /// Release the camera DLL and device before the form goes away.
        /// </summary>
        private void FormCameraFullScreen_FormClosing(object sender, FormClosingEventArgs e)
        {
            FangtecCameraDLL.ALC_UnInitialization();

            if (cam != null)
                cam.Dispose();

            // This Dispose also sets formCameraFullScreen to null, so the next SwitchFormCamera
            // call builds a new window.
            Dispose();
        }

	    /// <summary>
	    /// Reads save folders, resolution and quality from the registry, writing defaults for any
	    /// that are missing. Folder checks must come after registryHandler is assigned.
	    /// </summary>
	    private void InitializeAttribute(HotTabRegistry registry)
	    {
            GlobalVariable.DebugMessage("draleren", "InitializeAttribute start", GlobalVariable.bDebug);

            string str = "";
            // currentStatus is static, so every new window starts in photo mode even if the last
            // one closed in another mode.
            currentStatus = playmode.play;
            bgBoxMainFlashLight.Selected = false;
            // Flash state starts off, and the flash type at open is kept for restoring on exit.
            currentFlashStatus = flashmode.flashOff;
            // Taken before any camera switch can set the global type to 0, so it always holds the
            // type seen at open.
            SavedFlashControlType = GlobalVariable.FlashControlType;

            // Runs before registryHandler is assigned, because it only enumerates devices. It sets
            // VIDEODEVICE, which InitializePicResolutionFirst needs to query the chip.
            InitVideoInput();

            registryHandler = registry;


            // Fallback chain: registry value, then the global default, then the "Webcam" folder
            // under My Pictures if the folder is not usable.
            if (!registryHandler.RegistryRead("CameraVideoStored", ref str))
            {
                str = GlobalVariable.VideoStorePath;
                registryHandler.RegistryWrite("CameraVideoStored", str);
            }
            string sWarning = "";
            // CheckFolder creates the folder if missing and tests a write. For example, a path on
            // a drive that is not present fails and the registry is repointed to the default
            // folder.
            if (!CheckFolder(str, out sWarning))
            {
                str = sDefaultFileSavePath;
                registryHandler.RegistryWrite("CameraVideoStored", sDefaultFileSavePath);
            }
            // A drive root is not accepted as a save folder, so the registry is repointed to the
            // default folder.
            if (str == "C:\\")
            {
                registryHandler.RegistryWrite("CameraVideoStored", sDefaultFileSavePath);
                if (!System.IO.Directory.Exists(sDefaultFileSavePath))
                    System.IO.Directory.CreateDirectory(sDefaultFileSavePath);
            }
            
            if (!registryHandler.RegistryRead("CameraPictureStored", ref str))
            {
                str = GlobalVariable.PictureStorePath;
                registryHandler.RegistryWrite("CameraPictureStored", str);
            }
            sWarning = "";
            if (!CheckFolder(str, out sWarning))
            {
                str = sDefaultFileSavePath;
                registryHandler.RegistryWrite("CameraPictureStored", sDefaultFileSavePath);
            }
            if (str == "C:\\")
            {
                registryHandler.RegistryWrite("CameraPictureStored", sDefaultFileSavePath);
                if (!System.IO.Directory.Exists(sDefaultFileSavePath))
                    System.IO.Directory.CreateDirectory(sDefaultFileSavePath);
            }
            // The default folder must always exist, because every failure path falls back to it.
            if (!System.IO.Directory.Exists(sDefaultFileSavePath))
                System.IO.Directory.CreateDirectory(sDefaultFileSavePath);
            
            // Resolution is loaded before quality. Both read through registryHandler and set
            // fields that the first camera open uses.
            InitializePicResolutionFirst();
            InitializePicQuality();

            GlobalVariable.DebugMessage("draleren", "InitializeAttribute end", GlobalVariable.bDebug);
        }

        /// <summary>
        /// Unlike InitializePicResolution, the default it writes depends on the chip. It is used
        /// only at open.
        /// </summary>
        private void InitializePicResolutionFirst()
        {
            string res = "";
            if (!registryHandler.RegistryRead("CameraPictureResolution", ref res))
            {
                // With no stored resolution, the default depends on the detected chip's maximum.
                int deviceId = HotTabCamera.HotTabCameraGetDeviceId(VIDEODEVICE);
                // Queries the chip on VIDEODEVICE, which InitVideoInput has just set to the back
                // device.
                switch (deviceId)
                {
                    case (int)DetectChip.ASIX2670:
                    case (int)DetectChip.ASIX2860:
                    case (int)DetectChip.RICOH17:
                        res = "2592 x 1944";
                        break;
                    case (int)DetectChip.RICOH1:
                    case (int)DetectChip.RICOH14:
                    case (int)DetectChip.RICOH15:
                        res = "1600 x 1200";
                        break;
                    default:
                        res = "640 x 480";
                        break;
                }
                registryHandler.RegistryWrite("CameraPictureResolution", res);
            }

            // The stored value has the form "W x H". Splitting on 'x' gives "2592 " and " 1944",
            // and int.Parse accepts the surrounding spaces. Any other format throws
            // FormatException here.
            string[] strarray = res.Split('x');
            VIDEOWIDTH = int.Parse(strarray[0]);
            VIDEOHEIGHT = int.Parse(strarray[1]);

            InitializePicResolutionICON();
        }

        /// <summary>
        /// Re-reads the resolution the caller has just written, falling back to 640x480, and
        /// updates the icon. It does not reopen the camera.
        /// </summary>
        private void InitializePicResolution()
        {
            string pictureres = "";

            if (!registryHandler.RegistryRead("CameraPictureResolution", ref pictureres))
            {
                pictureres = "640 x 480";
                registryHandler.RegistryWrite("CameraPictureResolution", pictureres);
            }
            string[] strarray = pictureres.Split('x');
            VIDEOWIDTH = int.Parse(strarray[0]);
            VIDEOHEIGHT = int.Parse(strarray[1]);

            InitializePicResolutionICON();
        }

        private void InitializePicResolutionICON()
        {
            // Sets the main resolution button's icon from the current size. Sizes that are not
            // listed show the 640x480 icon.
            if (VIDEOWIDTH == 2592 && VIDEOHEIGHT == 1944)
            {
                bgBoxMainResolution.SelectedBackgroundPicture = Win8Hottab.Properties.Resources.EN_Camera_2592x1944;
                bgBoxMainResolution.UnselectedBackgroundPicture = Win8Hottab.Properties.Resources.EN_Camera_2592x1944;
            }
            else if (VIDEOWIDTH == 1600 && VIDEOHEIGHT == 1200)
            {
                bgBoxMainResolution.SelectedBackgroundPicture = Win8Hottab.Properties.Resources.EN_Camera_1600x1200;
                bgBoxMainResolution.UnselectedBackgroundPicture = Win8Hottab.Properties.Resources.EN_Camera_1600x1200;
            }
            else if (VIDEOWIDTH == 1024 && VIDEOHEIGHT == 768)
            {
                bgBoxMainResolution.SelectedBackgroundPicture = Win8Hottab.Properties.Resources.EN_Camera_1024x768;
                bgBoxMainResolution.UnselectedBackgroundPicture = Win8Hottab.Properties.Resources.EN_Camera_1024x768;
            }
            else if (VIDEOWIDTH == 2048 && VIDEOHEIGHT == 1536)
            {
                bgBoxMainResolution.SelectedBackgroundPicture = Win8Hottab.Properties.Resources.EN_Camera_2048x1536;
                bgBoxMainResolution.UnselectedBackgroundPicture = Win8Hottab.Properties.Resources.EN_Camera_2048x1536;
            }
            else if (VIDEOWIDTH == 1920 && VIDEOHEIGHT == 1080)
            {
                bgBoxMainResolution.SelectedBackgroundPicture = Win8Hottab.Properties.Resources.EN_Camera_1920x1080;
                bgBoxMainResolution.UnselectedBackgroundPicture = Win8Hottab.Properties.Resources.EN_Camera_1920x1080;
            }
            else
            {
                bgBoxMainResolution.SelectedBackgroundPicture = Win8Hottab.Properties.Resources.EN_Camera_640x480;
                bgBoxMainResolution.UnselectedBackgroundPicture = Win8Hottab.Properties.Resources.EN_Camera_640x480;
            }
        }
        /// <summary>
        /// Maps the stored quality name to a JPEG quality: Low 30, Medium 50, High 80, Best 100.
        /// Any other text gives 80 but is still shown in the combo box.
        /// </summary>
        private void InitializePicQuality()
        {
            string pictureQuality = "";
            int cameraPictureQuality = 80;
            if (!registryHandler.RegistryRead("CameraPictureQuality", ref pictureQuality))
            {
                pictureQuality = "High";
                registryHandler.RegistryWrite("CameraPictureQuality", pictureQuality);
            }
            if (pictureQuality == "Low")
                cameraPictureQuality = 30;
            else if (pictureQuality == "Medium")
                cameraPictureQuality = 50;
            else if (pictureQuality == "High")
                cameraPictureQuality = 80;
            else if (pictureQuality == "Best")
                cameraPictureQuality = 100;
            else cameraPictureQuality = 80;

            cbPicQuality.Text = pictureQuality;
            VIDEOQUALITY = cameraPictureQuality;
        }

        /// <summary>
        /// Arms a countdown in seconds that CameraReloadTimer (1 s interval) decrements. The camera
        /// is initialised when it reaches zero. A value of 0 or less never fires.
        /// </summary>
        public static void CameraReload(int sec)
        {
            // Only stores the count. For example, CameraReload(1) opens the camera on the next
            // tick of the 1 s timer.
            CameraReloadSecond = sec;
        }

		/// <summary>
		/// Re-runs the layout before opening the camera so the preview panel already has its final
		/// size.
		/// </summary>
		private void InitializeCameraDevice()
		{
			// Sizes the preview panel before the camera object binds to it.
			FormCameraFullScreen_Resize();
            if (InitializeCameraDeviceSetting())
            {
                bSnapshotAllow = true;
            }
            else
            {
                // Only the failure path clears the shared flag here. On success it is left as it
                // was.
                FormMain.IsInitializingCamera = false;
            }
		}

		private bool InitializeCameraDeviceSetting()
		{
            GlobalVariable.DebugMessage("draleren", "InitializeCameraDeviceSetting start", GlobalVariable.bDebug);

			bool bResult = false;

            // The chip is queried fresh on every open, so later resolution rows and this mapping
            // use the current device.
            iDeviceId = HotTabCamera.HotTabCameraGetDeviceId(VIDEODEVICE);
            // RICOH16 and RICOH17 offer 1920x1080 where other chips offer 1600x1200. Other chips
            // cannot use 1920x1080 or 2048x1536. A stored resolution that does not fit the current
            // chip is mapped to the nearest one, and the registry and icon are updated to match.
            if (iDeviceId == (int)DetectChip.RICOH16 || iDeviceId == (int)DetectChip.RICOH17)
            {
                if (VIDEOWIDTH == 1600 && VIDEOHEIGHT == 1200)
                {
                    VIDEOWIDTH = 1920;
                    VIDEOHEIGHT = 1080;
                    // For example, "1600 x 1200" stored for one of these chips becomes "1920 x
                    // 1080" in both the fields and the registry.
                    registryHandler.RegistryWrite("CameraPictureResolution", VIDEOWIDTH + " x " + VIDEOHEIGHT);
                    InitializePicResolutionICON();
                }
            }
            else
            {
                if ((VIDEOWIDTH == 1920 && VIDEOHEIGHT == 1080) ||
                   (VIDEOWIDTH == 2048 && VIDEOHEIGHT == 1536))
                {
                    VIDEOWIDTH = 1600;
                    VIDEOHEIGHT = 1200;
                    registryHandler.RegistryWrite("CameraPictureResolution", VIDEOWIDTH + " x " + VIDEOHEIGHT);
                    InitializePicResolutionICON();
                }
            }

			try
			{
                // The preview panel stays hidden while the old camera is released and the new one
                // is built on it.
                panelReview.Visible = false;

				// Release the previous camera before opening the same device again with new
				// settings.
				if (cam != null)
					cam.Dispose();

				// Start camera
                cam = new HotTabCamera(VIDEODEVICE, VIDEOWIDTH, VIDEOHEIGHT, VIDEOBITSPERPIXEL, panelReview);
                // Set only if the constructor returned without throwing.
                bResult = true;
			}
			catch (Exception exception)
			{
				// Shows the exception text, and the method then reports false to its caller.
				MessageBox.Show(exception.Message, "Initialize Camera Error");
                bResult = false;
			}

			// Shown again whether or not the camera opened.
			panelReview.Visible = true;

            if (!bResult)
            {
                // On Windows 8 a failed open shows nothing beyond the message already given.
                if (FormMain.IsWin8)
                {
                }
                else
                {
                    // 2592x1944 needs an extra decoder, so its absence is reported on failure.
                    // This check is skipped on Windows 8.
                    if (VIDEOWIDTH == 2592 && VIDEOHEIGHT == 1944) //check LAV decoder for 2592x1944 support
                        CheckDecoder();
                }
            }

            GlobalVariable.DebugMessage("draleren", "InitializeCameraDeviceSetting end", GlobalVariable.bDebug);

			return bResult;
		}

		/// <summary>
		/// Builds the file name as year, month, day, hour, minute, second, then milliseconds padded
		/// to two digits. For example, 5 ms gives "...05" and 123 ms gives "...123". Names are
		/// therefore 16 or 17 characters, and two shots in the same millisecond would collide.
		/// </summary>
		private string Getname()
		{
			// Get snapshot file name
		 	return DateTime.Now.Year.ToString() + DateTime.Now.Month.ToString().PadLeft(2, '0') + DateTime.Now.Day.ToString().PadLeft(2, '0')
								+ DateTime.Now.Hour.ToString().PadLeft(2, '0') + DateTime.Now.Minute.ToString().PadLeft(2, '0') + DateTime.Now.Second.ToString().PadLeft(2, '0')
								+ DateTime.Now.Millisecond.ToString().PadLeft(2, '0');
		}

        /// <summary>
        /// Resets the flash to off after the capture mode changes, and updates the flash button
        /// icon to match.
        /// </summary>
        private void ApplyCameraStateChange()
        {
            currentFlashStatus = flashmode.flashOff;
            // The flash button is marked selected with the off picture, so it shows the off state.
            bgBoxMainFlashLight.Selected = true;
            bgBoxMainFlashLight.SelectedBackgroundPicture = Win8Hottab.Properties.Resources.EN_CameraLight_OFF_2;
            // With the status now off, this calls FlashOff, which does nothing if there is no
            // camera object.
            bgSnapshotOff_CheckFlash();
        }

        private void FormCameraFullScreen_MouseDown(object sender, MouseEventArgs e)
        {

        }
        private void bgPanelCamera_MouseDown(object sender, MouseEventArgs e)
        {

        }
        /// <summary>
        /// The flash path depends on the camera module. The DUAL_CAM type drives both flash
        /// outputs.
        /// </summary>
        private void FlashOn()
        {
            // Without a camera object, neither the camera flash nor the WinIO output is switched.
            if (cam == null) return;
            // A type that matches none of the three branches switches nothing. This includes 0,
            // which a front-camera switch sets.
            if (GlobalVariable.FlashControlType == (uint)CameraModulePorts.FANGTEK_CAM)
            {
                cam.Flash(1);
            }
            else if (GlobalVariable.FlashControlType == (uint)CameraModulePorts.RICOH_CAM)
            {
                HotTabDLL.WinIO_WebcamFlashOn();
            }
            else if (GlobalVariable.FlashControlType == (uint)CameraModulePorts.DUAL_CAM)
            {
                HotTabDLL.WinIO_WebcamFlashOn();
                cam.Flash(1);
            }
        }

        private void FlashOff()
        {
            if (cam == null) return;
            if (GlobalVariable.FlashControlType == (uint)CameraModulePorts.FANGTEK_CAM)
            {
                cam.Flash(0);
            }
            else if (GlobalVariable.FlashControlType == (uint)CameraModulePorts.RICOH_CAM)
            {
                HotTabDLL.WinIO_WebcamFlashOff();
            }
            else if (GlobalVariable.FlashControlType == (uint)CameraModulePorts.DUAL_CAM)
            {
                HotTabDLL.WinIO_WebcamFlashOff();
                cam.Flash(0);
            }
        }

        /// <summary>
        /// Static so it can run during teardown without relying on the instance's cam. It drives
        /// the flash through the DLLs directly.
        /// </summary>
        private static void FlashForceOff()
        {
            // Uses the same type dispatch as FlashOff but calls the camera DLL directly in place
            // of cam.Flash.
            if (GlobalVariable.FlashControlType == (uint)CameraModulePorts.FANGTEK_CAM)
            {
                FangtecCameraDLL.Flash(0);
            }
            else if (GlobalVariable.FlashControlType == (uint)CameraModulePorts.RICOH_CAM)
            {
                HotTabDLL.WinIO_WebcamFlashOff();
            }
            else if (GlobalVariable.FlashControlType == (uint)CameraModulePorts.DUAL_CAM)
            {
                HotTabDLL.WinIO_WebcamFlashOff();
                FangtecCameraDLL.Flash(0);
            }
        }

        /// <summary>
        /// Used just before capture. Both torch and photo-flash modes light the LED, and the 800 ms
        /// pause gives it time to light before the frame is grabbed. This blocks the UI thread.
        /// </summary>
        private void bgSnapshotOn_CheckFlash()
        {
            // An unlit photo-flash becomes lit here. Together with bgSnapshotOff_CheckFlash after
            // capture, this gives a flash that is on only around the shot.
            switch (currentFlashStatus)
            {
                case flashmode.flashOn:
                case flashmode.photoflash:
                    FlashOn();
                    Thread.Sleep(800);
                    break;
                case flashmode.flashOff:
                    FlashOff();
                    break;
            }
        }

        /// <summary>
        /// Used after capture and on mode changes. Torch mode stays lit, while photo-flash and off
        /// both turn the LED off.
        /// </summary>
        private void bgSnapshotOff_CheckFlash()
        {
            switch (currentFlashStatus)
            {
                case flashmode.flashOn:
                    FlashOn();
                    break;
                case flashmode.flashOff:
                case flashmode.photoflash:
                    FlashOff();
                    break;
            }
        }

		/// <summary>
		/// In video mode (stop or record) the snapshot button starts or stops recording. In photo
		/// mode it takes a still picture, unless a preview is showing, capture is not allowed, or
		/// the lockout has not expired.
		/// </summary>
		public void bgBoxSnapshot_Click(object sender, EventArgs e)
		{
            // Every branch, including those that return early, first closes both pop-ups.
            GlobalVariable.DebugMessage("draleren", "bgBoxSnapshot_Click", GlobalVariable.bDebug);

            bgPanelResolution.Visible = false;
            bgPanelFlashControl.Visible = false;

            // In stop or record the button is the record control. AdvanceVideoState starts or
            // stops the recording.
            if (currentStatus == playmode.stop)
            {
                AdvanceVideoState();
            }
            else if (currentStatus == playmode.record)
            {
                AdvanceVideoState();
            }
            else
            {
                // In preview the snapshot button is hidden, and this return also ignores a
                // programmatic click.
                if (currentStatus == playmode.preview) return;
                if (!bSnapshotAllow) return;

                // CameraClickSecond is set to 15 after every capture and counted down by
                // CameraClicktimer. That timer has the default 100 ms interval, so further shots
                // are blocked for about 1.5 s.
                if (CameraClickSecond > 0)
                {
                    return;
                }

                string str = "";
				// Get save picture foler
                registryHandler.RegistryRead("CameraPictureStored", ref str);
                string pictureFileName = Getname() + ".jpg";
                // The picture goes into the stored folder unless the check below replaces the
                // folder.
                pictureName = str + "\\" + pictureFileName;

                // The button stays selected while the capture runs and is cleared at the end of
                // this branch.
                bgBoxMainSnapshot.Selected = true;

                string sWarning = "";
                // If the save folder fails the write check, save to the default folder and store
                // that path in the registry.
                if (!CheckFolder(str, out sWarning))
                {
                    pictureName = sDefaultFileSavePath + "\\" + pictureFileName;
                    registryHandler.RegistryWrite("CameraPictureStored", sDefaultFileSavePath);
                    // Refreshes the settings text box so it shows the folder now stored.
                    InitializePicStored();
                }

                if(cam != null)
				{
                    // Switches to the busy icon and repaints at once, because the capture and
                    // flash wait block the UI thread.
                    bgBoxMainSnapshot.SelectedBackgroundPicture = Win8Hottab.Properties.Resources.EN_CameraPicture_off;
                    bgBoxMainSnapshot.UnselectedBackgroundPicture = Win8Hottab.Properties.Resources.EN_CameraPicture_off;
                    bgBoxMainSnapshot.Refresh();

                    Cursor.Current = Cursors.WaitCursor;

                    // Keep the buffer from the previous capture, which is not freed right after
                    // saving: the preview icon bitmap still points at that memory until a new
                    // picture replaces it, also when this capture fails.
                    IntPtr ipPrevious = m_ip;

                    bgSnapshotOn_CheckFlash();

                    // Returns a pointer to the new frame, or zero on failure. On failure the
                    // buffer saved before the call is put back.
                    m_ip = cam.Click();
                    if (m_ip == IntPtr.Zero)
                    {
                        m_ip = ipPrevious;
                        Cursor.Current = Cursors.Default;
                        bgSnapshotOff_CheckFlash();
                        // Rearm the capture lockout even on failure, so a failing camera is not
                        // hammered with repeated clicks.
                        CameraClickSecond = 15;
                        bgBoxMainSnapshot.Selected = false;
                        MessageBox.Show("Error to get picture", "Warning");
                        return;
                    }

                    // This Bitmap wraps the m_ip buffer directly instead of copying it. The buffer
                    // must therefore stay allocated while the bitmap or the preview icon uses it.
                    // It is freed only once the next capture has replaced it.
                    Bitmap bitmap = new Bitmap(cam.Width, cam.Height, cam.Stride, PixelFormat.Format24bppRgb, m_ip);
                    // Rotate180FlipX is the same as a vertical flip. It turns the captured rows
                    // upside down before display and saving.
                    bitmap.RotateFlip(RotateFlipType.Rotate180FlipX);

                    // The thumbnail now shows the new bitmap, so the old buffer is no longer in
                    // use.
                    pictureBoxPreviewICON.Image = bitmap;

                    cam.CurrentImage = bitmap;
                    // The old buffer is freed only now, after the thumbnail has moved to the new
                    // bitmap.
                    if (ipPrevious != IntPtr.Zero)
                        Marshal.FreeCoTaskMem(ipPrevious);

                    // Saves through ImageCut using the quality set from the registry.
                    ImageCut(bitmap, 0, pictureName);
                    Cursor.Current = Cursors.Default;
                    bgSnapshotOff_CheckFlash();
                    // Starts about 1.5 s of lockout, counted by CameraClicktimer.
                    CameraClickSecond = 15;
                    // Puts the normal snapshot icon back in place of the busy icon.
                    bgBoxMainSnapshot.SelectedBackgroundPicture = Win8Hottab.Properties.Resources.EN_CameraPicture2;
                    bgBoxMainSnapshot.UnselectedBackgroundPicture = Win8Hottab.Properties.Resources.EN_CameraPicture2;
                    bgBoxMainSnapshot.Refresh();

                    GlobalVariable.DebugMessage("draleren", "bgBoxSnapshot_Click mid", GlobalVariable.bDebug);
                }
                bgBoxMainSnapshot.Selected = false;

                GlobalVariable.DebugMessage("draleren", "bgBoxSnapshot_Click end", GlobalVariable.bDebug);
		    }
		}

		/// <summary>
		/// Returns the first installed encoder for the MIME type, or null if none matches.
		/// </summary>
		private static ImageCodecInfo GetEncoderInfo(String mimeType)
		{
			int j;
			ImageCodecInfo[] encoders;

			// The JPEG lookup in ImageCut compares against the MIME type "image/jpeg" exactly.
			encoders = ImageCodecInfo.GetImageEncoders();

			for (j = 0; j < encoders.Length; ++j)
			{
				if (encoders[j].MimeType == mimeType)
					return encoders[j];
			}

			return null;
		}

        /// <summary>
        /// In setting mode the flash button does nothing. In preview mode it acts as the return
        /// button and puts the live view back.
        /// </summary>
        private void bgBoxFlashLight_Click(object sender, EventArgs e)
        {
            // In settings mode the flash button ignores presses.
            if (currentStatus == playmode.setting) { }
            else
            {
                // Without a camera object the flash button does nothing in any mode.
                if (cam == null) return;
                bgPanelResolution.Visible = false;
                // The pop-up opens only while the live view is showing.
                if (panelReview.Visible)
                    bgPanelFlashControl.Visible = true;

                // In preview without camera switching, this button is the return button: it
                // restores the live view, the icons and photo mode.
                if (currentStatus == playmode.preview)
                {
                    panelReview.Visible = true;
                    pictureBoxPreview.Visible = false;
                    bgPanelSnapshot.Visible = true;
                    bgBoxMainResolution.Visible = true;
                    bgBoxMainExit.Visible = true;
                    bgBoxMainSetting.SelectedBackgroundPicture = Win8Hottab.Properties.Resources.EN_CameraSetting2;
                    bgBoxMainSetting.UnselectedBackgroundPicture = Win8Hottab.Properties.Resources.EN_CameraSetting2;
                    bgBoxMainFlashLight.SelectedBackgroundPicture = Win8Hottab.Properties.Resources.EN_CameraLight_OFF_2;
                    bgBoxMainFlashLight.UnselectedBackgroundPicture = Win8Hottab.Properties.Resources.EN_CameraLight_OFF_2;
                    // Clear the preview icon if its file has been deleted.
                    if (!System.IO.File.Exists(pictureName))
                        pictureBoxPreviewICON.Image = null;
                    currentStatus = playmode.play;
                }
                else
                {
                    // The layout is rerun before the pop-up opens, because gFlash or
                    // FlashControlType may have changed since the last layout.
                    bgPanelMainCamera_SizeChanged(null, null);
                    bgPanelFlashControl_SizeChanged(null, null);
                    if (panelReview.Visible)
                        bgPanelFlashControl.Visible = true;
                }
            }
		}

        /// <summary>
        /// Copies the stored picture folder into the settings text box.
        /// </summary>
        private void InitializePicStored()
        {
            string str = "";
            registryHandler.RegistryRead("CameraPictureStored", ref str);
            picpath.Text = str;
        }

        /// <summary>
        /// Copies the stored video folder into the settings text box.
        /// </summary>
        private void InitializeVideoStored()
        {
            string str = "";
            registryHandler.RegistryRead("CameraVideoStored", ref str);
            videopath.Text = str;
        }

        /// <summary>
        /// The setting button also means return (preview with switching) or delete (preview without
        /// switching). Other buttons stay disabled for about 4 s after each press.
        /// </summary>
        private void bgBoxSetting_Click(object sender, EventArgs e)
        {
            // Resets the counter so DelayChangeTimer1 enables the three buttons again on its
            // fourth tick.
            delayChangeTime1 = 0;
            bgBoxMainSetting.Enabled = false;
            bgBoxMainCameraChange.Enabled = false;
            bgBoxMainExit.Enabled = false;
            DelayChangeTimer1.Start();

            bgPanelResolution.Visible = false;
            bgPanelFlashControl.Visible = false;
            if (currentStatus == playmode.preview)
            {
                // With camera switching, setting is the return button in preview: the live view
                // comes back and the picture file is kept.
                if (bCameraSwitchFlag)
                {
                    panelReview.Visible = true;
                    pictureBoxPreview.Visible = false;
                    bgPanelSnapshot.Visible = true;
                    bgBoxMainResolution.Visible = true;
                    bgBoxMainExit.Visible = true;
                    // The flash button is shown again only if a flash type is set.
                    if (GlobalVariable.FlashControlType != 0)
                        bgBoxMainFlashLight.Visible = true;

                    bgBoxMainCameraChange.SelectedBackgroundPicture = Win8Hottab.Properties.Resources.EN_CameraSwitch2;
                    bgBoxMainCameraChange.UnselectedBackgroundPicture = Win8Hottab.Properties.Resources.EN_CameraSwitch2;
                    bgBoxMainSetting.SelectedBackgroundPicture = Win8Hottab.Properties.Resources.EN_CameraSetting2;
                    bgBoxMainSetting.UnselectedBackgroundPicture = Win8Hottab.Properties.Resources.EN_CameraSetting2;
                    if (!System.IO.File.Exists(pictureName))
                        pictureBoxPreviewICON.Image = null;
                    currentStatus = playmode.play;
                }
                else
                {
                    // In this layout the setting button acts as delete: the last picture file is
                    // removed and the previews are cleared.
                    if (bitmap != null) bitmap.Dispose();
                    // The saved picture is deleted only if the file is still there, so a second
                    // delete does nothing.
                    if (System.IO.File.Exists(pictureName))
                        System.IO.File.Delete(pictureName);
                    panelReview.Visible = true;
                    pictureBoxPreview.Visible = false;
                    bgPanelSnapshot.Visible = true;
                    bgBoxMainResolution.Visible = true;
                    bgBoxMainExit.Visible = true;
                    pictureBoxPreview.Image = null;
                    pictureBoxPreviewICON.Image = null;
                    bgBoxMainSetting.SelectedBackgroundPicture = Win8Hottab.Properties.Resources.EN_CameraSetting2;
                    bgBoxMainSetting.UnselectedBackgroundPicture = Win8Hottab.Properties.Resources.EN_CameraSetting2;
                    bgBoxMainFlashLight.SelectedBackgroundPicture = Win8Hottab.Properties.Resources.EN_CameraLight_OFF_2;
                    bgBoxMainFlashLight.UnselectedBackgroundPicture = Win8Hottab.Properties.Resources.EN_CameraLight_OFF_2;
                    currentStatus = playmode.play;
                }
            }
            else
            {
                // In video mode (stop or record) the setting button does nothing.
                if (currentStatus != playmode.play && currentStatus != playmode.setting)
                {
                    return;
                }
                // Leaving settings reloads paths and quality and reopens the camera.
                if (currentStatus == playmode.setting)
                {
                    // Leaving settings: the panel is hidden, the fields are reloaded from the
                    // registry, and the camera is opened again at the stored resolution.
                    panelSetting.Visible = false;
                    bgPanelSnapshot.Visible = true;
                    currentStatus = playmode.play;

                    InitializePicStored();
                    InitializeVideoStored();
                    InitializePicQuality();

                    // On failure both the shared initialising flag and the capture permission are
                    // cleared.
                    if (InitializeCameraDeviceSetting())
                    {
                        bSnapshotAllow = true;
                    }
                    else
                    {
                        FormMain.IsInitializingCamera = false;
                        bSnapshotAllow = false;
                    }
                }
                else
                {
                    // Entering settings: captures are blocked and the camera object is disposed
                    // until settings are left.
                    bSnapshotAllow = false;
                    // Entering settings releases the camera while the settings panel covers the
                    // preview.
                    if (cam != null) cam.Dispose();
                    // The flash is set to off before the camera object is disposed away.
                    currentFlashStatus = flashmode.flashOff;
                    bgBoxMainFlashLight.Selected = true;
                    bgBoxMainFlashLight.SelectedBackgroundPicture = Win8Hottab.Properties.Resources.EN_CameraLight_OFF_2;
                    bgSnapshotOff_CheckFlash();
                    panelSetting.Visible = true;
                    bgPanelSnapshot.Visible = false;
                    currentStatus = playmode.setting;

                    // Fills the settings fields from the registry so they show the stored values.
                    InitializePicStored();
                    InitializeVideoStored();
                    InitializePicQuality();
                }
            }
		}

        /// <summary>
        /// Ignored while recording. Otherwise it turns the flash off, restores the rotation state
        /// and the flash type, then closes.
        /// </summary>
        private void bgBoxExit_Click(object sender, EventArgs e)
        {
            // Pressing exit during recording does nothing, so a recording has to be stopped first.
            if (currentStatus == playmode.record) { }
            else
            {
                bgPanelResolution.Visible = false;
                bgPanelFlashControl.Visible = false;
                // The LED is turned off through the instance helper before the form closes.
                currentFlashStatus = flashmode.flashOff;
                bgBoxMainFlashLight.Selected = true;
                bgBoxMainFlashLight.SelectedBackgroundPicture = Win8Hottab.Properties.Resources.EN_CameraLight_OFF_2;
                bgSnapshotOff_CheckFlash();
                // Clears the shared flag so the main form can start the camera again after this
                // window closes.
                FormMain.IsInitializingCamera = false;
                if (GlobalVariable.FixedCameraRotate == 1)
                {
                    if (HotTabWMIInformation.IsWindows7)
                    {
                        // enable rotation-lock or not
                        if (bRotationLockEnable)
                            HotTabDLL.WinIO_SetRotationLock(1);
                        else
                            HotTabDLL.WinIO_SetRotationLock(0);
                        GlobalVariable.autoRotationFlag = !bRotationLockEnable;
                    }
                    if (HotTabWMIInformation.IsWindows8)
                    {
                        if (AutoRotationFlag.Equals("1"))
                        {
                            // Press "win + o" keys to turn it on.
                            HotTabDLL.keybd_event((int)Keys.LWin, 0, 0, 0);
                            HotTabDLL.keybd_event((int)Keys.O, 0, 0, 0);
                            HotTabDLL.keybd_event((int)Keys.O, 0, HotTabDLL.KEYEVENTF_KEYUP, 0);
                            HotTabDLL.keybd_event((int)Keys.LWin, 0, HotTabDLL.KEYEVENTF_KEYUP, 0);
                        }
                    }
                }
                GlobalVariable.FlashControlType = SavedFlashControlType;

                // Close raises FormClosing, which uninitialises the DLL, disposes the camera and
                // disposes the form.
                Close();
            }
		}

        private void bgBoxExit_MouseEnter(object sender, EventArgs e)
        {
            // Only the exit box has these hover handlers, so the sender is always a BGBox.
            BGBox box = (BGBox)sender;
            box.Selected = true;
        }
        private void bgBoxExit_MouseLeave(object sender, EventArgs e)
        {
            BGBox box = (BGBox)sender;
            box.Selected = false;
        }

		private void CameraReloadTimer_Tick(object sender, EventArgs e)
		{
            // For example, CameraReload(1) becomes 0 on the next tick and the camera opens. The
            // count then stays at 0, so nothing reopens until CameraReload is called again.
            if (CameraReloadSecond > 0)
            {
                CameraReloadSecond--;

                if (CameraReloadSecond == 0)
                {
                    uint panelDirection = 0;
                    // Reads the current panel direction from the DLL. A value of 0 means no
                    // rotation is needed.
                    HotTabDLL.OK1_Current_OSDirection(out panelDirection);
                    // If the panel is not in its default orientation, rotate it back first. The 2
                    // s wait lets the display settle before the preview window is sized.
                    if (panelDirection != 0)
                    {
                        HotTabDLL.HotKey_ScreenRotation(0);
                        Thread.Sleep(2000);
                    }

                    // Opens the camera on the UI thread, because timer ticks run there.
                    InitializeCameraDevice();
                }
            }
		}

		/// <summary>
		/// Copies the image, optionally crops it horizontally, and saves it as JPEG. Other type
		/// values keep the full width.
		/// </summary>
		private void ImageCut(System.Drawing.Image im, int type, string path)
		{
			// Cut image
			Bitmap bMap = new Bitmap(im);
			Graphics g = Graphics.FromImage(bMap);

			// Kept as a float so the crop fractions below are computed without integer division.
			float oldWidth = bMap.Width;
			int oldHeight = bMap.Height;

			int newWidth = 0;

			if (type == (int)BGImageCutType.cutFourToThree)
			{
				// 4:3 crop keeps 6/8 of the width, starting 1/8 in. For example, 1920 becomes 1440
				// starting at 240.
				newWidth = System.Convert.ToInt32(oldWidth / 8f * 6f);
			}
			else if (type == (int)BGImageCutType.cutSixteenToNine)
			{
				// 16:9 crop keeps a width of 0.5625 times the original, centred. For example, 1920
				// becomes 1080 starting at 420.
				newWidth = System.Convert.ToInt32(oldWidth * 0.5625);
			}
			else
			{
				newWidth = System.Convert.ToInt32(oldWidth);
			}

			// The target is only as wide as the kept strip. Drawing into it clips everything to
			// the right of the crop.
			Bitmap tmpMap = new Bitmap(newWidth, oldHeight);
			Graphics tmpg = Graphics.FromImage(tmpMap);

			int cropLeft = 0;

			if (type == (int)BGImageCutType.cutFourToThree)
			{
				cropLeft = System.Convert.ToInt32(oldWidth / 8f);
			}
			else if (type == (int)BGImageCutType.cutSixteenToNine)
			{
				cropLeft = System.Convert.ToInt32((oldWidth - oldWidth * 0.5625) / 2d);
			}
			else
			{
				cropLeft = 0;
			}

			// For example, a 4:3 crop of 1920x1080 draws from source x 240 to destination x 0. The
			// target is 1440 wide, so source columns 240 to 1679 are kept.
			RectangleF destRect = new RectangleF(0, 0, oldWidth, oldHeight);
			RectangleF sourceRect = new RectangleF(cropLeft, 0, oldWidth, oldHeight);

			// Source rectangle starts at the crop offset. Anything beyond the target bitmap's
			// width is clipped.
			tmpg.DrawImage(im, destRect, sourceRect, GraphicsUnit.Pixel);
			
			// encoder parameters setup, quality(100~0)
			myEncoderParameters = new EncoderParameters(1);
			// Looked up again on every save from the installed GDI+ encoders.
			myImageCodecInfo = GetEncoderInfo("image/jpeg");
			myEncoder = System.Drawing.Imaging.Encoder.Quality;
			// JPEG quality is from 0 to 100 and comes from VIDEOQUALITY.
			myEncoderParameter = new EncoderParameter(myEncoder, VIDEOQUALITY);
			myEncoderParameters.Param[0] = myEncoderParameter;

			// Saved through a FileStream so that the file lands where the program's file calls look for it.
			using (FileStream stream = System.IO.File.Create(path))
				tmpMap.Save(stream, myImageCodecInfo, myEncoderParameters);

			// Both graphics objects and both bitmaps are released after saving. The caller's image
			// is not disposed.
			g.Dispose();
			tmpg.Dispose();
			bMap.Dispose();
			tmpMap.Dispose();
		}

        private void bgBoxFolderOpen_Click(object sender, EventArgs e)
        {
            // Drop TopMost so the folder window that opens is not hidden behind this full-screen
            // form.
            TopMost = false;

            string strPath = "";

            bgPanelResolution.Visible = false;
            bgPanelFlashControl.Visible = false;

            // Photo mode opens the picture folder. Every other state opens the video folder.
            if (currentStatus == playmode.play)
            {
                // Payback file location = my picture
                registryHandler.RegistryRead("CameraPictureStored", ref strPath);
            }
            else
            {
                // Payback file location = my video
                registryHandler.RegistryRead("CameraVideoStored", ref strPath);
            }
            // A missing stored folder falls back to the default folder, which is created if
            // needed.
            if (!System.IO.Directory.Exists(strPath))
                strPath = sDefaultFileSavePath;
            if (!System.IO.Directory.Exists(strPath))
                System.IO.Directory.CreateDirectory(strPath);

            // Opening a folder path through the shell shows it in a file window.
            Process.Start(strPath);
        }

        /// <summary>
        /// Toggles photo/video mode. Entering video mode turns the flash off and cuts the flash
        /// choices to two. Leaving while recording stops the recording first.
        /// </summary>
        private void bgBoxCameraSwitch_Click(object sender, EventArgs e)
        {
            bgPanelResolution.Visible = false;
            bgPanelFlashControl.Visible = false;

            // From photo mode: the flash choices drop to two, the LED goes off, the thumbnail is
            // hidden, and AdvanceVideoState enters video mode without opening the recorder.
            if (currentStatus == playmode.play)
            {
                gFlash = 2;
                currentFlashStatus = flashmode.flashOff;
                bgBoxMainFlashLight.Selected = true;
                bgBoxMainFlashLight.SelectedBackgroundPicture = Win8Hottab.Properties.Resources.EN_CameraLight_OFF_2;
                bgSnapshotOff_CheckFlash();
                pictureBoxPreviewICON.Visible = false;
                AdvanceVideoState();
            }
            else
            {
                // Back to photo mode: three flash choices return and the icons go back to their
                // photo look.
                gFlash = 3;
                pictureBoxPreviewICON.Visible = true;
                bgBoxMainSnapshot.SelectedBackgroundPicture = Win8Hottab.Properties.Resources.EN_CameraPicture2;
                bgBoxMainSnapshot.UnselectedBackgroundPicture = Win8Hottab.Properties.Resources.EN_CameraPicture2;
                bgBoxCameraSwitch.SelectedBackgroundPicture = Win8Hottab.Properties.Resources.EN_Camera_Camera_to_Video;
                bgBoxCameraSwitch.UnselectedBackgroundPicture = Win8Hottab.Properties.Resources.EN_Camera_Camera_to_Video;
                bgBoxMainSetting.SelectedBackgroundPicture = Win8Hottab.Properties.Resources.EN_CameraSetting2;
                bgBoxMainSetting.UnselectedBackgroundPicture = Win8Hottab.Properties.Resources.EN_CameraSetting2;
                bgBoxMainCameraChange.SelectedBackgroundPicture = Win8Hottab.Properties.Resources.EN_CameraSwitch2;
                bgBoxMainCameraChange.UnselectedBackgroundPicture = Win8Hottab.Properties.Resources.EN_CameraSwitch2;
                // A recording in progress is stopped first, and the exit handler is reattached
                // because it was detached when recording began.
                if (currentStatus == playmode.record)
                {
                    RecordFunction();
                    bgBoxMainExit.SelectedBackgroundPicture = Win8Hottab.Properties.Resources.EN_Camera_Close2;
                    bgBoxMainExit.UnselectedBackgroundPicture = Win8Hottab.Properties.Resources.EN_Camera_Close2;
                    bgBoxMainExit.Click += new EventHandler(bgBoxExit_Click);
                }
                // Replaces the disabled resolution icon used in video mode with the icon for the
                // current size.
                InitializePicResolutionICON();
                currentStatus = playmode.play;
            }
        }

		/// <summary>
		/// Video-mode state machine driven by the snapshot button. From play it enters video mode
		/// (stop, ready to record) without touching the device. From stop it starts recording. From
		/// record it stops recording and returns to stop. The exit box's Click handler is detached
		/// while recording, so exit cannot close the form mid-recording.
		/// </summary>
		private void AdvanceVideoState()
		{
			// The state is read before the calls below change it. RecordFunction moves it on, to
			// record on a start and to stop on a stop.
			switch (currentStatus)
			{
				case playmode.play:

                    // Icons switch to video mode, and resolution and setting take their disabled
                    // pictures.
                    bgBoxMainSnapshot.SelectedBackgroundPicture = Win8Hottab.Properties.Resources.EN_CameraVideoStop;
                    bgBoxMainSnapshot.UnselectedBackgroundPicture = Win8Hottab.Properties.Resources.EN_CameraVideoStop;
                    bgBoxCameraSwitch.SelectedBackgroundPicture = Win8Hottab.Properties.Resources.EN_Camera_Video_to_Camera;
                    bgBoxCameraSwitch.UnselectedBackgroundPicture = Win8Hottab.Properties.Resources.EN_Camera_Video_to_Camera;
                    bgBoxMainResolution.SelectedBackgroundPicture = Win8Hottab.Properties.Resources.EN_Camera_640x480_Disable;
                    bgBoxMainResolution.UnselectedBackgroundPicture = Win8Hottab.Properties.Resources.EN_Camera_640x480_Disable;
                    bgBoxMainSetting.SelectedBackgroundPicture = Win8Hottab.Properties.Resources.EN_CameraSetting2_Disable;
                    bgBoxMainSetting.UnselectedBackgroundPicture = Win8Hottab.Properties.Resources.EN_CameraSetting2_Disable;

                    currentStatus = playmode.stop;

                    bgBoxMainExit.SelectedBackgroundPicture = Win8Hottab.Properties.Resources.EN_Camera_Close2;
                    bgBoxMainExit.UnselectedBackgroundPicture = Win8Hottab.Properties.Resources.EN_Camera_Close2;
                    // The designer already attached it: detach first so it runs once a press.
                    bgBoxMainExit.Click -= new EventHandler(bgBoxExit_Click);
                    bgBoxMainExit.Click += new EventHandler(bgBoxExit_Click);
					break;
				// RecordFunction sees record and stops the recording, which sets the status back
				// to stop.
				case playmode.record:
                    bgBoxMainCameraChange.SelectedBackgroundPicture = Win8Hottab.Properties.Resources.EN_CameraSwitch2;
                    bgBoxMainCameraChange.UnselectedBackgroundPicture = Win8Hottab.Properties.Resources.EN_CameraSwitch2;
                    bgBoxMainSnapshot.SelectedBackgroundPicture = Win8Hottab.Properties.Resources.EN_CameraVideoStop;
                    bgBoxMainSnapshot.UnselectedBackgroundPicture = Win8Hottab.Properties.Resources.EN_CameraVideoStop;
                    RecordFunction();
                    bgBoxMainExit.SelectedBackgroundPicture = Win8Hottab.Properties.Resources.EN_Camera_Close2;
                    bgBoxMainExit.UnselectedBackgroundPicture = Win8Hottab.Properties.Resources.EN_Camera_Close2;
                    // Lets the exit button close the form again now that recording has ended.
                    bgBoxMainExit.Click += new EventHandler(bgBoxExit_Click);
					break;
				case playmode.stop:
                    bgBoxMainCameraChange.SelectedBackgroundPicture = Win8Hottab.Properties.Resources.EN_CameraSwitch2_Disable;
                    bgBoxMainCameraChange.UnselectedBackgroundPicture = Win8Hottab.Properties.Resources.EN_CameraSwitch2_Disable;
                    bgBoxMainSnapshot.SelectedBackgroundPicture = Win8Hottab.Properties.Resources.EN_CameraVideoStart;
                    bgBoxMainSnapshot.UnselectedBackgroundPicture = Win8Hottab.Properties.Resources.EN_CameraVideoStart;
                    // RecordFunction sees stop and starts recording. Even when the start reports
                    // failure, the status becomes record.
                    RecordFunction();
                    bgBoxMainExit.SelectedBackgroundPicture = Win8Hottab.Properties.Resources.EN_Delete_X;
                    bgBoxMainExit.UnselectedBackgroundPicture = Win8Hottab.Properties.Resources.EN_Delete_X;
                    // Detaching bgBoxExit_Click once a recording has started is what makes the exit
                    // box inert during recording (with no camera none starts, and exit stays wired).
                    // The record branch attaches it again, as does leaving video mode while recording.
                    if (currentStatus == playmode.record)
                        bgBoxMainExit.Click -= new EventHandler(bgBoxExit_Click);
					break;
			}
		}

		/// <summary>
		/// Switches between still preview and the video filter graph. The still camera must be
		/// disposed before InitFilterGraph so the device is free. IsInitializingCamera guards
		/// against re-entry and is cleared at the end on every path that gets past the guard.
		/// </summary>
		private void RecordFunction()
		{
            // Without a still camera object, nothing happens and the status is unchanged.
            if (cam == null) return;

            if (cam != null) cam.Dispose();

            // If another initialisation is in progress, return after the still camera has already
            // been disposed. The preview then stays stopped until something reinitialises it.
            if (FormMain.IsInitializingCamera) return;

            uint bRET = 0;

            string str = "";

            Cursor.Current = Cursors.WaitCursor;
            // Set for the whole device change and cleared at the end, whether the start or stop
            // succeeded or showed an error.
            FormMain.IsInitializingCamera = true;

            switch (currentStatus)
			{
                case playmode.play:
                case playmode.stop:
                case playmode.empty:

                    // Turns the LED off before the filter graph takes over the device.
                    FlashOff();

                    try
                    {
                        // Builds the video graph on the preview panel for the current device.
                        // Errors are shown but do not stop the attempt to record.
                        HotTabDLL.InitFilterGraph(this.panelReview.Handle, 0, Convert.ToUInt16(VIDEODEVICE));
                        // A new graph is up again, so Dispose must tear it down.
                        unInstallflag = false;
                    }
                    catch
                    {
                        MessageBox.Show("error"); 
                    }

                    // The video folder goes through the same write check as pictures and falls
                    // back to the default folder.
                    registryHandler.RegistryRead("CameraVideoStored", ref str);
                    string sWarning = "";
                    if (!CheckFolder(str, out sWarning))
                    {
                        str = sDefaultFileSavePath;
                        registryHandler.RegistryWrite("CameraVideoStored", sDefaultFileSavePath);
                        InitializeVideoStored();
                    }

                    try
                    {
                        // Short pause between building the filter graph and starting the
                        // recording.
                        HotTabDLL.Sleep(200);
                        // Records to the video folder, using the same timestamp name as pictures
                        // with a .wmv extension.
                        bRET = HotTabDLL.VideoRecordStart(str + @"\" + Getname() + ".wmv");
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "Video record start error");
                        // On an exception the status still becomes record, so the next press goes
                        // through the stop path.
                        currentStatus = playmode.record;
                        break;
                    }

                    // A nonzero return from the DLL means failure. The state still moves to
                    // record, so the next press goes through the stop path.
                    if (bRET != 0)
                    {
                        MessageBox.Show("Video record start error, please restart it");
                    }

                    currentStatus = playmode.record;
                    break;
                case playmode.record:
				    try
				    {
					    // Stops recording, then pauses 200 ms before the graph is torn down.
					    bRET = HotTabDLL.VideoRecordStop();
                        HotTabDLL.Sleep(200);
				    }
				    catch (Exception ex)
				    {
					    MessageBox.Show(ex.Message, "Video record stop error");
                        // On an exception the status goes to play and the graph teardown below is
                        // skipped.
                        currentStatus = playmode.play;
					    break;
				    }

				    if (bRET != 0)
				    {
					    MessageBox.Show("Video record stop error, please restart it");
				    }

                    FlashOff();

                    try
                    {
                        // The graph has to be released here, so the still camera can open on the
                        // same panel.
                        HotTabDLL.DeinitFilterGraph();
                        // Tells Dispose that the filter graph is already torn down, so it is not
                        // deinitialised twice.
                        unInstallflag = true;
                    }
                    catch { }

                    // Restore the still-camera preview on the same panel after the video graph is
                    // released.
                    InitializeCameraDeviceSetting();
                    // Returns to video mode, ready for another recording.
                    currentStatus = playmode.stop;
                    break;
			}
            
            FormMain.IsInitializingCamera = false;

            // Resets the flash to off and updates the flash icon for the new state.
            ApplyCameraStateChange();
            Cursor.Current = Cursors.Default;
		}

        /// <summary>
        /// Only in photo mode. The chip decides how many resolution rows appear: 4 for chips that
        /// offer the largest size, 3 otherwise. The middle rows relabel as 1920x1080 and 2048x1536
        /// on RICOH16/17.
        /// </summary>
        private void bgBoxMainResolution_Click(object sender, EventArgs e)
        {
            // The resolution menu opens only in photo mode.
            if (currentStatus == playmode.play)
            {
                // The chip is queried again here, and the resolution rows read this value when
                // clicked.
                iDeviceId = HotTabCamera.HotTabCameraGetDeviceId(VIDEODEVICE);
                if (iDeviceId == (int)DetectChip.RICOH16 || iDeviceId == (int)DetectChip.RICOH17)
                {
                    bgBoxResolution1024x768.SelectedBackgroundPicture = Win8Hottab.Properties.Resources.EN_Camera_1920x1080;
                    bgBoxResolution1024x768.UnselectedBackgroundPicture = Win8Hottab.Properties.Resources.EN_Camera_1920x1080;
                    bgBoxResolution1600x1200.SelectedBackgroundPicture = Win8Hottab.Properties.Resources.EN_Camera_2048x1536;
                    bgBoxResolution1600x1200.UnselectedBackgroundPicture = Win8Hottab.Properties.Resources.EN_Camera_2048x1536;
                }
                else
                {
                    bgBoxResolution1024x768.SelectedBackgroundPicture = Win8Hottab.Properties.Resources.EN_Camera_1024x768;
                    bgBoxResolution1024x768.UnselectedBackgroundPicture = Win8Hottab.Properties.Resources.EN_Camera_1024x768;
                    bgBoxResolution1600x1200.SelectedBackgroundPicture = Win8Hottab.Properties.Resources.EN_Camera_1600x1200;
                    bgBoxResolution1600x1200.UnselectedBackgroundPicture = Win8Hottab.Properties.Resources.EN_Camera_1600x1200;
                }
                // Chips with the largest size get four rows. The next group gets three rows with
                // the 1024 and 2592 rows hidden. Other chips get three rows with only the 2592 row
                // hidden.
                switch (iDeviceId)
                {
                    case (int)DetectChip.ASIX2670:
                    case (int)DetectChip.RICOH16:
                    case (int)DetectChip.RICOH17:
                        gResolution = 4;
                        // The layout handlers are rerun so the pop-up lines up with the resolution
                        // button.
                        bgPanelMainCamera_SizeChanged(null, null);
                        bgPanelResolution_SizeChanged(null, null);
                        bgBoxResolution2592x1944.Visible = true;
                        bgBoxResolution1024x768.Visible = true;
                        break;
                    case (int)DetectChip.SONIX1:
                    case (int)DetectChip.SONIX2:
                    case (int)DetectChip.ASIX2870:
                        gResolution = 3;
                        bgPanelMainCamera_SizeChanged(null, null);
                        bgPanelResolution_SizeChanged(null, null);
                        bgBoxResolution1024x768.Visible = false;
                        bgBoxResolution2592x1944.Visible = false;
                        break;
                    default:
                        gResolution = 3;
                        bgPanelMainCamera_SizeChanged(null, null);
                        bgPanelResolution_SizeChanged(null, null);
                        bgBoxResolution2592x1944.Visible = false;
                        break;
                }
                // Opening the resolution pop-up closes the flash pop-up.
                bgPanelResolution.Visible = true;
                bgPanelFlashControl.Visible = false;
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Drive roots are refused, and the field reverts to the stored folder or the default.
            if (picpath.Text.ToUpper() == @"C:\" || picpath.Text.ToUpper() == @"C:")
            {
                // Warns, then puts the stored folder, or the default folder if none is stored,
                // back in the field. Nothing is saved.
                MessageBox.Show("C:\\ may protect by windows, please select another folder.", "Warning");
                string imagepath = "";
                if(!registryHandler.RegistryRead("CameraPictureStored", ref imagepath))
                {
                    picpath.Text = sDefaultFileSavePath;
                }
                else
                {
                    picpath.Text = imagepath;
                }
            }
            else if (videopath.Text.ToUpper() == @"C:\" || videopath.Text.ToUpper() == @"C:")
            {
                MessageBox.Show("C:\\ may protect by windows, please select another folder.", "Warning");
                string videpath = "";
                if (!registryHandler.RegistryRead("CameraVideoStored", ref videpath))
                {
                    videopath.Text = sDefaultFileSavePath;
                }
                else
                {
                    videopath.Text = videpath;
                }
            }
            else
            {
                string sWarning = "";
                // A path without a drive colon is rejected before the write test.
                if (picpath.Text.IndexOf(':') < 0)
                {
                    MessageBox.Show("Picture Save Folder Error: Could not find a part of the path.", "Warning");
                }
                else if (!CheckFolder(picpath.Text, out sWarning))
                {
                    MessageBox.Show("Picture Save Folder Error: " + sWarning, "Warning");
                }
                else
                {
                    sWarning = "";
                    // The video folder gets the same colon test and write check.
                    if (videopath.Text.IndexOf(':') < 0)
                    {
                        MessageBox.Show("Video Save Folder Error: Could not find a part of the path.", "Warning");                        
                    }
                    else if (!CheckFolder(videopath.Text, out sWarning))
                    {
                        MessageBox.Show("Video Save Folder Error: " + sWarning, "Warning");
                    }
                    else
                    {
                        // All three values are stored only after both folders pass the check.
                        registryHandler.RegistryWrite("CameraPictureStored", picpath.Text);
                        registryHandler.RegistryWrite("CameraVideoStored", videopath.Text);
                        registryHandler.RegistryWrite("CameraPictureQuality", cbPicQuality.Text);
                        // Reuses the setting toggle to leave settings mode, which reloads values
                        // and reopens the camera.
                        bgBoxSetting_Click(null, null);
                    }
                }
            }
        }

        private void buttonPictureStoredBrowse_Click(object sender, EventArgs e)
        {
            // A cancelled dialog leaves the text field unchanged.
            FolderBrowserDialog fbd = new FolderBrowserDialog();
            if (fbd.ShowDialog() == DialogResult.OK)
            {
                // The chosen path goes straight into the field. It is written to the registry only
                // when OK is pressed.
                picpath.Text = fbd.SelectedPath;
                // Only an exact "C:\" is refused here. The OK button also refuses "C:" in any
                // letter case.
                if (picpath.Text == @"C:\")
                {
                    MessageBox.Show("C:\\ may protect by windows, please select another folder.", "Warning");
                    string imagepath = "";
                    if (!registryHandler.RegistryRead("CameraPictureStored", ref imagepath))
                    {
                        picpath.Text = sDefaultFileSavePath;
                    }
                    else
                    {
                        picpath.Text = imagepath;
                    }
                    fbd.SelectedPath = picpath.Text;
                }
            }
        }

        private void buttonVideoStoredBrowse_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog fbd = new FolderBrowserDialog();
            if (fbd.ShowDialog() == DialogResult.OK)
            {
                // Same flow as the picture browse, for the video folder.
                videopath.Text = fbd.SelectedPath;
                if (videopath.Text == @"C:\")
                {
                    MessageBox.Show("C:\\ may protect by windows, please select another folder.", "Warning");
                    string videpath = "";
                    if (!registryHandler.RegistryRead("CameraVideoStored", ref videpath))
                    {
                        videopath.Text = sDefaultFileSavePath;
                    }
                    else
                    {
                        videopath.Text = videpath;
                    }
                    fbd.SelectedPath = videopath.Text;
                }
            }
        }

        private void pictureBoxPreviewICON_Click(object sender, EventArgs e)
        {
            bgPanelResolution.Visible = false;
            bgPanelFlashControl.Visible = false;
            // The large preview opens only in photo mode with a captured image. The buttons take
            // on return and delete roles depending on bCameraSwitchFlag.
            if (currentStatus == playmode.play && pictureBoxPreviewICON.Image != null)
            {
                // The flash is forced off before the live view is covered by the large preview.
                currentFlashStatus = flashmode.flashOff;
                bgBoxMainFlashLight.Selected = true;
                bgBoxMainFlashLight.SelectedBackgroundPicture = Win8Hottab.Properties.Resources.EN_CameraLight_OFF_2;
                bgSnapshotOff_CheckFlash();

                // The live panel, the snapshot column, the resolution button and exit are hidden,
                // leaving only the preview and the role buttons.
                panelReview.Visible = false;
                pictureBoxPreview.Visible = true;
                bgPanelSnapshot.Visible = false;
                bgBoxMainResolution.Visible = false;
                bgBoxMainExit.Visible = false;
                // The large preview shows the same image object as the thumbnail.
                pictureBoxPreview.Image = pictureBoxPreviewICON.Image;
                // With switching, camera-change becomes delete and setting becomes return. Without
                // switching, setting becomes delete and flash becomes return.
                if (bCameraSwitchFlag)
                {
                    bgBoxMainFlashLight.Visible = false;
                    bgBoxMainCameraChange.SelectedBackgroundPicture = Win8Hottab.Properties.Resources.EN_Camera_Delete;
                    bgBoxMainCameraChange.UnselectedBackgroundPicture = Win8Hottab.Properties.Resources.EN_Camera_Delete;
                    bgBoxMainSetting.SelectedBackgroundPicture = Win8Hottab.Properties.Resources.EN_Camera_Return;
                    bgBoxMainSetting.UnselectedBackgroundPicture = Win8Hottab.Properties.Resources.EN_Camera_Return;
                }
                else
                {
                    bgBoxMainFlashLight.Visible = true;
                    bgBoxMainSetting.SelectedBackgroundPicture = Win8Hottab.Properties.Resources.EN_Camera_Delete;
                    bgBoxMainSetting.UnselectedBackgroundPicture = Win8Hottab.Properties.Resources.EN_Camera_Delete;
                    bgBoxMainFlashLight.SelectedBackgroundPicture = Win8Hottab.Properties.Resources.EN_Camera_Return;
                    bgBoxMainFlashLight.UnselectedBackgroundPicture = Win8Hottab.Properties.Resources.EN_Camera_Return;
                }
                currentStatus = playmode.preview;
            }
        }

        private void bgBoxResolution640x480_Click(object sender, EventArgs e)
        {
            // ResolutionSwitchSecond is set to 2 and counted down by a 1 s timer until it returns
            // to -1. Resolution changes are ignored for about 2 s after each switch, and only
            // while in still-photo mode.
            if (currentStatus == playmode.play && ResolutionSwitchSecond < 0)
            {
                // The size is written to the registry first, and InitializePicResolution then
                // reads it back into the fields.
                registryHandler.RegistryWrite("CameraPictureResolution", "640 x 480");
                InitializePicResolution();
                // For example, 2 becomes 1 after one tick and 0 after the next, where it is parked
                // at -1, giving about 2 s of lockout.
                ResolutionSwitchSecond = 2;
                // Reopens the camera at the new size. InitializeCameraDeviceSetting may still map
                // the size for the current chip.
                if (InitializeCameraDeviceSetting())
                {
                    bSnapshotAllow = true;
                }
                else
                {
                    // On failure, captures stay blocked until another open succeeds.
                    FormMain.IsInitializingCamera = false;
                    bSnapshotAllow = false;
                }
                bgPanelResolution.Visible = false;
            }
        }

        private void bgBoxResolution1024x768_Click(object sender, EventArgs e)
        {
            if (currentStatus == playmode.play && ResolutionSwitchSecond < 0)
            {
                // iDeviceId comes from the last resolution menu open or camera init, and it
                // selects which size this row stands for.
                if (iDeviceId == (int)DetectChip.RICOH16 || iDeviceId == (int)DetectChip.RICOH17)
                {
                    // On these chips this row stands for 1920x1080. On others it stands for
                    // 1024x768.
                    registryHandler.RegistryWrite("CameraPictureResolution", "1920 x 1080");
                }
                else
                {
                    registryHandler.RegistryWrite("CameraPictureResolution", "1024 x 768");
                }
                InitializePicResolution();
                ResolutionSwitchSecond = 2;
                if (InitializeCameraDeviceSetting())
                {
                    bSnapshotAllow = true;
                }
                else
                {
                    FormMain.IsInitializingCamera = false;
                    bSnapshotAllow = false;
                }
                bgPanelResolution.Visible = false;
            }
        }

        private void bgBoxResolution1600x1200_Click(object sender, EventArgs e)
        {
            if (currentStatus == playmode.play && ResolutionSwitchSecond < 0)
            {
                if (iDeviceId == (int)DetectChip.RICOH16 || iDeviceId == (int)DetectChip.RICOH17)
                {
                    // On these chips this row stores 2048x1536, which
                    // InitializeCameraDeviceSetting keeps for them.
                    registryHandler.RegistryWrite("CameraPictureResolution", "2048 x 1536");
                }
                else
                {
                    registryHandler.RegistryWrite("CameraPictureResolution", "1600 x 1200");
                }
                InitializePicResolution();
                ResolutionSwitchSecond = 2;
                if (InitializeCameraDeviceSetting())
                {
                    bSnapshotAllow = true;
                }
                else
                {
                    FormMain.IsInitializingCamera = false;
                    bSnapshotAllow = false;
                }
                bgPanelResolution.Visible = false;
            }
        }

        private void bgBoxResolution2592x1944_Click(object sender, EventArgs e)
        {
            if (currentStatus == playmode.play && ResolutionSwitchSecond < 0)
            {
                // The largest size is stored directly. If it fails to open, CheckDecoder may run.
                registryHandler.RegistryWrite("CameraPictureResolution", "2592 x 1944");
                InitializePicResolution();
                ResolutionSwitchSecond = 2;
                if (InitializeCameraDeviceSetting())
                {
                    bSnapshotAllow = true;
                }
                else
                {
                    FormMain.IsInitializingCamera = false;
                    bSnapshotAllow = false;
                }
                bgPanelResolution.Visible = false;
            }
        }

        /// <summary>
        /// Shown only after 2592x1944 failed to open. It searches the installed decoders for that
        /// name and offers to open its download page.
        /// </summary>
        private void CheckDecoder()
        {
            GlobalVariable.DebugMessage("draleren", "CheckDecoder start", GlobalVariable.bDebug);

            bool bFound = false;
            // Decoder names are compared exactly, and the loop stops at the first match.
            List<string> listdecoders = HotTabCamera.GetListDecoder();
            for (int i = 0; i < listdecoders.Count; i++)
            {
                if (listdecoders[i] == "LAV Video Decoder")
                {
                    bFound = true;
                    break;
                }
            }
            if (!bFound)
            {
                // Asks whether to open the download page. Yes opens it through the shell, and a
                // shell error is shown as a message.
                if (MessageBox.Show("Decoder not installed.\n\nPlease download and install from the following link:\nhttps://code.google.com/p/lavfilters/downloads/detail?name=LAVFilters-0.51.3.exe&can=2&q=\n\nClick \"Yes\" connect to the download page.", "Warning Message", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    string path = "https://code.google.com/p/lavfilters/downloads/detail?name=LAVFilters-0.51.3.exe&can=2&q=";
                    try
                    {
                        System.Diagnostics.Process.Start(path);
                    }
                    catch (Win32Exception win32Ex)
                    {
                        MessageBox.Show(win32Ex.Message);
                    }
                }
            }

            GlobalVariable.DebugMessage("draleren", "CheckDecoder end", GlobalVariable.bDebug);

        }
        private void FormCameraFullScreen_MouseClick(object sender, MouseEventArgs e)
        {
            // A click anywhere on the form closes both pop-ups.
            bgPanelResolution.Visible = false;
            bgPanelFlashControl.Visible = false;
        }

        private void bgPanelMainCamera_MouseClick(object sender, MouseEventArgs e)
        {
            bgPanelResolution.Visible = false;
            bgPanelFlashControl.Visible = false;
        }

        private void bgPanelSnapshot_MouseClick(object sender, MouseEventArgs e)
        {
            bgPanelResolution.Visible = false;
            bgPanelFlashControl.Visible = false;
        }

        private void panelReview_MouseDown(object sender, MouseEventArgs e)
        {
            bgPanelResolution.Visible = false;
            bgPanelFlashControl.Visible = false;
        }

        /// <summary>
        /// Counts down to 0 and then parks at -1, which is the value that allows resolution clicks
        /// again.
        /// </summary>
        private void ResolutionSwitchTimer_Tick(object sender, EventArgs e)
        {
            // For example, 2 becomes 1, then 0, which is immediately changed to -1. Resolution
            // clicks are then accepted again.
            if (ResolutionSwitchSecond > 0)
            {
                ResolutionSwitchSecond--;
                if (ResolutionSwitchSecond == 0)
                {
                    ResolutionSwitchSecond = -1;
                }
            }
        }

        /// <summary>
        /// The switch always takes the branch just assigned. Flash on lights the LED immediately
        /// through the capture helper.
        /// </summary>
        private void bgBoxFlashOff_Click(object sender, EventArgs e)
        {
            // Off turns the LED off now through bSnapshotOff_CheckFlash.
            currentFlashStatus = flashmode.flashOff;
            switch (currentFlashStatus)
            {
                case flashmode.flashOff:
                    bgBoxMainFlashLight.Selected = true;
                    bgBoxMainFlashLight.SelectedBackgroundPicture = Win8Hottab.Properties.Resources.EN_CameraLight_OFF_2;
                    bgSnapshotOff_CheckFlash();
                    break;
                case flashmode.flashOn:
                    bgBoxMainFlashLight.Selected = true;
                    bgBoxMainFlashLight.SelectedBackgroundPicture = Win8Hottab.Properties.Resources.EN_CameraLight_ON_2;
                    bgSnapshotOn_CheckFlash();
                    break;
                case flashmode.photoflash:
                    bgBoxMainFlashLight.Selected = true;
                    bgBoxMainFlashLight.SelectedBackgroundPicture = Win8Hottab.Properties.Resources.EN_CameraLight_PhotoLight_2;
                    bgSnapshotOff_CheckFlash();
                    break;
            }
            // Closes the flash pop-up after every choice.
            bgPanelFlashControl.Visible = false;
        }

        private void bgBoxFlashOn_Click(object sender, EventArgs e)
        {
            // On lights the LED at once and waits 800 ms on the UI thread before the pop-up
            // closes.
            currentFlashStatus = flashmode.flashOn;
            switch (currentFlashStatus)
            {
                case flashmode.flashOff:
                    bgBoxMainFlashLight.Selected = true;
                    bgBoxMainFlashLight.SelectedBackgroundPicture = Win8Hottab.Properties.Resources.EN_CameraLight_OFF_2;
                    bgSnapshotOff_CheckFlash();
                    break;
                case flashmode.flashOn:
                    bgBoxMainFlashLight.Selected = true;
                    bgBoxMainFlashLight.SelectedBackgroundPicture = Win8Hottab.Properties.Resources.EN_CameraLight_ON_2;
                    bgSnapshotOn_CheckFlash();
                    break;
                case flashmode.photoflash:
                    bgBoxMainFlashLight.Selected = true;
                    bgBoxMainFlashLight.SelectedBackgroundPicture = Win8Hottab.Properties.Resources.EN_CameraLight_PhotoLight_2;
                    bgSnapshotOff_CheckFlash();
                    break;
            }
            bgPanelFlashControl.Visible = false;
        }

        private void bgBoxFillFlash_Click(object sender, EventArgs e)
        {
            // Photo-flash keeps the LED off now. It lights only around the next capture.
            currentFlashStatus = flashmode.photoflash;
            switch (currentFlashStatus)
            {
                case flashmode.flashOff:
                    bgBoxMainFlashLight.Selected = true;
                    bgBoxMainFlashLight.SelectedBackgroundPicture = Win8Hottab.Properties.Resources.EN_CameraLight_OFF_2;
                    bgSnapshotOff_CheckFlash();
                    break;
                case flashmode.flashOn:
                    bgBoxMainFlashLight.Selected = true;
                    bgBoxMainFlashLight.SelectedBackgroundPicture = Win8Hottab.Properties.Resources.EN_CameraLight_ON_2;
                    bgSnapshotOn_CheckFlash();
                    break;
                case flashmode.photoflash:
                    bgBoxMainFlashLight.Selected = true;
                    bgBoxMainFlashLight.SelectedBackgroundPicture = Win8Hottab.Properties.Resources.EN_CameraLight_PhotoLight_2;
                    bgSnapshotOff_CheckFlash();
                    break;
            }
            bgPanelFlashControl.Visible = false;
        }

        /// <summary>
        /// In preview this button deletes the picture. Otherwise it swaps between front and back
        /// cameras in photo or video mode. Buttons stay disabled for about 4 s.
        /// </summary>
        private void bgBoxMainCameraChange_Click(object sender, EventArgs e)
        {
            // Resets the counter so DelayChangeTimer enables the three buttons again on its fourth
            // tick.
            delayChangeTime = 0;
            bgBoxMainSetting.Enabled = false;
            bgBoxMainCameraChange.Enabled = false;
            bgBoxMainExit.Enabled = false;
            DelayChangeTimer.Start();

            bgPanelResolution.Visible = false;
            bgPanelFlashControl.Visible = false;
            // In preview this button is delete: the file is removed, both previews are cleared and
            // photo mode returns.
            if (currentStatus == playmode.preview)
            {
                if (bitmap != null) bitmap.Dispose();
                if (System.IO.File.Exists(pictureName))
                    System.IO.File.Delete(pictureName);
                panelReview.Visible = true;
                pictureBoxPreview.Visible = false;
                bgPanelSnapshot.Visible = true;
                bgBoxMainResolution.Visible = true;
                bgBoxMainExit.Visible = true;
                pictureBoxPreview.Image = null;
                pictureBoxPreviewICON.Image = null;
                if (GlobalVariable.FlashControlType != 0)
                    bgBoxMainFlashLight.Visible = true;
                bgBoxMainCameraChange.SelectedBackgroundPicture = Win8Hottab.Properties.Resources.EN_CameraSwitch2;
                bgBoxMainCameraChange.UnselectedBackgroundPicture = Win8Hottab.Properties.Resources.EN_CameraSwitch2;
                bgBoxMainSetting.SelectedBackgroundPicture = Win8Hottab.Properties.Resources.EN_CameraSetting2;
                bgBoxMainSetting.UnselectedBackgroundPicture = Win8Hottab.Properties.Resources.EN_CameraSetting2;
                currentStatus = playmode.play;
            }
            else
            {
                // In settings or record this button does nothing.
                if (currentStatus != playmode.play && currentStatus != playmode.stop)
                {
                    return;
                }
                // Do nothing when no video input devices are present, so the current camera is not
                // disposed with nothing to replace it.
                if (iVideoInputCount() == 0) return;
                bSnapshotAllow = false;
                currentFlashStatus = flashmode.flashOff;
                bgBoxMainFlashLight.Selected = true;
                bgBoxMainFlashLight.SelectedBackgroundPicture = Win8Hottab.Properties.Resources.EN_CameraLight_OFF_2;
                bgSnapshotOff_CheckFlash();
                // The camera is released before VIDEODEVICE changes, so the next open uses the
                // other device.
                if (cam != null) cam.Dispose();
                // Switching to the front camera forces 1600x1200 and sets FlashControlType to 0,
                // which hides the flash controls. Switching back restores the flash type saved in
                // SavedFlashControlType.
                if (VIDEODEVICE == VIDEO_BACK_DEVICE)
                {
                    VIDEODEVICE = VIDEO_FRONT_DEVICE;
                    GlobalVariable.FlashControlType = 0;
                    // Parsing "1600 x 1200" gives width 1600 and height 1200.
                    string pictureres = "1600 x 1200";
                    registryHandler.RegistryWrite("CameraPictureResolution", pictureres);
                    string[] strarray = pictureres.Split('x');
                    VIDEOWIDTH = int.Parse(strarray[0]);
                    VIDEOHEIGHT = int.Parse(strarray[1]);
                }
                else if (VIDEODEVICE == VIDEO_FRONT_DEVICE)
                {
                    VIDEODEVICE = VIDEO_BACK_DEVICE;
                    GlobalVariable.FlashControlType = SavedFlashControlType;
                }
                else
                {
                    VIDEODEVICE = VIDEO_BACK_DEVICE;
                    GlobalVariable.FlashControlType = SavedFlashControlType;
                }
                // Reinitialise only while the form is still registered as the open camera window.
                if (formCameraFullScreen != null)
                {
                    // Switching back reads the resolution now in the registry. That is 1600x1200
                    // from the front switch, unless it was changed in the meantime.
                    InitializePicResolution();
                    InitializePicQuality();
                    if (InitializeCameraDeviceSetting())
                    {
                        bSnapshotAllow = true;
                    }
                    else
                    {
                        FormMain.IsInitializingCamera = false;
                        bSnapshotAllow = false;
                    }
                }
                // Rebuilds the left column, because FlashControlType has just changed and the
                // flash button is shown or hidden to match.
                bgPanelMainCamera_SizeChanged(null, null);

                // In video mode the resolution button keeps its disabled look after the switch.
                if (currentStatus == playmode.stop)
                {
                    bgBoxMainResolution.SelectedBackgroundPicture = Win8Hottab.Properties.Resources.EN_Camera_640x480_Disable;
                    bgBoxMainResolution.UnselectedBackgroundPicture = Win8Hottab.Properties.Resources.EN_Camera_640x480_Disable;
                }
            }
        }

		public List<string> GetListCamera()
		{
            DsDevice[] devicesVideoInput;

            List<string> list = new List<string>();
            // Enumerates the video input devices in DirectShow order, and that order gives the
            // indexes stored in VIDEODEVICE.
            devicesVideoInput = DsDevice.GetDevicesOfCat(FilterCategory.VideoInputDevice);

            if (devicesVideoInput.Length != 0)
            {
                for (int c = 0; c < devicesVideoInput.Length; c++)
                {
                    string str = "";
                    // The search for "vid_" is case-sensitive. Paths without it add an empty
                    // entry.
                    if (devicesVideoInput[c].DevicePath.IndexOf("vid_") != -1)
                    {
                        // Takes a fixed slice of the device path as the identifier compared with
                        // the GlobalVariable camera ids. Paths without "vid_" still add an empty
                        // entry, so list indexes stay aligned with DirectShow's device order. A
                        // path shorter than 37 characters would throw.
                        str = devicesVideoInput[c].DevicePath.Substring(20, 17);
                    }
                    list.Add(str);
                }
            }

            return list;
		}
        /// <summary>
        /// Counts DirectShow video input devices, queried fresh on each call.
        /// </summary>
        public int iVideoInputCount()
        {
            DsDevice[] devicesVideoInput = DsDevice.GetDevicesOfCat(FilterCategory.VideoInputDevice);
            return devicesVideoInput.Length;
        }
        private void InitVideoInput()
        {
            bool FlagBack = false;
            bool FlagFront = false;

            List<string> listCamera = GetListCamera();
            // The combo box is hidden and only serves as the list of device ids.
            comboBoxVideoInputList.Items.Clear();
            for (int i = 0; i < listCamera.Count; i++)
            {
                comboBoxVideoInputList.Items.Add(listCamera[i]);
            }
            // The list index is the DirectShow device index later used as VIDEODEVICE. A primary
            // id match wins, and the "2st" ids are used only if no primary match has been seen
            // yet.
            for (int i = 0; i < comboBoxVideoInputList.Items.Count; i++)
			{
                // For example, if the back id matches item 1 and the front id matches item 0, the
                // indexes are 1 and 0 and switching is offered.
                if (GlobalVariable.CameraBackVideoInput == comboBoxVideoInputList.Items[i].ToString())
                {
                    VIDEO_BACK_DEVICE = i;
                    FlagBack = true;
                }
                if (GlobalVariable.CameraFrontVideoInput == comboBoxVideoInputList.Items[i].ToString())
                {
                    VIDEO_FRONT_DEVICE = i;
                    FlagFront = true;
                }

                if (!FlagBack && GlobalVariable.CameraBack2stVideoInput == comboBoxVideoInputList.Items[i].ToString())
                {
                    VIDEO_BACK_DEVICE = i;
                    FlagBack = true;
                }
                if (!FlagFront && GlobalVariable.CameraFront2stVideoInput == comboBoxVideoInputList.Items[i].ToString())
                {
                    VIDEO_FRONT_DEVICE = i;
                    FlagFront = true;
                }
            }
            // Camera switching is offered only when both a back and a front device were found and
            // they are different devices.
            if (FlagBack == true && FlagFront == true && VIDEO_BACK_DEVICE != VIDEO_FRONT_DEVICE)
            {
                bCameraSwitchFlag = true;
                bgBoxMainCameraChange.Visible = true;
            }
            else
            {
                bCameraSwitchFlag = false;
                bgBoxMainCameraChange.Visible = false;
            }

            // Always start on the back device. If no back id matched, this is index 0.
            VIDEODEVICE = VIDEO_BACK_DEVICE;
        }

        /// <summary>
        /// Enables the buttons on the third tick of the 1 s timer, about 3 s after load.
        /// </summary>
        private void DelayExitTime_Tick(object sender, EventArgs e)
        {
            if (delayExitTimer > 1)
            {
                bgBoxMainSetting.Enabled = true;
                bgBoxMainCameraChange.Enabled = true;
                bgBoxMainExit.Enabled = true;
                // The exit button trades the designer's delete picture for the close picture when
                // it is enabled.
                bgBoxMainExit.SelectedBackgroundPicture = Win8Hottab.Properties.Resources.EN_Camera_Close2;
                bgBoxMainExit.UnselectedBackgroundPicture = Win8Hottab.Properties.Resources.EN_Camera_Close2;
                DelayExitTime.Stop();
            }
            else
            {
                delayExitTimer++;
            }
        }

        /// <summary>
        /// Enables the buttons on the fourth tick, about 4 s after a camera switch.
        /// </summary>
        private void DelayChangeTimer_Tick(object sender, EventArgs e)
        {
            // For example, ticks 1 to 3 raise the count to 3. The fourth tick sees 3 > 2, enables
            // the buttons and stops the timer.
            if (delayChangeTime > 2)
            {
                bgBoxMainCameraChange.Enabled = true;
                bgBoxMainSetting.Enabled = true;
                bgBoxMainExit.Enabled = true;
                DelayChangeTimer.Stop();
            }
            else
            {
                delayChangeTime++;
            }
        }

        /// <summary>
        /// Enables the buttons on the fourth tick, about 4 s after a setting press.
        /// </summary>
        private void DelayChangeTimer1_Tick(object sender, EventArgs e)
        {
            if (delayChangeTime1 > 2)
            {
                bgBoxMainCameraChange.Enabled = true;
                bgBoxMainSetting.Enabled = true;
                bgBoxMainExit.Enabled = true;
                DelayChangeTimer1.Stop();
            }
            else
            {
                delayChangeTime1++;
            }
        }

        private void CameraClicktimer_Tick(object sender, EventArgs e)
        {
            // For example, 15 reaches 0 after 15 ticks and stays there. The snapshot check blocks
            // only while the value is above 0.
            if (CameraClickSecond > 0)
            {
                CameraClickSecond--;
                if (CameraClickSecond == 0)
                {
                }
            }
        }

        /// <summary>
        /// Checks that a folder is usable: it creates the folder if needed, then writes, reads back
        /// and deletes a probe file. Any exception gives false, with its message in sWarning. The
        /// probe file name is stripped from that message so the user sees only the folder path.
        /// </summary>
        private bool CheckFolder(string path, out string sWarning)
        {
            bool bRet = true;
            string fullName = "";
            sWarning = "";
            // The probe file sits directly in the folder under test, so a failure reflects that
            // folder's permissions.
            fullName = path + @"\095E36FD-1205-4CFA-9E9D-81A88BABDF70.txt";
            try
            {
                // A folder that cannot be created gives false, with the exception message in
                // sWarning.
                if (!System.IO.Directory.Exists(path))
                {
                    System.IO.Directory.CreateDirectory(path);
                }
            }
            catch (Exception ex)
            {
                sWarning = ex.Message;
                return false;
            }
            try
            {
                // A leftover probe file from an earlier run is deleted first, so the create below
                // starts fresh.
                if (System.IO.File.Exists(fullName))
                {
                    System.IO.File.Delete(fullName);
                }
                // Writes a short UTF-8 text to prove write access.
                using (FileStream fs = System.IO.File.Create(fullName))
                {
                    byte[] title = new System.Text.UTF8Encoding(true).GetBytes("This is some text in the file.");
                    fs.Write(title, 0, title.Length);
                }
                // Reads every line back to prove read access. The content itself is not checked.
                using (StreamReader sr = System.IO.File.OpenText(fullName))
                {
                    string s = "";
                    while ((s = sr.ReadLine()) != null)
                    {
                    }
                }
                // Removes the probe so the folder is left as it was found.
                System.IO.File.Delete(fullName);
            }
            catch (Exception ex)
            {
                sWarning = ex.Message;
                // Remove the probe file name so the warning refers to the folder the user chose.
                sWarning = sWarning.Replace("095E36FD-1205-4CFA-9E9D-81A88BABDF70.txt", "");
                bRet = false;
            }
            return bRet;
        }

		#region Component Designer generated code

        /// <summary>
        /// Turns off the LED flash, tears down the video graph unless recording already did, and
        /// frees the last capture's buffer. Clearing the static instance lets the next toggle open
        /// a new window.
        /// </summary>
        protected override void Dispose(bool disposing)
		{
            try
            {
                // Only the RICOH and dual module types have a WinIO flash to switch off here.
                if (GlobalVariable.FlashControlType == (uint)CameraModulePorts.RICOH_CAM || GlobalVariable.FlashControlType == (uint)CameraModulePorts.DUAL_CAM)
                    HotTabDLL.WinIO_WebcamFlashOff();
                // DeinitFilterGraph errors are ignored so that disposal still runs.
                if (!unInstallflag)
                {
                    HotTabDLL.DeinitFilterGraph();
                }
            }
            catch
            {

            }
            // Frees the last capture buffer and zeroes the field, so it cannot be freed a second
            // time.
            if (m_ip != IntPtr.Zero)
            {
                Marshal.FreeCoTaskMem(m_ip);
                m_ip = IntPtr.Zero;
            }
            // Clearing the static instance makes the next SwitchFormCamera call open a new window.
            formCameraFullScreen = null;

			// The designer container owns the timers, so disposing it stops and releases them.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormCameraFullScreenParallel));
            this.bgPanelGroup = new GUIComponentLib.BGPanelGroup();
            this.bgPanelMainCamera = new GUIComponentLib.BGPanel();
            this.bgBoxMainCameraChange = new GUIComponentLib.BGBox();
            this.bgBoxMainResolution = new GUIComponentLib.BGBox();
            this.bgBoxMainExit = new GUIComponentLib.BGBox();
            this.bgBoxMainFlashLight = new GUIComponentLib.BGBox();
            this.bgBoxMainSetting = new GUIComponentLib.BGBox();
            this.bgBoxMainSnapshot = new GUIComponentLib.BGBox();
            this.CameraReloadTimer = new System.Windows.Forms.Timer(this.components);
            this.panelReview = new System.Windows.Forms.Panel();
            this.bgPanelSnapshot = new GUIComponentLib.BGPanel();
            this.pictureBoxPreviewICON = new System.Windows.Forms.PictureBox();
            this.bgBoxFolderOpen = new GUIComponentLib.BGBox();
            this.bgBoxCameraSwitch = new GUIComponentLib.BGBox();
            this.panelSetting = new System.Windows.Forms.Panel();
            this.comboBoxVideoInputList = new System.Windows.Forms.ComboBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.cbPicQuality = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.buttonVideoStoredBrowse = new System.Windows.Forms.Button();
            this.picpath = new System.Windows.Forms.TextBox();
            this.videopath = new System.Windows.Forms.TextBox();
            this.buttonPictureStoredBrowse = new System.Windows.Forms.Button();
            this.bgPanelFlashControl = new GUIComponentLib.BGPanel();
            this.bgBoxFillFlash = new GUIComponentLib.BGBox();
            this.bgBoxFlashOff = new GUIComponentLib.BGBox();
            this.bgBoxFlashOn = new GUIComponentLib.BGBox();
            this.pictureBoxPreview = new System.Windows.Forms.PictureBox();
            this.bgPanelResolution = new GUIComponentLib.BGPanel();
            this.bgBoxResolution2592x1944 = new GUIComponentLib.BGBox();
            this.bgBoxResolution1600x1200 = new GUIComponentLib.BGBox();
            this.bgBoxResolution1024x768 = new GUIComponentLib.BGBox();
            this.bgBoxResolution640x480 = new GUIComponentLib.BGBox();
            this.ResolutionSwitchTimer = new System.Windows.Forms.Timer(this.components);
            this.DelayExitTime = new System.Windows.Forms.Timer(this.components);
            this.DelayChangeTimer = new System.Windows.Forms.Timer(this.components);
            this.DelayChangeTimer1 = new System.Windows.Forms.Timer(this.components);
            this.CameraClicktimer = new System.Windows.Forms.Timer(this.components);
            this.bgPanelMainCamera.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bgBoxMainCameraChange)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bgBoxMainResolution)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bgBoxMainExit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bgBoxMainFlashLight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bgBoxMainSetting)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bgBoxMainSnapshot)).BeginInit();
            this.bgPanelSnapshot.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPreviewICON)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bgBoxFolderOpen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bgBoxCameraSwitch)).BeginInit();
            this.panelSetting.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.bgPanelFlashControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bgBoxFillFlash)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bgBoxFlashOff)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bgBoxFlashOn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPreview)).BeginInit();
            this.bgPanelResolution.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bgBoxResolution2592x1944)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bgBoxResolution1600x1200)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bgBoxResolution1024x768)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bgBoxResolution640x480)).BeginInit();
            this.SuspendLayout();
            // 
            // bgPanelMainCamera
            // 
            this.bgPanelMainCamera.BackColor = System.Drawing.Color.Transparent;
            this.bgPanelMainCamera.ControlHide = false;
            this.bgPanelMainCamera.Controls.Add(this.bgBoxMainCameraChange);
            this.bgPanelMainCamera.Controls.Add(this.bgBoxMainResolution);
            this.bgPanelMainCamera.Controls.Add(this.bgBoxMainExit);
            this.bgPanelMainCamera.Controls.Add(this.bgBoxMainFlashLight);
            this.bgPanelMainCamera.Controls.Add(this.bgBoxMainSetting);
            this.bgPanelMainCamera.Location = new System.Drawing.Point(0, 48);
            this.bgPanelMainCamera.Name = "bgPanelMainCamera";
            this.bgPanelMainCamera.PanelGroup = this.bgPanelGroup;
            this.bgPanelMainCamera.Size = new System.Drawing.Size(64, 384);
            this.bgPanelMainCamera.TabIndex = 6;
            this.bgPanelMainCamera.UseBackgroundCutting = false;
            this.bgPanelMainCamera.SizeChanged += new System.EventHandler(this.bgPanelMainCamera_SizeChanged);
            this.bgPanelMainCamera.MouseClick += new System.Windows.Forms.MouseEventHandler(this.bgPanelMainCamera_MouseClick);
            this.bgPanelMainCamera.MouseDown += new System.Windows.Forms.MouseEventHandler(this.bgPanelCamera_MouseDown);
            // 
            // bgBoxMainCameraChange
            // 
            this.bgBoxMainCameraChange.BackColor = System.Drawing.Color.Transparent;
            this.bgBoxMainCameraChange.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bgBoxMainCameraChange.BackgroundImageMode = GUIComponentLib.ImageOperationMode.Stretch;
            this.bgBoxMainCameraChange.BoxGroup = null;
            this.bgBoxMainCameraChange.Enabled = false;
            this.bgBoxMainCameraChange.Image = Win8Hottab.Properties.Resources.EN_CameraSwitch2;
            this.bgBoxMainCameraChange.Index = 0;
            this.bgBoxMainCameraChange.Location = new System.Drawing.Point(4, 62);
            this.bgBoxMainCameraChange.Name = "bgBoxMainCameraChange";
            this.bgBoxMainCameraChange.Selected = false;
            this.bgBoxMainCameraChange.SelectedBackgroundPicture = Win8Hottab.Properties.Resources.EN_CameraSwitch2;
            this.bgBoxMainCameraChange.Size = new System.Drawing.Size(55, 55);
            this.bgBoxMainCameraChange.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.bgBoxMainCameraChange.TabIndex = 7;
            this.bgBoxMainCameraChange.TabStop = false;
            this.bgBoxMainCameraChange.UnselectedBackgroundPicture = Win8Hottab.Properties.Resources.EN_CameraSwitch2;
            this.bgBoxMainCameraChange.Click += new System.EventHandler(this.bgBoxMainCameraChange_Click);
            // 
            // bgBoxMainResolution
            // 
            this.bgBoxMainResolution.BackColor = System.Drawing.Color.Transparent;
            this.bgBoxMainResolution.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bgBoxMainResolution.BackgroundImageMode = GUIComponentLib.ImageOperationMode.Stretch;
            this.bgBoxMainResolution.BoxGroup = null;
            this.bgBoxMainResolution.Image = Win8Hottab.Properties.Resources.EN_Camera_640x480;
            this.bgBoxMainResolution.Index = 0;
            this.bgBoxMainResolution.Location = new System.Drawing.Point(4, 184);
            this.bgBoxMainResolution.Name = "bgBoxMainResolution";
            this.bgBoxMainResolution.Selected = false;
            this.bgBoxMainResolution.SelectedBackgroundPicture = Win8Hottab.Properties.Resources.EN_Camera_640x480;
            this.bgBoxMainResolution.Size = new System.Drawing.Size(55, 55);
            this.bgBoxMainResolution.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.bgBoxMainResolution.TabIndex = 0;
            this.bgBoxMainResolution.TabStop = false;
            this.bgBoxMainResolution.UnselectedBackgroundPicture = Win8Hottab.Properties.Resources.EN_Camera_640x480;
            this.bgBoxMainResolution.Click += new System.EventHandler(this.bgBoxMainResolution_Click);
            // 
            // bgBoxMainExit
            // 
            this.bgBoxMainExit.BackColor = System.Drawing.Color.Transparent;
            this.bgBoxMainExit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bgBoxMainExit.BackgroundImageMode = GUIComponentLib.ImageOperationMode.Stretch;
            this.bgBoxMainExit.BoxGroup = null;
            this.bgBoxMainExit.Enabled = false;
            this.bgBoxMainExit.Image = Win8Hottab.Properties.Resources.EN_Delete_X;
            this.bgBoxMainExit.Index = 0;
            this.bgBoxMainExit.Location = new System.Drawing.Point(3, 245);
            this.bgBoxMainExit.Name = "bgBoxMainExit";
            this.bgBoxMainExit.Selected = false;
            this.bgBoxMainExit.SelectedBackgroundPicture = Win8Hottab.Properties.Resources.EN_Delete_X;
            this.bgBoxMainExit.Size = new System.Drawing.Size(55, 55);
            this.bgBoxMainExit.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.bgBoxMainExit.TabIndex = 3;
            this.bgBoxMainExit.TabStop = false;
            this.bgBoxMainExit.UnselectedBackgroundPicture = Win8Hottab.Properties.Resources.EN_Delete_X;
            this.bgBoxMainExit.Click += new System.EventHandler(this.bgBoxExit_Click);
            this.bgBoxMainExit.MouseEnter += new System.EventHandler(this.bgBoxExit_MouseEnter);
            this.bgBoxMainExit.MouseLeave += new System.EventHandler(this.bgBoxExit_MouseLeave);
            // 
            // bgBoxMainFlashLight
            // 
            this.bgBoxMainFlashLight.BackColor = System.Drawing.Color.Transparent;
            this.bgBoxMainFlashLight.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bgBoxMainFlashLight.BackgroundImageMode = GUIComponentLib.ImageOperationMode.Stretch;
            this.bgBoxMainFlashLight.BoxGroup = null;
            this.bgBoxMainFlashLight.Image = Win8Hottab.Properties.Resources.EN_CameraLight_OFF_2;
            this.bgBoxMainFlashLight.Index = 0;
            this.bgBoxMainFlashLight.Location = new System.Drawing.Point(3, 123);
            this.bgBoxMainFlashLight.Name = "bgBoxMainFlashLight";
            this.bgBoxMainFlashLight.Selected = false;
            this.bgBoxMainFlashLight.SelectedBackgroundPicture = Win8Hottab.Properties.Resources.EN_CameraLight_OFF_2;
            this.bgBoxMainFlashLight.Size = new System.Drawing.Size(55, 55);
            this.bgBoxMainFlashLight.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.bgBoxMainFlashLight.TabIndex = 2;
            this.bgBoxMainFlashLight.TabStop = false;
            this.bgBoxMainFlashLight.UnselectedBackgroundPicture = Win8Hottab.Properties.Resources.EN_CameraLight_OFF_2;
            this.bgBoxMainFlashLight.Click += new System.EventHandler(this.bgBoxFlashLight_Click);
            // 
            // bgBoxMainSetting
            // 
            this.bgBoxMainSetting.BackColor = System.Drawing.Color.Transparent;
            this.bgBoxMainSetting.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bgBoxMainSetting.BackgroundImageMode = GUIComponentLib.ImageOperationMode.Stretch;
            this.bgBoxMainSetting.BoxGroup = null;
            this.bgBoxMainSetting.Enabled = false;
            this.bgBoxMainSetting.Image = Win8Hottab.Properties.Resources.EN_CameraSetting2;
            this.bgBoxMainSetting.Index = 0;
            this.bgBoxMainSetting.Location = new System.Drawing.Point(3, 3);
            this.bgBoxMainSetting.Name = "bgBoxMainSetting";
            this.bgBoxMainSetting.Selected = false;
            this.bgBoxMainSetting.SelectedBackgroundPicture = Win8Hottab.Properties.Resources.EN_CameraSetting2;
            this.bgBoxMainSetting.Size = new System.Drawing.Size(55, 55);
            this.bgBoxMainSetting.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.bgBoxMainSetting.TabIndex = 5;
            this.bgBoxMainSetting.TabStop = false;
            this.bgBoxMainSetting.UnselectedBackgroundPicture = Win8Hottab.Properties.Resources.EN_CameraSetting2;
            this.bgBoxMainSetting.Click += new System.EventHandler(this.bgBoxSetting_Click);
            // 
            // bgBoxMainSnapshot
            // 
            this.bgBoxMainSnapshot.BackColor = System.Drawing.Color.Transparent;
            this.bgBoxMainSnapshot.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bgBoxMainSnapshot.BackgroundImageMode = GUIComponentLib.ImageOperationMode.Stretch;
            this.bgBoxMainSnapshot.BoxGroup = null;
            this.bgBoxMainSnapshot.Image = Win8Hottab.Properties.Resources.EN_CameraPicture2;
            this.bgBoxMainSnapshot.Index = 0;
            this.bgBoxMainSnapshot.Location = new System.Drawing.Point(3, 62);
            this.bgBoxMainSnapshot.Name = "bgBoxMainSnapshot";
            this.bgBoxMainSnapshot.Selected = false;
            this.bgBoxMainSnapshot.SelectedBackgroundPicture = Win8Hottab.Properties.Resources.EN_CameraPicture2;
            this.bgBoxMainSnapshot.Size = new System.Drawing.Size(55, 55);
            this.bgBoxMainSnapshot.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.bgBoxMainSnapshot.TabIndex = 1;
            this.bgBoxMainSnapshot.TabStop = false;
            this.bgBoxMainSnapshot.UnselectedBackgroundPicture = Win8Hottab.Properties.Resources.EN_CameraPicture2;
            this.bgBoxMainSnapshot.Click += new System.EventHandler(this.bgBoxSnapshot_Click);
            // 
            // CameraReloadTimer
            // 
            this.CameraReloadTimer.Enabled = true;
            this.CameraReloadTimer.Interval = 1000;
            this.CameraReloadTimer.Tick += new System.EventHandler(this.CameraReloadTimer_Tick);
            // 
            // panelReview
            // 
            this.panelReview.Location = new System.Drawing.Point(64, 48);
            this.panelReview.Name = "panelReview";
            this.panelReview.Size = new System.Drawing.Size(512, 384);
            this.panelReview.TabIndex = 4;
            this.panelReview.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelReview_MouseDown);
            // 
            // bgPanelSnapshot
            // 
            this.bgPanelSnapshot.BackColor = System.Drawing.Color.Transparent;
            this.bgPanelSnapshot.ControlHide = false;
            this.bgPanelSnapshot.Controls.Add(this.pictureBoxPreviewICON);
            this.bgPanelSnapshot.Controls.Add(this.bgBoxFolderOpen);
            this.bgPanelSnapshot.Controls.Add(this.bgBoxCameraSwitch);
            this.bgPanelSnapshot.Controls.Add(this.bgBoxMainSnapshot);
            this.bgPanelSnapshot.Location = new System.Drawing.Point(575, 48);
            this.bgPanelSnapshot.Name = "bgPanelSnapshot";
            this.bgPanelSnapshot.PanelGroup = null;
            this.bgPanelSnapshot.Size = new System.Drawing.Size(64, 384);
            this.bgPanelSnapshot.TabIndex = 8;
            this.bgPanelSnapshot.UseBackgroundCutting = false;
            this.bgPanelSnapshot.SizeChanged += new System.EventHandler(this.bgPanelSnapshot_SizeChanged);
            this.bgPanelSnapshot.MouseClick += new System.Windows.Forms.MouseEventHandler(this.bgPanelSnapshot_MouseClick);
            // 
            // pictureBoxPreviewICON
            // 
            this.pictureBoxPreviewICON.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxPreviewICON.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBoxPreviewICON.Location = new System.Drawing.Point(3, 184);
            this.pictureBoxPreviewICON.Name = "pictureBoxPreviewICON";
            this.pictureBoxPreviewICON.Size = new System.Drawing.Size(55, 55);
            this.pictureBoxPreviewICON.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxPreviewICON.TabIndex = 22;
            this.pictureBoxPreviewICON.TabStop = false;
            this.pictureBoxPreviewICON.Click += new System.EventHandler(this.pictureBoxPreviewICON_Click);
            // 
            // bgBoxFolderOpen
            // 
            this.bgBoxFolderOpen.AccessibleDescription = "";
            this.bgBoxFolderOpen.BackColor = System.Drawing.Color.Transparent;
            this.bgBoxFolderOpen.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bgBoxFolderOpen.BackgroundImageMode = GUIComponentLib.ImageOperationMode.Stretch;
            this.bgBoxFolderOpen.BoxGroup = null;
            this.bgBoxFolderOpen.Image = Win8Hottab.Properties.Resources.EN_Camera_FolderOpen;
            this.bgBoxFolderOpen.Index = 0;
            this.bgBoxFolderOpen.Location = new System.Drawing.Point(3, 123);
            this.bgBoxFolderOpen.Name = "bgBoxFolderOpen";
            this.bgBoxFolderOpen.Selected = false;
            this.bgBoxFolderOpen.SelectedBackgroundPicture = Win8Hottab.Properties.Resources.EN_Camera_FolderOpen;
            this.bgBoxFolderOpen.Size = new System.Drawing.Size(55, 55);
            this.bgBoxFolderOpen.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.bgBoxFolderOpen.TabIndex = 3;
            this.bgBoxFolderOpen.TabStop = false;
            this.bgBoxFolderOpen.UnselectedBackgroundPicture = Win8Hottab.Properties.Resources.EN_Camera_FolderOpen;
            this.bgBoxFolderOpen.Click += new System.EventHandler(this.bgBoxFolderOpen_Click);
            // 
            // bgBoxCameraSwitch
            // 
            this.bgBoxCameraSwitch.AccessibleDescription = "";
            this.bgBoxCameraSwitch.BackColor = System.Drawing.Color.Transparent;
            this.bgBoxCameraSwitch.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bgBoxCameraSwitch.BackgroundImageMode = GUIComponentLib.ImageOperationMode.Stretch;
            this.bgBoxCameraSwitch.BoxGroup = null;
            this.bgBoxCameraSwitch.Image = Win8Hottab.Properties.Resources.EN_Camera_Camera_to_Video;
            this.bgBoxCameraSwitch.Index = 0;
            this.bgBoxCameraSwitch.Location = new System.Drawing.Point(3, 3);
            this.bgBoxCameraSwitch.Name = "bgBoxCameraSwitch";
            this.bgBoxCameraSwitch.Selected = false;
            this.bgBoxCameraSwitch.SelectedBackgroundPicture = Win8Hottab.Properties.Resources.EN_Camera_Camera_to_Video;
            this.bgBoxCameraSwitch.Size = new System.Drawing.Size(55, 55);
            this.bgBoxCameraSwitch.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.bgBoxCameraSwitch.TabIndex = 2;
            this.bgBoxCameraSwitch.TabStop = false;
            this.bgBoxCameraSwitch.UnselectedBackgroundPicture = Win8Hottab.Properties.Resources.EN_Camera_Camera_to_Video;
            this.bgBoxCameraSwitch.Click += new System.EventHandler(this.bgBoxCameraSwitch_Click);
            // 
            // panelSetting
            // 
            this.panelSetting.Controls.Add(this.comboBoxVideoInputList);
            this.panelSetting.Controls.Add(this.buttonOK);
            this.panelSetting.Controls.Add(this.groupBox3);
            this.panelSetting.Controls.Add(this.groupBox2);
            this.panelSetting.Location = new System.Drawing.Point(64, 48);
            this.panelSetting.Name = "panelSetting";
            this.panelSetting.Size = new System.Drawing.Size(512, 384);
            this.panelSetting.TabIndex = 20;
            this.panelSetting.Visible = false;
            // 
            // comboBoxVideoInputList
            // 
            this.comboBoxVideoInputList.FormattingEnabled = true;
            this.comboBoxVideoInputList.Location = new System.Drawing.Point(334, 102);
            this.comboBoxVideoInputList.Name = "comboBoxVideoInputList";
            this.comboBoxVideoInputList.Size = new System.Drawing.Size(121, 20);
            this.comboBoxVideoInputList.TabIndex = 21;
            this.comboBoxVideoInputList.Visible = false;
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(6, 171);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 30);
            this.buttonOK.TabIndex = 19;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.cbPicQuality);
            this.groupBox3.Controls.Add(this.label7);
            this.groupBox3.Location = new System.Drawing.Point(6, 87);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(218, 78);
            this.groupBox3.TabIndex = 18;
            this.groupBox3.TabStop = false;
            // 
            // cbPicQuality
            // 
            this.cbPicQuality.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPicQuality.FormattingEnabled = true;
            this.cbPicQuality.Items.AddRange(new object[] {
            "Low",
            "Medium",
            "High",
            "Best"});
            this.cbPicQuality.Location = new System.Drawing.Point(16, 42);
            this.cbPicQuality.Name = "cbPicQuality";
            this.cbPicQuality.Size = new System.Drawing.Size(159, 20);
            this.cbPicQuality.TabIndex = 1;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ForeColor = System.Drawing.Color.White;
            this.label7.Location = new System.Drawing.Point(12, 18);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(74, 12);
            this.label7.TabIndex = 0;
            this.label7.Text = "Picture Quality";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.buttonVideoStoredBrowse);
            this.groupBox2.Controls.Add(this.picpath);
            this.groupBox2.Controls.Add(this.videopath);
            this.groupBox2.Controls.Add(this.buttonPictureStoredBrowse);
            this.groupBox2.Location = new System.Drawing.Point(6, 5);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(449, 76);
            this.groupBox2.TabIndex = 16;
            this.groupBox2.TabStop = false;
            // 
            // label1
            // 
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(10, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(97, 18);
            this.label1.TabIndex = 5;
            this.label1.Text = "Picture Save Folder";
            // 
            // label2
            // 
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(12, 46);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(97, 18);
            this.label2.TabIndex = 8;
            this.label2.Text = "Video Save Folder";
            // 
            // buttonVideoStoredBrowse
            // 
            this.buttonVideoStoredBrowse.Location = new System.Drawing.Point(404, 42);
            this.buttonVideoStoredBrowse.Name = "buttonVideoStoredBrowse";
            this.buttonVideoStoredBrowse.Size = new System.Drawing.Size(24, 23);
            this.buttonVideoStoredBrowse.TabIndex = 9;
            this.buttonVideoStoredBrowse.Text = "...";
            this.buttonVideoStoredBrowse.UseVisualStyleBackColor = true;
            this.buttonVideoStoredBrowse.Click += new System.EventHandler(this.buttonVideoStoredBrowse_Click);
            // 
            // picpath
            // 
            this.picpath.Location = new System.Drawing.Point(111, 15);
            this.picpath.Name = "picpath";
            this.picpath.Size = new System.Drawing.Size(293, 22);
            this.picpath.TabIndex = 4;
            this.picpath.Text = "C:\\";
            // 
            // videopath
            // 
            this.videopath.Location = new System.Drawing.Point(111, 43);
            this.videopath.Name = "videopath";
            this.videopath.Size = new System.Drawing.Size(293, 22);
            this.videopath.TabIndex = 7;
            this.videopath.Text = "C:\\";
            // 
            // buttonPictureStoredBrowse
            // 
            this.buttonPictureStoredBrowse.Location = new System.Drawing.Point(404, 14);
            this.buttonPictureStoredBrowse.Name = "buttonPictureStoredBrowse";
            this.buttonPictureStoredBrowse.Size = new System.Drawing.Size(24, 23);
            this.buttonPictureStoredBrowse.TabIndex = 6;
            this.buttonPictureStoredBrowse.Text = "...";
            this.buttonPictureStoredBrowse.UseVisualStyleBackColor = true;
            this.buttonPictureStoredBrowse.Click += new System.EventHandler(this.buttonPictureStoredBrowse_Click);
            // 
            // bgPanelFlashControl
            // 
            this.bgPanelFlashControl.BackColor = System.Drawing.Color.Transparent;
            this.bgPanelFlashControl.ControlHide = false;
            this.bgPanelFlashControl.Controls.Add(this.bgBoxFillFlash);
            this.bgPanelFlashControl.Controls.Add(this.bgBoxFlashOff);
            this.bgPanelFlashControl.Controls.Add(this.bgBoxFlashOn);
            this.bgPanelFlashControl.Location = new System.Drawing.Point(157, 435);
            this.bgPanelFlashControl.Margin = new System.Windows.Forms.Padding(0);
            this.bgPanelFlashControl.Name = "bgPanelFlashControl";
            this.bgPanelFlashControl.PanelGroup = null;
            this.bgPanelFlashControl.Size = new System.Drawing.Size(200, 45);
            this.bgPanelFlashControl.TabIndex = 23;
            this.bgPanelFlashControl.UseBackgroundCutting = false;
            this.bgPanelFlashControl.Visible = false;
            this.bgPanelFlashControl.SizeChanged += new System.EventHandler(this.bgPanelFlashControl_SizeChanged);
            // 
            // bgBoxFillFlash
            // 
            this.bgBoxFillFlash.BackColor = System.Drawing.Color.Transparent;
            this.bgBoxFillFlash.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bgBoxFillFlash.BackgroundImageMode = GUIComponentLib.ImageOperationMode.Stretch;
            this.bgBoxFillFlash.BoxGroup = null;
            this.bgBoxFillFlash.Image = Win8Hottab.Properties.Resources.EN_CameraLight_PhotoLight_2;
            this.bgBoxFillFlash.Index = 0;
            this.bgBoxFillFlash.Location = new System.Drawing.Point(120, 0);
            this.bgBoxFillFlash.Name = "bgBoxFillFlash";
            this.bgBoxFillFlash.Selected = false;
            this.bgBoxFillFlash.SelectedBackgroundPicture = Win8Hottab.Properties.Resources.EN_CameraLight_PhotoLight_2;
            this.bgBoxFillFlash.Size = new System.Drawing.Size(55, 55);
            this.bgBoxFillFlash.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.bgBoxFillFlash.TabIndex = 0;
            this.bgBoxFillFlash.TabStop = false;
            this.bgBoxFillFlash.UnselectedBackgroundPicture = Win8Hottab.Properties.Resources.EN_CameraLight_PhotoLight_2;
            this.bgBoxFillFlash.Click += new System.EventHandler(this.bgBoxFillFlash_Click);
            // 
            // bgBoxFlashOff
            // 
            this.bgBoxFlashOff.BackColor = System.Drawing.Color.Transparent;
            this.bgBoxFlashOff.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bgBoxFlashOff.BackgroundImageMode = GUIComponentLib.ImageOperationMode.Stretch;
            this.bgBoxFlashOff.BoxGroup = null;
            this.bgBoxFlashOff.Image = Win8Hottab.Properties.Resources.EN_CameraLight_OFF_2;
            this.bgBoxFlashOff.Index = 0;
            this.bgBoxFlashOff.Location = new System.Drawing.Point(0, 0);
            this.bgBoxFlashOff.Name = "bgBoxFlashOff";
            this.bgBoxFlashOff.Selected = false;
            this.bgBoxFlashOff.SelectedBackgroundPicture = Win8Hottab.Properties.Resources.EN_CameraLight_OFF_2;
            this.bgBoxFlashOff.Size = new System.Drawing.Size(55, 55);
            this.bgBoxFlashOff.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.bgBoxFlashOff.TabIndex = 5;
            this.bgBoxFlashOff.TabStop = false;
            this.bgBoxFlashOff.UnselectedBackgroundPicture = Win8Hottab.Properties.Resources.EN_CameraLight_OFF_2;
            this.bgBoxFlashOff.Click += new System.EventHandler(this.bgBoxFlashOff_Click);
            // 
            // bgBoxFlashOn
            // 
            this.bgBoxFlashOn.BackColor = System.Drawing.Color.Transparent;
            this.bgBoxFlashOn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bgBoxFlashOn.BackgroundImageMode = GUIComponentLib.ImageOperationMode.Stretch;
            this.bgBoxFlashOn.BoxGroup = null;
            this.bgBoxFlashOn.Image = Win8Hottab.Properties.Resources.EN_CameraLight_ON_2;
            this.bgBoxFlashOn.Index = 0;
            this.bgBoxFlashOn.Location = new System.Drawing.Point(60, 0);
            this.bgBoxFlashOn.Name = "bgBoxFlashOn";
            this.bgBoxFlashOn.Selected = false;
            this.bgBoxFlashOn.SelectedBackgroundPicture = Win8Hottab.Properties.Resources.EN_CameraLight_ON_2;
            this.bgBoxFlashOn.Size = new System.Drawing.Size(55, 55);
            this.bgBoxFlashOn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.bgBoxFlashOn.TabIndex = 2;
            this.bgBoxFlashOn.TabStop = false;
            this.bgBoxFlashOn.UnselectedBackgroundPicture = Win8Hottab.Properties.Resources.EN_CameraLight_ON_2;
            this.bgBoxFlashOn.Click += new System.EventHandler(this.bgBoxFlashOn_Click);
            // 
            // pictureBoxPreview
            // 
            this.pictureBoxPreview.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBoxPreview.Location = new System.Drawing.Point(64, 48);
            this.pictureBoxPreview.Name = "pictureBoxPreview";
            this.pictureBoxPreview.Size = new System.Drawing.Size(512, 384);
            this.pictureBoxPreview.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxPreview.TabIndex = 21;
            this.pictureBoxPreview.TabStop = false;
            this.pictureBoxPreview.Visible = false;
            // 
            // bgPanelResolution
            // 
            this.bgPanelResolution.BackColor = System.Drawing.Color.Transparent;
            this.bgPanelResolution.ControlHide = false;
            this.bgPanelResolution.Controls.Add(this.bgBoxResolution2592x1944);
            this.bgPanelResolution.Controls.Add(this.bgBoxResolution1600x1200);
            this.bgPanelResolution.Controls.Add(this.bgBoxResolution1024x768);
            this.bgPanelResolution.Controls.Add(this.bgBoxResolution640x480);
            this.bgPanelResolution.Location = new System.Drawing.Point(157, 3);
            this.bgPanelResolution.Margin = new System.Windows.Forms.Padding(0);
            this.bgPanelResolution.Name = "bgPanelResolution";
            this.bgPanelResolution.PanelGroup = null;
            this.bgPanelResolution.Size = new System.Drawing.Size(278, 47);
            this.bgPanelResolution.TabIndex = 22;
            this.bgPanelResolution.UseBackgroundCutting = false;
            this.bgPanelResolution.Visible = false;
            this.bgPanelResolution.SizeChanged += new System.EventHandler(this.bgPanelResolution_SizeChanged);
            // 
            // bgBoxResolution2592x1944
            // 
            this.bgBoxResolution2592x1944.BackColor = System.Drawing.Color.Transparent;
            this.bgBoxResolution2592x1944.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bgBoxResolution2592x1944.BackgroundImageMode = GUIComponentLib.ImageOperationMode.Stretch;
            this.bgBoxResolution2592x1944.BoxGroup = null;
            this.bgBoxResolution2592x1944.Image = Win8Hottab.Properties.Resources.EN_Camera_2592x1944;
            this.bgBoxResolution2592x1944.Index = 0;
            this.bgBoxResolution2592x1944.Location = new System.Drawing.Point(180, 0);
            this.bgBoxResolution2592x1944.Name = "bgBoxResolution2592x1944";
            this.bgBoxResolution2592x1944.Selected = false;
            this.bgBoxResolution2592x1944.SelectedBackgroundPicture = Win8Hottab.Properties.Resources.EN_Camera_2592x1944;
            this.bgBoxResolution2592x1944.Size = new System.Drawing.Size(55, 55);
            this.bgBoxResolution2592x1944.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.bgBoxResolution2592x1944.TabIndex = 6;
            this.bgBoxResolution2592x1944.TabStop = false;
            this.bgBoxResolution2592x1944.UnselectedBackgroundPicture = Win8Hottab.Properties.Resources.EN_Camera_2592x1944;
            this.bgBoxResolution2592x1944.Click += new System.EventHandler(this.bgBoxResolution2592x1944_Click);
            // 
            // bgBoxResolution1600x1200
            // 
            this.bgBoxResolution1600x1200.BackColor = System.Drawing.Color.Transparent;
            this.bgBoxResolution1600x1200.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bgBoxResolution1600x1200.BackgroundImageMode = GUIComponentLib.ImageOperationMode.Stretch;
            this.bgBoxResolution1600x1200.BoxGroup = null;
            this.bgBoxResolution1600x1200.Image = Win8Hottab.Properties.Resources.EN_Camera_1600x1200;
            this.bgBoxResolution1600x1200.Index = 0;
            this.bgBoxResolution1600x1200.Location = new System.Drawing.Point(120, 0);
            this.bgBoxResolution1600x1200.Name = "bgBoxResolution1600x1200";
            this.bgBoxResolution1600x1200.Selected = false;
            this.bgBoxResolution1600x1200.SelectedBackgroundPicture = Win8Hottab.Properties.Resources.EN_Camera_1600x1200;
            this.bgBoxResolution1600x1200.Size = new System.Drawing.Size(55, 55);
            this.bgBoxResolution1600x1200.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.bgBoxResolution1600x1200.TabIndex = 0;
            this.bgBoxResolution1600x1200.TabStop = false;
            this.bgBoxResolution1600x1200.UnselectedBackgroundPicture = Win8Hottab.Properties.Resources.EN_Camera_1600x1200;
            this.bgBoxResolution1600x1200.Click += new System.EventHandler(this.bgBoxResolution1600x1200_Click);
            // 
            // bgBoxResolution1024x768
            // 
            this.bgBoxResolution1024x768.BackColor = System.Drawing.Color.Transparent;
            this.bgBoxResolution1024x768.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bgBoxResolution1024x768.BackgroundImageMode = GUIComponentLib.ImageOperationMode.Stretch;
            this.bgBoxResolution1024x768.BoxGroup = null;
            this.bgBoxResolution1024x768.Image = Win8Hottab.Properties.Resources.EN_Camera_1024x768;
            this.bgBoxResolution1024x768.Index = 0;
            this.bgBoxResolution1024x768.Location = new System.Drawing.Point(60, 0);
            this.bgBoxResolution1024x768.Name = "bgBoxResolution1024x768";
            this.bgBoxResolution1024x768.Selected = false;
            this.bgBoxResolution1024x768.SelectedBackgroundPicture = Win8Hottab.Properties.Resources.EN_Camera_1024x768;
            this.bgBoxResolution1024x768.Size = new System.Drawing.Size(55, 55);
            this.bgBoxResolution1024x768.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.bgBoxResolution1024x768.TabIndex = 2;
            this.bgBoxResolution1024x768.TabStop = false;
            this.bgBoxResolution1024x768.UnselectedBackgroundPicture = Win8Hottab.Properties.Resources.EN_Camera_1024x768;
            this.bgBoxResolution1024x768.Click += new System.EventHandler(this.bgBoxResolution1024x768_Click);
            // 
            // bgBoxResolution640x480
            // 
            this.bgBoxResolution640x480.BackColor = System.Drawing.Color.Transparent;
            this.bgBoxResolution640x480.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bgBoxResolution640x480.BackgroundImageMode = GUIComponentLib.ImageOperationMode.Stretch;
            this.bgBoxResolution640x480.BoxGroup = null;
            this.bgBoxResolution640x480.Image = Win8Hottab.Properties.Resources.EN_Camera_640x480;
            this.bgBoxResolution640x480.Index = 0;
            this.bgBoxResolution640x480.Location = new System.Drawing.Point(0, 0);
            this.bgBoxResolution640x480.Name = "bgBoxResolution640x480";
            this.bgBoxResolution640x480.Selected = false;
            this.bgBoxResolution640x480.SelectedBackgroundPicture = Win8Hottab.Properties.Resources.EN_Camera_640x480;
            this.bgBoxResolution640x480.Size = new System.Drawing.Size(55, 55);
            this.bgBoxResolution640x480.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.bgBoxResolution640x480.TabIndex = 5;
            this.bgBoxResolution640x480.TabStop = false;
            this.bgBoxResolution640x480.UnselectedBackgroundPicture = Win8Hottab.Properties.Resources.EN_Camera_640x480;
            this.bgBoxResolution640x480.Click += new System.EventHandler(this.bgBoxResolution640x480_Click);
            // 
            // ResolutionSwitchTimer
            // 
            this.ResolutionSwitchTimer.Enabled = true;
            this.ResolutionSwitchTimer.Interval = 1000;
            this.ResolutionSwitchTimer.Tick += new System.EventHandler(this.ResolutionSwitchTimer_Tick);
            // 
            // DelayExitTime
            // 
            this.DelayExitTime.Interval = 1000;
            this.DelayExitTime.Tick += new System.EventHandler(this.DelayExitTime_Tick);
            // 
            // DelayChangeTimer
            // 
            this.DelayChangeTimer.Interval = 1000;
            this.DelayChangeTimer.Tick += new System.EventHandler(this.DelayChangeTimer_Tick);
            // 
            // DelayChangeTimer1
            // 
            this.DelayChangeTimer1.Interval = 1000;
            this.DelayChangeTimer1.Tick += new System.EventHandler(this.DelayChangeTimer1_Tick);
            // 
            // CameraClicktimer
            // 
            this.CameraClicktimer.Enabled = true;
            this.CameraClicktimer.Tick += new System.EventHandler(this.CameraClicktimer_Tick);
            // 
            // FormCameraFullScreenParallel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.Controls.Add(this.bgPanelFlashControl);
            this.Controls.Add(this.bgPanelResolution);
            this.Controls.Add(this.panelSetting);
            this.Controls.Add(this.bgPanelSnapshot);
            this.Controls.Add(this.bgPanelMainCamera);
            this.Controls.Add(this.panelReview);
            this.Controls.Add(this.pictureBoxPreview);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormCameraFullScreenParallel";
            this.ShowInTaskbar = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Camera";
            this.TopMost = true;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormCameraFullScreen_FormClosing);
            this.Load += new System.EventHandler(this.FormCameraFullScreen_Load);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.FormCameraFullScreen_MouseClick);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FormCameraFullScreen_MouseDown);
            this.bgPanelMainCamera.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bgBoxMainCameraChange)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bgBoxMainResolution)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bgBoxMainExit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bgBoxMainFlashLight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bgBoxMainSetting)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bgBoxMainSnapshot)).EndInit();
            this.bgPanelSnapshot.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPreviewICON)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bgBoxFolderOpen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bgBoxCameraSwitch)).EndInit();
            this.panelSetting.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.bgPanelFlashControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bgBoxFillFlash)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bgBoxFlashOff)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bgBoxFlashOn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPreview)).EndInit();
            this.bgPanelResolution.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bgBoxResolution2592x1944)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bgBoxResolution1600x1200)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bgBoxResolution1024x768)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bgBoxResolution640x480)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion
	}
}
