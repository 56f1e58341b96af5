using System;
using System.Diagnostics;
using System.IO;
using Win8Hottab;
using Xunit;

// The tablet functions the bar's jobs rest on, against a fresh EC space, power scheme and volume.
public class HotTabDLLTests
{
    static readonly string Bin = Path.GetDirectoryName(typeof(HotTabDLLTests).Assembly.Location);

    public HotTabDLLTests()
    {
        string dir = Path.Combine(Path.GetTempPath(), "hottabdll-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        Environment.SetEnvironmentVariable("WMIO2_EC_FILE", Path.Combine(dir, "WMIO2.ec"));
        Environment.SetEnvironmentVariable("POWRPROF_FILE", Path.Combine(dir, "powrprof"));
        Environment.SetEnvironmentVariable("WINMM_VOLUME_FILE", Path.Combine(dir, "volume"));
        Ec("create");
    }

    // Runs the ecspace command on the same EC space; returns what it printed.
    static string Ec(string args)
    {
        // All output is read before WaitForExit so that a full pipe cannot stall the child. The
        // trimmed text is a register value or empty.
        var psi = new ProcessStartInfo(Path.Combine(Bin, "ecspace"), args) { UseShellExecute = false, RedirectStandardOutput = true };
        using (var p = Process.Start(psi))
        {
            string output = p.StandardOutput.ReadToEnd().Trim();
            p.WaitForExit();
            return output;
        }
    }

    [Fact]
    public void BrightnessIsAppliedAndKeptPerPowerSource()
    {
        uint ac, dc;
        Assert.False(PowerManagerDLL.IsDCCharging());
        // Level 6 is set on AC and level 2 after the unplug. Each is kept for its own power
        // source, 60 for AC and 20 for DC, and the EC register holds the last level.
        HotTabDLL.SetBrightnessBetweenBatteryAndAC(6);
        Ec("set 0x10 0x52");   // AC unplugged
        Assert.True(PowerManagerDLL.IsDCCharging());
        HotTabDLL.SetBrightnessBetweenBatteryAndAC(2);

        Assert.True(PowerManagerDLL.GetDisplayBrightness(out dc, 0));
        Assert.True(PowerManagerDLL.GetDisplayBrightness(out ac, 1));
        Assert.Equal(20u, dc);
        Assert.Equal(60u, ac);
        Assert.Equal("2", Ec("get 0x50"));
    }

    /// <summary>
    /// Percent converts to level as the data gives it: 44 gives 4, 45 gives 5, 100 gives 10, and
    /// anything above 100 gives -1.
    /// </summary>
    [Theory]
    [InlineData(44, 4)]
    [InlineData(45, 5)]
    [InlineData(100, 10)]
    [InlineData(101, -1)]
    public void PowerManagementBrightnessConvertsToTheBarLevel(byte percent, int level)
    {
        Assert.Equal(level, HotTabDLL.BrightnessPMLevelConvertECLevel(percent));
    }

    [Fact]
    public void DevicePowerBitsAreTheEcRegisters()
    {
        byte bits;
        Assert.True(HotTabDLL.SetDevice(0x05));
        Assert.True(HotTabDLL.SetDevice2(0xF0));
        // ecspace prints the register in decimal, so 0x05 reads back as 5.
        Assert.Equal("5", Ec("get 0x40"));
        Ec("set 0x41 0xEF");   // barcode power bit (0x10) cleared from outside
        Assert.True(HotTabDLL.GetDevice2(out bits));
        // GetDevice2 reads the register again instead of returning the 0xF0 last written.
        Assert.Equal(0xEF, bits);
    }

    [Fact]
    public void BatteryAndAcValuesComeFromTheEcAndFailWithoutTheDriver()
    {
        uint value;
        Ec("setw 0x2A 3132");   // battery 1 at 40 C
        Assert.True(HotTabDLL.GetBattery1Temperature(out value));
        Assert.Equal(3132u, value);
        Assert.True(HotTabDLL.GetACStatus(out value));
        Assert.Equal(0x53u, value);

        // Without the EC space, the driver check fails and the getters return false.
        Ec("remove");
        Assert.False(HotTabDLL.CheckWMMIODriverInstall());
        Assert.False(HotTabDLL.GetBattery2Percentage(out value));
    }

    [Fact]
    public void DockingVgaStatusFollowsDongleAndOutput()
    {
        // The status is 0 at the start, -1 once docking is set off, and -2 once register 0x68 is
        // also cleared.
        Assert.Equal(0, HotTabDLL.CheckDockingVGAStatus());
        HotTabDLL.SetDockingStatus(false);
        Assert.Equal(-1, HotTabDLL.CheckDockingVGAStatus());
        Ec("set 0x68 0");
        Assert.Equal(-2, HotTabDLL.CheckDockingVGAStatus());
    }

    [Fact]
    public void VolumeStepsStayWithin0To10()
    {
        PowerManagerDLL.Volume_SetVolume(3);
        Assert.Equal(3, PowerManagerDLL.Volume_GetVolume());
        // 11 is clamped to 10.
        PowerManagerDLL.Volume_SetVolume(11);
        Assert.Equal(10, PowerManagerDLL.Volume_GetVolume());
    }
}
