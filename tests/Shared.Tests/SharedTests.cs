/*
 * SharedRegistryTests removes isRfidConnected from the shared key and checks that a failed read
 * returns false and leaves its argument alone. It then starts M360Scan and polls HotTabRegistry
 * until the value appears. WMIInformationTests checks HotTabWMIInformation against the default
 * data file, and then against a temporary one named through WMI_DATA_FILE.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Microsoft.Win32;
using Xunit;

public class SharedRegistryTests
{
    // M360Scan stores the default of each of its values that is absent when it starts; Win8Hottab's
    // handler must then read it from the one shared key.
    [Fact]
    public void ValueWrittenByM360ScanIsReadByWin8Hottab()
    {
        // Passing false means a value that is already absent raises no error; the value can then
        // only come from M360Scan.
        using (RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\HotTab"))
            key.DeleteValue("isRfidConnected", false);
        var handler = new HotTabRegistry();
        string value = "unchanged";
        Assert.False(handler.RegistryRead("isRfidConnected", ref value));
        Assert.Equal("unchanged", value);

        string bin = Path.GetDirectoryName(typeof(SharedRegistryTests).Assembly.Location);
        string dir = Path.Combine(Path.GetTempPath(), "shared-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        // M360Scan refuses to start beside another copy (other tests may run one).
        for (int i = 0; i < 300 && Process.GetProcessesByName("M360Scan").Length > 0; i++)
            Thread.Sleep(200);
        var psi = new ProcessStartInfo("mono", "\"" + Path.Combine(bin, "M360Scan.exe") + "\"") { WorkingDirectory = dir, UseShellExecute = false };
        using (Process m360 = Process.Start(psi))
        {
            try
            {
                // Polls for up to 150 × 200 ms = 30 s; the finally block kills M360Scan even if a
                // read throws.
                for (int i = 0; i < 150 && !handler.RegistryRead("isRfidConnected", ref value); i++)
                    Thread.Sleep(200);
            }
            finally
            {
                if (!m360.HasExited)
                    m360.Kill();
            }
        }
        // If no read succeeded, value is still "unchanged" and this fails.
        Assert.Equal("False", value);
    }
}

// WMI answers from the simulated tablet's data file (bin/TabletWMI.ini, or the file WMI_DATA_FILE names).
public class WMIInformationTests
{
    [Fact]
    public void BiosVersionAndWindowsVersionComeFromWmi()
    {
        Assert.Equal("R1.05", new HotTabWMIInformation().GetWMI_BIOSVersion());
        Assert.True(HotTabWMIInformation.IsWindows8);
        Assert.False(HotTabWMIInformation.IsWindows7);
    }

    [Fact]
    public void UnknownClassOrPropertyGivesEmptyText()
    {
        string file = Path.Combine(Path.GetTempPath(), "wmi-" + Guid.NewGuid().ToString("N") + ".ini");
        // The file has only these two sections, and the asserts below expect empty text and the
        // version flags reversed from the default file's.
        File.WriteAllText(file, "[Win32_OperatingSystem]\nVersion=6.1.7601\n[Win32_BaseBoard]\nSerialNumber=1\n");
        Environment.SetEnvironmentVariable("WMI_DATA_FILE", file);
        try
        {
            var wmi = new HotTabWMIInformation();
            Assert.Equal("", wmi.GetWMI_BIOSVersion());
            Assert.Equal("", wmi.GetWMI_BIOSMainBoard());
            Assert.True(HotTabWMIInformation.IsWindows7);
            Assert.False(HotTabWMIInformation.IsWindows8);
        }
        finally
        {
            // Clears the variable so later tests read the default data file again.
            Environment.SetEnvironmentVariable("WMI_DATA_FILE", null);
        }
    }
}
