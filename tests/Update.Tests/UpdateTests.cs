using System;
using System.Diagnostics;
using System.IO;
using Xunit;

public class UpdateTests
{
    // Runs Update.exe under Mono in a fresh folder that may hold the scripts; returns what it printed.
    static string RunUpdate(string dir, string args, int exitCode = 0)
    {
        var exe = Path.Combine(Path.GetDirectoryName(typeof(UpdateTests).Assembly.Location), "Update.exe");
        var psi = new ProcessStartInfo("mono", "\"" + exe + "\" " + args)
        {
            WorkingDirectory = dir, UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true
        };
        using (var p = Process.Start(psi))
        {
            string output = p.StandardOutput.ReadToEnd();
            Assert.True(p.WaitForExit(30000));
            Assert.True(p.ExitCode == exitCode, p.StandardError.ReadToEnd());
            return output;
        }
    }

    // A script with a shebang stands in for a .bat here: it records its arguments after a delay,
    // so the record exists only if Update waited for it to end.
    static string NewFolderWithScript(string name)
    {
        string dir = Path.Combine(Path.GetTempPath(), "update-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        string script = Path.Combine(dir, name);
        File.WriteAllText(script, "#!/bin/sh\nsleep 1\necho \"$(basename $0) $*\" > ran.txt\n");
        Process.Start("chmod", "+x \"" + script + "\"").WaitForExit();
        return dir;
    }

    [Theory]
    [InlineData("")]
    [InlineData("one two")]
    public void RunsTheDefaultScriptAndWaits(string args)
    {
        string dir = NewFolderWithScript("_update.bat");
        RunUpdate(dir, args);
        Assert.Equal("_update.bat C-Sharp Console application", File.ReadAllText(Path.Combine(dir, "ran.txt")).Trim());
    }

    [Fact]
    public void RunsTheNamedScriptUpperCased()
    {
        string dir = NewFolderWithScript("PATCH.SH");
        RunUpdate(dir, "patch.sh");
        Assert.Equal("PATCH.SH C-Sharp Console application", File.ReadAllText(Path.Combine(dir, "ran.txt")).Trim());
    }

    [Fact]
    public void MissingScriptIsReportedAndTheProgramEndsWithOne()
    {
        string dir = NewFolderWithScript("other.sh");
        Assert.Contains("Exception Occurred", RunUpdate(dir, "", 1));
        Assert.False(File.Exists(Path.Combine(dir, "ran.txt")));
    }
}
