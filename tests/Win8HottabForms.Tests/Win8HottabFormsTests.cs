using System;
using System.IO;
using System.Text;
using System.Threading;
using Xunit;

// Win8Hottab's hardware buttons (FormHotTabHook) and the panels and popups FormMain and
// FormSetting open (FormDevice, FormSettingFun2LongPress, FormNewVolume, FormTouchMode, ...).
[Collection("Win8Hottab")]
public class HotTabKeysAndPanels : IClassFixture<Tablet>
{
    readonly Tablet t;
    public HotTabKeysAndPanels(Tablet tablet) { t = tablet; }

    // Ends on the press that shows the bar, which also hides the panels.
    void ShowBar()
    {
        t.Key("F13");
        Thread.Sleep(1000);
        if (!t.Visible("FormMain"))
            t.Key("F13");
        Assert.True(Tablet.WaitUntil(() => t.Visible("FormMain")));
    }

    [Fact]
    public void BarKeyShowsAndHidesTheBar()
    {
        ShowBar();
        t.Key("F13");
        Assert.True(Tablet.WaitUntil(() => !t.Visible("FormMain")));
        t.Key("F13");
        Assert.True(Tablet.WaitUntil(() => t.Visible("FormMain")));
    }

    [Fact]
    public void F1KeyRunsItsShortAndLongActions()
    {
        // While the volume popup shows, F1 short turns the volume down instead.
        Assert.True(Tablet.WaitUntil(() => !t.Visible("FormNewVolume")));
        t.Key("F14");
        Assert.True(Tablet.WaitUntil(() => File.Exists(Path.Combine(t.Dir, "f1s.ran"))));

        // F1 long is "TouchMode" on a tablet with touch modes: next mode, and its popup.
        int mode = t.Ec(0x60);
        t.LongPress("F14");
        Assert.True(Tablet.WaitUntil(() => t.Visible("FormTouchMode")));
        Assert.Equal((mode + 1) % 3, t.Ec(0x60));
        Assert.True(Tablet.WaitUntil(() => t.Registry("TouchMode") == ((mode + 1) % 3).ToString()));
        Assert.True(Tablet.WaitUntil(() => !t.Exists("FormTouchMode")));
    }

    // The level 0..10 that the volume file holds (winmm stand-in: left channel, 0..0xFFFF).
    int Volume()
    {
        return (int)(((Convert.ToUInt32(File.ReadAllText(Path.Combine(t.Dir, "volume")).Trim(), 16) & 0xFFFF) * 10 + 0x7FFF) / 0xFFFF);
    }

    [Fact]
    public void VolumeKeysChangeTheVolume()
    {
        t.Key("F18");
        Assert.True(Tablet.WaitUntil(() => t.Visible("FormNewVolume")));
        Assert.True(Tablet.WaitUntil(() => File.Exists(Path.Combine(t.Dir, "volume"))));
        int level = Volume();
        t.Key("F17");
        Assert.True(Tablet.WaitUntil(() => Volume() == level + 1));
        Assert.True(Tablet.WaitUntil(() => !t.Visible("FormNewVolume")));
    }

    [Fact]
    public void TriggerKeyFiresTheBarcodeScanner()
    {
        var seen = new StringBuilder();
        t.Start("python3", "-u \"" + Path.Combine(Tablet.Bin, "../stubs/devices/opticon.py") + "\" COM5",
                (s, e) => { lock (seen) seen.AppendLine(e.Data); });
        Assert.True(Tablet.WaitUntil(() => File.Exists(Path.Combine(t.Dir, "COM5"))));
        t.Start("mono", "\"" + Path.Combine(Tablet.Bin, "OpticonBarcodeScan.exe") + "\"", null, Path.Combine(Tablet.Bin, "libptyshim.so"));
        Assert.True(Tablet.WaitUntil(() => { lock (seen) return seen.ToString().Contains("cmd Z2"); }, 30));
        t.Key("F20");
        Assert.True(Tablet.WaitUntil(() => { lock (seen) return seen.ToString().Contains("cmd Z\n"); }));
    }

    [Fact]
    public void DevicePanelSwitchesAModuleOffAndOn()
    {
        ShowBar();
        t.Click("Device ON/OFF");
        Assert.True(Tablet.WaitUntil(() => t.Visible("FormDevice")));
        // BarCode: bit 0x01 of device register 2 (HottabCfg.ini)
        t.Click("BarCode");
        Assert.True(Tablet.WaitUntil(() => (t.Ec(0x41) & 0x01) == 0 && t.Registry("NetworkBarCode") == "False"));
        t.Click("BarCode");
        Assert.True(Tablet.WaitUntil(() => (t.Ec(0x41) & 0x01) == 0x01 && t.Registry("NetworkBarCode") == "True"));
    }

    [Fact]
    public void LongPressPageStoresTheActionItsKeyRuns()
    {
        ShowBar();
        t.Click("Setting");
        Assert.True(Tablet.WaitUntil(() => t.Visible("FormSetting")));
        t.Click("Function 2");
        Assert.True(Tablet.WaitUntil(() => t.Visible("Short Press")));
        t.Click("Long Press");
        Thread.Sleep(1500);
        t.Click("BarCode");
        Assert.True(Tablet.WaitUntil(() => t.Registry("F2L") == "barcode"));

        // The barcode action warns when the module is off.
        t.SetEc(0x41, t.Ec(0x41) & ~0x01);
        t.LongPress("F15");
        Assert.True(Tablet.WaitUntil(() => t.Visible("Warning")));
        t.Click("OK");
        t.SetEc(0x41, t.Ec(0x41) | 0x01);
    }
}

[Collection("Win8Hottab")]
public class LowBatteryNotices : IClassFixture<LowBatteryTablet>
{
    readonly Tablet t;
    public LowBatteryNotices(LowBatteryTablet tablet) { t = tablet; }

    [Fact]
    public void LowChargeAndLowTemperatureOnBatteryShowTheirNotices()
    {
        t.SetEc(0x10, 0x52); // on battery: AC out, batteries 1 and 2 in
        t.Run(Path.Combine(Tablet.Bin, "ecspace"), "setw 0x20 300"); // battery 1: 300 of 4000 mAh
        Assert.True(Tablet.WaitUntil(() => t.Visible("FormBatteryLowTrip")));
        Assert.True(Tablet.WaitUntil(() => !t.Exists("FormBatteryLowTrip")));

        File.Delete(Path.Combine(t.Dir, "powrprof")); // brightness back above the cap
        t.Run(Path.Combine(Tablet.Bin, "ecspace"), "setw 0x2A 2732"); // battery 1 at 0 C
        Assert.True(Tablet.WaitUntil(() => t.Visible("FormBatteryLowTempTrip")));
    }
}
