/*
 * Runs PreHotTab.exe under Mono as a child process, pointing it at an EC space file and a service
 * manager file through environment variables, then checks its exit code and what it leaves on
 * disk. When the EC file exists, made by the ecspace tool, the program must exit with 0 and start
 * the Win8Hottab.exe in its own folder. When the EC file is absent it must exit with 1, and it
 * appends a command to the services file only if that file reports the service running. Each test
 * works in a fresh temp folder.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Xunit;

public class PreHotTabTests
{
    static readonly string Bin = Path.GetDirectoryName(typeof(PreHotTabTests).Assembly.Location);

    static string NewFolder()
    {
        string dir = Path.Combine(Path.GetTempPath(), "prehottab-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        return dir;
    }

    // Runs PreHotTab.exe with the EC space file and the service manager file given; returns its exit code.
    static int RunPreHotTab(string exe, string ecFile, string servicesFile)
    {
        // The working directory is the temp folder, not the exe's folder, so the folder recorded
        // in started.txt can match dir only if Win8Hottab.exe was found from PreHotTab.exe's own
        // path.
        var psi = new ProcessStartInfo("mono", "\"" + exe + "\"") { UseShellExecute = false, WorkingDirectory = Path.GetTempPath() };
        psi.EnvironmentVariables["WMIO2_EC_FILE"] = ecFile;
        psi.EnvironmentVariables["SERVICE_MANAGER_FILE"] = servicesFile;
        psi.EnvironmentVariables["MONO_IOMAP"] = "all";
        using (var p = Process.Start(psi))
        {
            // A hung child fails the test after 30 s instead of blocking the run.
            Assert.True(p.WaitForExit(30000));
            return p.ExitCode;
        }
    }

    [Fact]
    public void DriverAnswersStartsWin8HottabFromItsOwnFolder()
    {
        string dir = NewFolder();
        foreach (string f in new[] { "PreHotTab.exe", "WindowsStandIn.dll", "libWMIO2.so" })
            File.Copy(Path.Combine(Bin, f), Path.Combine(dir, f));
        // A script named Win8Hottab.exe records the folder it was started from.
        string bar = Path.Combine(dir, "Win8Hottab.exe");
        File.WriteAllText(bar, "#!/bin/sh\ndirname \"$0\" > \"$(dirname \"$0\")/started.txt\"\n");
        Process.Start("chmod", "+x \"" + bar + "\"").WaitForExit();
        string ec = Path.Combine(dir, "WMIO2.ec");
        var create = new ProcessStartInfo(Path.Combine(Bin, "ecspace"), "create") { UseShellExecute = false };
        create.EnvironmentVariables["WMIO2_EC_FILE"] = ec;
        Process.Start(create).WaitForExit();

        Assert.Equal(0, RunPreHotTab(Path.Combine(dir, "PreHotTab.exe"), ec, Path.Combine(dir, "services.txt")));

        string started = Path.Combine(dir, "started.txt");
        // The script may still be running after PreHotTab exits, so this polls for up to 50 × 100
        // ms = 5 s until started.txt exists and is non-empty.
        for (int i = 0; i < 50 && (!File.Exists(started) || new FileInfo(started).Length == 0); i++)
            Thread.Sleep(100);
        Assert.Equal(dir, File.ReadAllText(started).Trim());
    }

    [Theory]
    [InlineData("Running", "HotTabService.exe Command 201")]
    [InlineData("Stopped", null)]
    public void DriverAbsentPausesOnlyARunningServiceAndExitsWithOne(string status, string command)
    {
        string dir = NewFolder();
        string services = Path.Combine(dir, "services.txt");
        File.WriteAllText(services, "HotTabService.exe Status " + status + "\n");

        // no-driver.ec is never created, which gives the driver-absent case.
        Assert.Equal(1, RunPreHotTab(Path.Combine(Bin, "PreHotTab.exe"), Path.Combine(dir, "no-driver.ec"), services));

        string[] lines = File.ReadAllLines(services);
        // A stopped service leaves the file at its single status line; a running one gets exactly
        // one line appended, "HotTabService.exe Command 201".
        Assert.Equal(command == null ? 1 : 2, lines.Length);
        if (command != null)
            Assert.Equal(command, lines[1]);
    }
}
