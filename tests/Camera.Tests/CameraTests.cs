using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using GlobalVar;
using Win8Hottab;
using Xunit;

// The camera window as the Camera panel opens it (SwitchFormCamera), with the simulated cameras of the
// DirectShowLib stand-in and the FangtecCamera flash stand-in. Buttons are pressed by raising their
// Click, which runs the handlers the form's designer code wired to them.
public class CameraTests : IDisposable
{
    /// <summary>
    /// A new Guid per instance, and xUnit builds one instance per test, so tests never share
    /// pictures, videos or the flash file.
    /// </summary>
    readonly string dir = Path.Combine(Path.GetTempPath(), "camera-" + Guid.NewGuid().ToString("N"));
    readonly HotTabRegistry registry = new HotTabRegistry();
    readonly List<string> dialogs = new List<string>();
    /// <summary>
    /// The window under test. The closer skips it, and Field and Press read their controls from it,
    /// so a test that opens a second window assigns that window here.
    /// </summary>
    FormCameraFullScreenParallel form;

    public CameraTests()
    {
        Directory.CreateDirectory(dir);
        Environment.SetEnvironmentVariable("FANGTEC_FLASH_FILE", Path.Combine(dir, "flash"));
        GlobalVariable.Load_HottabCfg();
        registry.RegistryWrite("CameraPictureStored", dir);
        registry.RegistryWrite("CameraVideoStored", dir);
        // Snapshots are 640 x 480 until a test chooses another resolution. The value keeps the
        // spaced form that the resolution panel writes back, as in "1600 x 1200".
        registry.RegistryWrite("CameraPictureResolution", "640 x 480");
        registry.RegistryWrite("CameraPictureQuality", "High");
    }

    public void Dispose()
    {
        // The variable is process-wide and two tests set it to "0" for no camera; without clearing
        // it, the next test would open with no camera.
        Environment.SetEnvironmentVariable("DIRECTSHOW_CAMERAS", null);
        Directory.Delete(dir, true);
    }

    // Runs the steps on one UI thread, answering every message box (its caption is recorded).
    void OnUiThread(Action steps)
    {
        // An exception on the UI thread would not reach xUnit, so it is kept here and rethrown on
        // the test thread after Join, wrapped with its own message.
        Exception failure = null;
        Thread thread = new Thread(() =>
        {
            // A WinForms timer ticks only while this thread pumps messages, in Pump or in a modal
            // dialog's own loop, so a handler blocked in a dialog gets that dialog closed within
            // about 200 ms.
            var closer = new System.Windows.Forms.Timer { Interval = 200 };
            closer.Tick += delegate
            {
                // ToList copies OpenForms first, since closing a form changes that collection
                // during the loop.
                foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
                    if (open != form && !(open is FormCameraFullScreenParallel) && open.Modal)
                    {
                        dialogs.Add(open.Text);
                        open.Close();
                    }
            };
            closer.Start();
            try { steps(); }
            catch (Exception e) { failure = e; }
            finally
            {
                // Runs after a failure too. A still-open window (the static field is set) is
                // closed by switching again, which toggles it, so no window reaches the next test.
                if (FormCameraFullScreenParallel.formCameraFullScreen != null)
                    FormCameraFullScreenParallel.SwitchFormCamera(registry);
                closer.Dispose();
            }
        });
        thread.SetApartmentState(ApartmentState.STA);
        thread.Start();
        thread.Join();
        if (failure != null)
            throw new Exception(failure.Message, failure);
    }

    /// <summary>
    /// Keeps the message loop running so timers, handlers and frames proceed. The condition is
    /// checked before each round, so one that is already true returns at once. Pump(300) without a
    /// condition runs about 15 rounds of DoEvents plus a 20 ms sleep.
    /// </summary>
    static void Pump(int milliseconds, Func<bool> until = null)
    {
        DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
        while (DateTime.Now < end && (until == null || !until()))
        {
            Application.DoEvents();
            Thread.Sleep(20);
        }
    }

    T Field<T>(string name)
    {
        // Reads an instance field of the current form, public or private. A misspelled name makes
        // GetField return null, and GetValue then throws NullReferenceException.
        return (T)typeof(FormCameraFullScreenParallel).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(form);
    }

    void Press(string control)
    {
        // OnClick is protected, so it is called by reflection. It raises Click like a user click
        // but needs neither a mouse nor visibility, and the 300 ms of pumping afterwards lets the
        // handler's follow-up work run.
        typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Field<Control>(control), new object[] { EventArgs.Empty });
        Pump(300);
    }

    // Opens the window and waits for its reload timer to start the camera.
    void Open()
    {
        // With no window open, the switch creates one, shows it and returns it. The camera starts
        // later from the form's timer, which the private cam field signals, and is given up to 6
        // s.
        form = FormCameraFullScreenParallel.SwitchFormCamera(registry);
        Pump(6000, () => Field<HotTabCamera>("cam") != null);
        Pump(1500);   // the shutter lockout of an earlier window (static) runs out
    }

    string[] Files(string folder, string pattern)
    {
        return Directory.GetFiles(folder, pattern);
    }

    // A snapshot in photo mode: the newest JPEG in the folder.
    Bitmap Snapshot(string folder)
    {
        Press("bgBoxMainSnapshot");
        // Exactly one JPEG is required, so a test snapshots only once per folder and the file
        // found is the one just taken.
        string[] jpegs = Files(folder, "*.jpg");
        Assert.Single(jpegs);
        // The picture is copied and the loaded one disposed, because a Bitmap made from a file
        // keeps that file open while it lives.
        using (var file = new Bitmap(jpegs[0]))
            return new Bitmap(file);
    }

    [Fact]
    public void OpensWithLivePreviewAndClosesOnSecondSwitch()
    {
        OnUiThread(() =>
        {
            Open();
            Assert.True(form.Visible);
            Assert.Equal("Camera", form.Text);
            Control preview = Field<Panel>("panelReview").Controls[0];
            Assert.True(preview.Visible);
            // A second switch while the window is open closes and disposes it and returns null.
            Assert.Null(FormCameraFullScreenParallel.SwitchFormCamera(registry));
            Assert.True(form.IsDisposed);
            Assert.Empty(dialogs);
        });
    }

    [Fact]
    public void SnapshotSavesTheFrameAsJpegThenReviewReturnsAndDeletes()
    {
        OnUiThread(() =>
        {
            Open();
            using (Bitmap picture = Snapshot(dir))
            {
                Assert.Equal(new Size(640, 480), picture.Size);
                // The frame stands upright: the caption strip of the test pattern is at the top.
                Assert.True(picture.GetPixel(320, 2).GetBrightness() < 0.2);
                Assert.True(picture.GetPixel(2, 470).GetBrightness() > 0.2 || picture.GetPixel(630, 470).GetBrightness() > 0.2);
            }
            PictureBox thumbnail = Field<PictureBox>("pictureBoxPreviewICON");
            Assert.NotNull(thumbnail.Image);

            // The thumbnail also works as a button that opens the full review, where the setting
            // and camera-change buttons act as Return and Delete.
            Press("pictureBoxPreviewICON");
            Assert.True(Field<PictureBox>("pictureBoxPreview").Visible);
            Press("bgBoxMainSetting");            // Return
            Assert.False(Field<PictureBox>("pictureBoxPreview").Visible);
            Assert.Single(Files(dir, "*.jpg"));

            Press("pictureBoxPreviewICON");
            Press("bgBoxMainCameraChange");       // Delete
            Assert.Empty(Files(dir, "*.jpg"));
            Assert.Null(thumbnail.Image);
            // After the delete, the window is back in live preview and not recording.
            Assert.Equal(FormCameraFullScreenParallel.playmode.play, FormCameraFullScreenParallel.currentStatus);
        });
    }

    [Fact]
    public void RecordsAVideoFileAndReturnsToPhotoMode()
    {
        OnUiThread(() =>
        {
            Open();
            Press("bgBoxCameraSwitch");           // to video mode
            Press("bgBoxMainSnapshot");           // start
            // In video mode the shutter toggles recording, and the static status shows that it
            // started.
            Assert.Equal(FormCameraFullScreenParallel.playmode.record, FormCameraFullScreenParallel.currentStatus);
            Pump(2000);
            Press("bgBoxMainSnapshot");           // stop
            string[] videos = Files(dir, "*.wmv");
            Assert.Single(videos);
            byte[] header = new byte[4];
            using (var stream = File.OpenRead(videos[0]))
                stream.Read(header, 0, 4);
            Assert.Equal(new byte[] { 0x30, 0x26, 0xB2, 0x75 }, header);   // ASF header object
            Assert.True(new FileInfo(videos[0]).Length > 10000);

            Press("bgBoxCameraSwitch");           // back to photo mode
            Assert.Equal(FormCameraFullScreenParallel.playmode.play, FormCameraFullScreenParallel.currentStatus);
            // Photo mode saves JPEGs again. The folder held only the video, so Snapshot finds a
            // single JPEG.
            Assert.NotNull(Snapshot(dir));
            Assert.Empty(dialogs);
        });
    }

    [Fact]
    public void ClosingWhileRecordingAgainWritesTheSecondVideo()
    {
        OnUiThread(() =>
        {
            Open();
            Press("bgBoxCameraSwitch");           // to video mode
            Press("bgBoxMainSnapshot");           // start
            Pump(1000);
            Press("bgBoxMainSnapshot");           // stop
            Press("bgBoxMainSnapshot");           // start again
            Pump(1000);
            // Closing the window during the second recording still finishes its file, so both
            // videos exist.
            FormCameraFullScreenParallel.SwitchFormCamera(registry);
            Assert.Equal(2, Files(dir, "*.wmv").Length);
        });
    }

    [Fact]
    public void ExitIsWiredOnceInVideoModeAndAgainAfterRecording()
    {
        OnUiThread(() =>
        {
            Open();
            Press("bgBoxCameraSwitch");           // to video mode
            // Click handlers live in the component's private event list under Control's private
            // ClickEvent key. The invocation list counts how many handlers the exit button holds
            // after entering video mode.
            var events = (System.ComponentModel.EventHandlerList)typeof(System.ComponentModel.Component).GetProperty("Events", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Field<Control>("bgBoxMainExit"));
            object click = typeof(Control).GetField("ClickEvent", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            Assert.Single(((Delegate)events[click]).GetInvocationList());
            Press("bgBoxMainSnapshot");           // start
            Press("bgBoxCameraSwitch");           // back to photo mode, which stops the recording
            Press("bgBoxMainExit");
            Assert.True(form.IsDisposed);
            Environment.SetEnvironmentVariable("DIRECTSHOW_CAMERAS", "0");   // no camera: the shutter starts no recording
            // Stored in form so that the closer spares it and Press reaches its buttons. With no
            // camera, cam is never set, so the test waits for the error dialog instead of calling
            // Open.
            form = FormCameraFullScreenParallel.SwitchFormCamera(registry);
            Pump(4000, () => dialogs.Count > 0);
            Press("bgBoxCameraSwitch");
            Press("bgBoxMainSnapshot");
            Press("bgBoxMainExit");
            Assert.True(form.IsDisposed);
        });
    }

    [Fact]
    public void SwitchesToTheFrontCameraAt1600x1200WithoutFlash()
    {
        OnUiThread(() =>
        {
            Open();
            // Kept so the test can check that the front camera's zero flash type is undone when
            // the window closes.
            uint flashType = GlobalVariable.FlashControlType;
            Press("bgBoxMainCameraChange");
            Assert.Equal(1, Field<int>("VIDEODEVICE"));
            Assert.Equal(0u, GlobalVariable.FlashControlType);
            Assert.False(Field<Control>("bgBoxMainFlashLight").Visible);
            // The front camera saves 1600 x 1200 although the stored resolution is 640 x 480.
            using (Bitmap picture = Snapshot(dir))
                Assert.Equal(new Size(1600, 1200), picture.Size);
            FormCameraFullScreenParallel.SwitchFormCamera(registry);
            Assert.Equal(flashType, GlobalVariable.FlashControlType);
        });
    }

    [Fact]
    public void FailedSnapshotKeepsTheBufferOfTheLastPictureIcon()
    {
        OnUiThread(() =>
        {
            Open();
            Snapshot(dir).Dispose();
            // The address of the frame buffer behind the last picture icon; the failed snapshot
            // below must leave it unchanged.
            IntPtr buffer = Field<IntPtr>("m_ip");
            var grabber = (DirectShowLib.ISampleGrabber)typeof(HotTabCamera).GetField("sampleGrabber", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Field<HotTabCamera>("cam"));
            grabber.SetBufferSamples(false);      // the camera hands out no frame
            Pump(1500);                           // the shutter lockout runs out
            Press("bgBoxMainSnapshot");
            Assert.Equal(new[] { "Warning" }, dialogs);
            Assert.NotNull(Field<PictureBox>("pictureBoxPreviewICON").Image);
            Assert.Equal(buffer, Field<IntPtr>("m_ip"));
        });
    }

    [Fact]
    public void ResolutionChoiceSetsTheSavedPictureSize()
    {
        OnUiThread(() =>
        {
            Open();
            Press("bgBoxMainResolution");
            Assert.True(Field<Control>("bgPanelResolution").Visible);
            // The choice goes to the registry at once, in the spaced form, and the next snapshot
            // uses it.
            Press("bgBoxResolution1600x1200");
            string value = "";
            registry.RegistryRead("CameraPictureResolution", ref value);
            Assert.Equal("1600 x 1200", value);
            using (Bitmap picture = Snapshot(dir))
                Assert.Equal(new Size(1600, 1200), picture.Size);
        });
    }

    [Fact]
    public void FlashModesDriveTheCameraModuleFlash()
    {
        string flash = Path.Combine(dir, "flash");
        OnUiThread(() =>
        {
            Open();
            // The flash button opens the mode panel and each choice closes it, so the button is
            // pressed again before every choice. Exit turns the flash off.
            Press("bgBoxMainFlashLight");
            Assert.True(Field<Control>("bgPanelFlashControl").Visible);
            Press("bgBoxFlashOn");
            Assert.Equal("1", File.ReadAllText(flash));
            Press("bgBoxMainFlashLight");
            Press("bgBoxFillFlash");
            Assert.Equal("0", File.ReadAllText(flash));
            Press("bgBoxMainFlashLight");
            Press("bgBoxFlashOn");
            Assert.Equal("1", File.ReadAllText(flash));
            Press("bgBoxMainExit");
            Assert.Equal("0", File.ReadAllText(flash));
        });
    }

    [Fact]
    public void SettingsChangeTheFolderOfTheNextPicture()
    {
        // The settings accept folders with a drive colon only.
        string folder = Path.Combine(dir, "C:pictures");
        OnUiThread(() =>
        {
            Open();
            Press("bgBoxMainSetting");
            Assert.True(Field<Panel>("panelSetting").Visible);
            Field<TextBox>("picpath").Text = folder;
            Field<TextBox>("videopath").Text = folder;
            Press("buttonOK");
            Assert.False(Field<Panel>("panelSetting").Visible);
            string value = "";
            registry.RegistryRead("CameraPictureStored", ref value);
            Assert.Equal(folder, value);
            Pump(1500);
            // Snapshot asserts exactly one JPEG in the new folder, so this passes only if the
            // picture went there.
            Snapshot(folder).Dispose();
        });
    }

    [Fact]
    public void MissingCameraShowsTheInitializeError()
    {
        Environment.SetEnvironmentVariable("DIRECTSHOW_CAMERAS", "0");
        OnUiThread(() =>
        {
            // Open is not used here, because with no camera cam would never be set.
            form = FormCameraFullScreenParallel.SwitchFormCamera(registry);
            Pump(4000, () => dialogs.Count > 0);
            Assert.Equal(new[] { "Initialize Camera Error" }, dialogs);
        });
    }
}
