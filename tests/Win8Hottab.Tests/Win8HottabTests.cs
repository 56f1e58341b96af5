/*
 * Drives Win8Hottab.exe end to end through the Bar helper, on the private X display that the
 * OwnDisplay fixture sets up for the class. Each test seeds registry values through the Bar
 * constructor or Set, and EC bytes, config keys or environment, before Start, because Launch
 * writes the registry file once. It then sends window messages with winmsg or clicks controls with
 * xdotool. Wait.Until then polls for the effect in the registry XML, the EC space, an X window or
 * a file left by a script. Tests that watch broadcasts open a Listener before the bar starts.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Xunit;

public class Win8HottabTests : IClassFixture<OwnDisplay>
{
    /// <summary>
    /// Values from 0x8000 up are at or above WM_APP, so they are messages private to the program;
    /// the others are standard Windows messages.
    /// </summary>
    const int WM_POWERBROADCAST = 0x0218, WM_DISPLAYCHANGE = 0x7E, WM_CLOSE_HOTTAB = 0x8010,
        WM_DEVICECHANGE = 0x0219, WM_VOL_UP = 0x8025, WM_BATTERY = 0x803C, WM_VOL_DOWN = 0x8026, WM_F1_S = 0x8031, WM_F1_L = 0x8032, WM_TRIGGER = 0x8046;
    /// <summary>
    /// Addresses in the EC space that ecspace reads and writes; the battery temperature and
    /// remaining values are 16-bit words, set through EcWord.
    /// </summary>
    const int EC_AC_STATUS = 0x10, EC_BATTERY1_REMAINING = 0x20, EC_BATTERY1_TEMPERATURE = 0x2A, EC_DEVICE_POWER2 = 0x41,
        EC_BRIGHTNESS = 0x50, EC_LIGHT_SENSOR = 0x52, EC_TOUCH_MODE = 0x60, EC_DOCKING_VGA = 0x68, EC_ACCELEROMETER = 0x70;

    // A program the F-key or slot runs: it leaves ran.txt in the bar's folder.
    static string Script(Bar bar)
    {
        string script = Path.Combine(bar.Dir, "action.sh");
        // The script only touches a file, so that file's existence afterwards proves the bar ran
        // the program.
        File.WriteAllText(script, "#!/bin/sh\ntouch \"" + Path.Combine(bar.Dir, "ran.txt") + "\"\n");
        System.Diagnostics.Process.Start("chmod", "+x \"" + script + "\"").WaitForExit();
        return script;
    }

    [Fact]
    public void StartSeedsTheRegistryAndAppliesTheStoredBrightness()
    {
        using (var bar = new Bar("ACBrightnessLevel", "7").Start())
        {
            Assert.Equal("Calculator", bar.Reg("F1S"));
            // The battery level was not seeded, so this checks the default written on start; the
            // EC brightness is the AC level 7 because the Bar constructor reports AC power.
            Assert.Equal("2", bar.Reg("BatteryBrightnessLevel"));
            Assert.Equal(7, bar.Ec(EC_BRIGHTNESS));
        }
    }

    [Fact]
    public void MissingConfigurationIsReported()
    {
        using (var bar = new Bar().Config())
        {
            File.Delete(Path.Combine(bar.App, "HottabCfg.ini"));
            // This uses Launch, not Start, because Start waits for the Version value and FormMain,
            // which a bar without configuration is not expected to produce.
            bar.Launch();
            Wait.Until(() => bar.Window("Warning") != "", "the warning");
        }
    }

    [Fact]
    public void CloseHottabShowsTheBarAndHidesItAgain()
    {
        using (var bar = new Bar().Start())
        {
            // xprop prints "not found." when the window has no opacity property, which the test
            // takes as fully opaque, and "= 0" once it is fully transparent.
            Func<string> opacity = () => bar.Run("/usr/bin/xprop", "-id " + bar.Window("FormMain") + " _NET_WM_WINDOW_OPACITY");
            bar.Send(WM_CLOSE_HOTTAB, 0, 0);
            Wait.Until(() => opacity().EndsWith("not found."), "the bar to show (fully opaque)");
            bar.Send(WM_CLOSE_HOTTAB, 0, 0);
            Wait.Until(() => opacity().EndsWith("= 0"), "the bar to hide");
        }
    }

    [Fact]
    public void FunctionKeyRunsTheStoredProgram()
    {
        using (var bar = new Bar())
        {
            // Set must come before Start, since Launch writes the registry file only once.
            bar.Set("F1S", Script(bar)).Start();
            bar.Send(WM_F1_S, 0, 0);
            Wait.Until(() => File.Exists(Path.Combine(bar.Dir, "ran.txt")), "the F1 program");
        }
    }

    // With a touch controller that takes modes, F1 long press defaults to the next touch mode.
    [Fact]
    public void FunctionKeyLongPressSwitchesTheTouchMode()
    {
        using (var bar = new Bar().Start())
        {
            bar.Send(WM_F1_L, 0, 0);
            Wait.Until(() => bar.Reg("TouchMode") == "1", "touch mode 1");
            Assert.Equal(1, bar.Ec(EC_TOUCH_MODE));
            Assert.NotEqual("", bar.Window("FormTouchMode"));
        }
    }

    [Fact]
    public void KeyLockDropsALockedKey()
    {
        using (var bar = new Bar())
        {
            bar.Set("F1S", Script(bar)).Start();
            bar.Open("Setting");
            // The double space is part of the control text; Click matches the whole title with ^
            // and $.
            bar.Click("Key  Lock");
            Wait.Until(() => bar.Reg("NetworkKeylock") == "True", "the key lock");
            bar.Send(WM_F1_S, 0, 0);
            // This is a negative check: the pause gives the program time to run, had the key not
            // been locked.
            Thread.Sleep(3000);
            Assert.False(File.Exists(Path.Combine(bar.Dir, "ran.txt")));
        }
    }

    [Fact]
    public void VolumeKeyMappedToBrightnessStepsTheLevelInThePopupWithAuto()
    {
        using (var bar = new Bar("ACBrightnessLevel", "5").Start())
        {
            bar.Open("Setting");
            bar.Click("Brightness");
            bar.Send(WM_VOL_UP, 0, 0);
            Wait.Until(() => bar.Reg("ACBrightnessLevel") == "6", "the AC level 6");
            Assert.Equal(6, bar.Ec(EC_BRIGHTNESS));
            // Auto brightness is on here, shown by EC_LIGHT_SENSOR 1, until AUTO is clicked.
            Assert.Equal(1, bar.Ec(EC_LIGHT_SENSOR));
            bar.Click("AUTO");
            Wait.Until(() => bar.Reg("AutoBrightnessCtrl") == "False", "AUTO off");
            Assert.Equal(0, bar.Ec(EC_LIGHT_SENSOR));
        }
    }

    [Fact]
    public void VolumeKeyStepsTheVolume()
    {
        using (var bar = new Bar())
        {
            string volume = Path.Combine(bar.Dir, ".winmm-volume");
            // The bar reads and writes the volume through this file in its HOME folder, so it is
            // seeded before Start.
            File.WriteAllText(volume, "7FFF7FFF\n");
            bar.Start().Send(WM_VOL_DOWN, 0, 0);
            Wait.Until(() => File.ReadAllText(volume).Trim() == "66666666", "volume level 4");
        }
    }

    [Fact]
    public void ShortcutSlotRunsItsProgram()
    {
        using (var bar = new Bar())
        {
            bar.Set("PicIconBox0", Script(bar)).Start();
            bar.Open("Shortcuts");
            bar.Click("action");
            Wait.Until(() => File.Exists(Path.Combine(bar.Dir, "ran.txt")), "the slot's program");
        }
    }

    // One switch a run: the notification that a switch posts is taken for the source in force
    // when it is handled, so a second switch right after it would be taken for the first.
    [Theory]
    [InlineData(0x13, 0x12, 3)]
    [InlineData(0x12, 0x13, 7)]
    public void PowerSourceSwitchAppliesTheLevelOfTheNewSource(int from, int to, int level)
    {
        // RotationState 3 is seeded so that its change to 0 shows the start's display-change
        // notification has been handled.
        using (var bar = new Bar("ACBrightnessLevel", "7", "BatteryBrightnessLevel", "3", "RotationState", "3"))
        {
            bar.Ec(EC_AC_STATUS, from);
            bar.Start();
            // The start posts such a notification too; a message posted later is handled after it.
            bar.Send(WM_DISPLAYCHANGE, 0, 0);
            Wait.Until(() => bar.Reg("RotationState") == "0", "the start's messages");
            bar.Ec(EC_AC_STATUS, to);
            // wParam 10 is PBT_APMPOWERSTATUSCHANGE. In the first case the source goes from 0x13
            // to 0x12, and the EC brightness must become the battery level 3; in the second it
            // goes to 0x13 and must become the AC level 7.
            bar.Send(WM_POWERBROADCAST, 10, 0);
            Wait.Until(() => bar.Ec(EC_BRIGHTNESS) == level, "the new source's level");
        }
    }

    [Fact]
    public void ResumeAppliesTheStoredBrightnessAgain()
    {
        using (var bar = new Bar("ACBrightnessLevel", "7").Start())
        {
            // PBT_APMSUSPEND (4) comes first, then a brightness changed behind the bar's back,
            // then PBT_APMRESUMESUSPEND (7), which must restore the stored 7.
            bar.Send(WM_POWERBROADCAST, 4, 0);
            bar.Ec(EC_BRIGHTNESS, 1);
            bar.Send(WM_POWERBROADCAST, 7, 0);
            Wait.Until(() => bar.Ec(EC_BRIGHTNESS) == 7, "the stored level");
        }
    }

    [Fact]
    public void DisplayChangeStoresTheOrientation()
    {
        using (var bar = new Bar("RotationState", "3").Start())
        {
            bar.Send(WM_DISPLAYCHANGE, 0, 0);
            Wait.Until(() => bar.Reg("RotationState") == "0", "RotationState 0");
        }
    }

    [Fact]
    public void TriggerReachesTheScannerAsWM_BARCODE()
    {
        // Opened before the bar so that a window exists to receive the broadcast.
        var scanner = Listener.Open("WM_BARCODE");
        using (var bar = new Bar())
        {
            bar.Ec(EC_DEVICE_POWER2, 0x01);
            File.WriteAllText(Path.Combine(bar.Dir, "COM5"), "");
            bar.Start();
            bar.Send(WM_TRIGGER, 0, 0);
            // "4,1" is wParam 4 and lParam 1 of one WM_BARCODE broadcast, as Listener formats it.
            Wait.Until(() => scanner.Received() == "4,1", "WM_BARCODE (4,1)");
        }
    }

    [Fact]
    public void DeviceChangeTurnsTheDockedVGAOutputOn()
    {
        using (var bar = new Bar().Start())
        {
            bar.Ec(EC_DOCKING_VGA, 0x01);
            // wParam 7 is DBT_DEVNODES_CHANGED; the bar must set bit 1 on top of the 0x01 set
            // above, giving 0x03.
            bar.Send(WM_DEVICECHANGE, 7, 0);
            Wait.Until(() => bar.Ec(EC_DOCKING_VGA) == 0x03, "the docking VGA output on");
        }
    }

    [Fact]
    public void HotBatteryShowsTheShutdownCountdown()
    {
        using (var bar = new Bar().Start())
        {
            // This is 400 above the 2981 that the Bar constructor seeds for 25 °C; three battery
            // messages are sent before the countdown window is expected.
            bar.EcWord(EC_BATTERY1_TEMPERATURE, 3381);
            for (int i = 0; i < 3; i++)
                bar.Send(WM_BATTERY, 0, 0);
            Wait.Until(() => bar.Window("FormTouchMode") != "", "the thermal message");
        }
    }

    // Low-battery tips belong to the tablet with a large and a small battery used on DC only.
    [Fact]
    public void LowBatteryCapsTheBrightness()
    {
        using (var bar = new Bar("BatteryBrightnessLevel", "8").Config("BatteryType", "3"))
        {
            bar.Ec(EC_AC_STATUS, 0x12);
            // With BatteryType 3 and battery power (0x12), a remaining word of 200 must cap the
            // stored level of 8 down to 3, both in the EC and in the registry.
            bar.EcWord(EC_BATTERY1_REMAINING, 200);
            bar.Start();
            Wait.Until(() => bar.Ec(EC_BRIGHTNESS) == 3, "brightness capped at 30 %");
            Assert.Equal("3", bar.Reg("BatteryBrightnessLevel"));
        }
    }

    // On Windows 7 with a sensor hub the rotation page turns the display as the tablet is turned.
    [Fact]
    public void AutoRotationFollowsTheAccelerometer()
    {
        using (var bar = new Bar().Config("SensorHubExist", "1"))
        {
            string wmi = Path.Combine(bar.Dir, "TabletWMI.ini");
            // Config copies the bar's files, but the WMI data comes from this separate copy, named
            // by WMI_DATA_FILE, with the reported Windows version changed.
            File.WriteAllText(wmi, File.ReadAllText(Path.Combine(Bar.Bin, "TabletWMI.ini")).Replace("Version=10.0.17763", "Version=6.1.7601"));
            bar.Env("WMI_DATA_FILE", wmi).Start();
            bar.Ec(EC_ACCELEROMETER, 60);
            bar.Ec(EC_ACCELEROMETER + 1, 0);
            try
            {
                Wait.Until(() => bar.Reg("RotationState") == "1", "RotationState 1 (90 degrees)");
            }
            finally
            {
                // Rotation leaves a property on the shared display's root window; removing it
                // keeps later tests on the same display unaffected.
                bar.Run("/usr/bin/xprop", "-root -remove _WIN_DISPLAY_ORIENTATION");
            }
        }
    }

    // updater.ini beside the exe points the check at a page on this machine.
    [Theory]
    [InlineData("9.1.2", "0,9 1,1 2,2 4,1")]
    [InlineData("1.0.0.0", "4,0")]
    public void UpdateCheckReportsANewerVersionOrUpToDate(string version, string expected)
    {
        var http = new TcpListener(IPAddress.Loopback, 0);
        http.Start();
        int port = ((IPEndPoint)http.LocalEndpoint).Port;
        new Thread(() =>
        {
            byte[] page = Encoding.ASCII.GetBytes("[UPDATE]\r\nVersion=" + version + "\r\n");
            byte[] head = Encoding.ASCII.GetBytes("HTTP/1.0 200 OK\r\nContent-Length: " + page.Length + "\r\n\r\n");
            while (true)
                using (var client = http.AcceptTcpClient())
                using (var stream = client.GetStream())
                {
                    // The request is read once and ignored, and every connection gets the same
                    // page.
                    stream.Read(new byte[4096], 0, 4096);
                    stream.Write(head, 0, head.Length);
                    stream.Write(page, 0, page.Length);
                }
        }) { IsBackground = true }.Start();
        // updater.ini goes into Bin because Start runs Win8Hottab.exe from there; the file is not
        // removed afterwards.
        File.WriteAllText(Path.Combine(Bar.Bin, "updater.ini"), "[General]\nURL=http://127.0.0.1:" + port + "/update.ini\n");
        var listener = Listener.Open("WM_UPDATE");
        using (var bar = new Bar("CHECK_UPDATE", "TRUE").Start())
        {
            bar.Open("Setting");
            // The page checks once as it opens: the version parts, then the result.
            Wait.Until(() => listener.Received().Contains("4,"), "WM_UPDATE");
            Thread.Sleep(1000);
            Assert.Equal(expected, string.Join(" ", listener.Received().Split(' ').Distinct()));
        }
        http.Stop();
    }
}
