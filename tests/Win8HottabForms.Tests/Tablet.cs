using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Xml.Linq;

// Win8Hottab.exe run as its user runs it: on an X display of its own (Xvfb, so keys and
// broadcast messages stay inside the test), with the EC, volume and power-scheme stand-ins and
// the registry in a fresh folder. Keys are pressed and panels clicked with xdotool.
public class Tablet : IDisposable
{
    public static readonly string Bin = Path.GetDirectoryName(typeof(Tablet).Assembly.Location);
    public readonly string Dir = Path.Combine(Path.GetTempPath(), "w8forms-" + Guid.NewGuid().ToString("N"));
    readonly List<Process> processes = new List<Process>();
    readonly string display;
    IntPtr x; // open for the whole run: the key map below lasts while a client is connected

    [DllImport("libX11.so.6")] static extern IntPtr XOpenDisplay(string name);
    [DllImport("libX11.so.6")] static extern int XChangeKeyboardMapping(IntPtr d, int first, int perCode, long[] keysyms, int count);
    [DllImport("libX11.so.6")] static extern int XSync(IntPtr d, bool discard);
    [DllImport("libX11.so.6")] static extern int XCloseDisplay(IntPtr d);

    public Tablet() : this(null) { }

    // cfgBatteryType: run a copy of the exe beside a HottabCfg.ini with that battery type.
    protected Tablet(string cfgBatteryType)
    {
        Directory.CreateDirectory(Dir);
        int n = 150;
        while (File.Exists("/tmp/.X" + n + "-lock")) n++;
        display = ":" + n;
        Start("Xvfb", display + " -screen 0 1280x800x24 -nolisten tcp", null);
        Assert(WaitUntil(() => (x = XOpenDisplay(display)) != IntPtr.Zero, 20), "Xvfb");
        // The tablet's buttons are F13..F20 (FormHotTabHook); the keyboard keys 191..198 give them.
        XChangeKeyboardMapping(x, 191, 1, Enumerable.Range(0xFFCA, 8).Select(k => (long)k).ToArray(), 8);
        XSync(x, false);

        string exe = Path.Combine(Bin, "Win8Hottab.exe");
        if (cfgBatteryType != null)
        {
            string bin = Path.Combine(Dir, "bin");
            Directory.CreateDirectory(bin);
            foreach (string f in Directory.GetFiles(Bin))
                if (!f.EndsWith("HottabCfg.ini") && !f.Contains("Win8Hottab.exe"))
                    Process.Start("ln", "-s \"" + f + "\" \"" + bin + "\"").WaitForExit();
            File.Copy(exe, exe = Path.Combine(bin, "Win8Hottab.exe"));
            File.Copy(exe.Replace(bin, Bin) + ".config", exe + ".config");
            File.WriteAllText(Path.Combine(bin, "HottabCfg.ini"), File.ReadAllText(Path.Combine(Bin, "HottabCfg.ini"))
                .Replace("\nBatteryType=1", "\nBatteryType=" + cfgBatteryType));
        }
        Run(Path.Combine(Bin, "ecspace"), "create");
        // F1 short runs this script (FormMain: any other action text is a program to start).
        File.WriteAllText(Path.Combine(Dir, "f1s.sh"), "#!/bin/sh\ntouch " + Path.Combine(Dir, "f1s.ran") + "\n");
        Run("chmod", "+x " + Path.Combine(Dir, "f1s.sh"));
        string reg = Path.Combine(Dir, ".mono/registry/CurrentUser/software/hottab");
        Directory.CreateDirectory(reg);
        File.WriteAllText(Path.Combine(reg, "values.xml"),
            "<values><value name=\"F1S\" type=\"string\">" + Path.Combine(Dir, "f1s.sh") + "</value></values>");
        Start("mono", "\"" + exe + "\"", null);
        Assert(WaitUntil(() => Exists("FormMain") && Exists("FormHotTabHook"), 60), "Win8Hottab did not start");
        Thread.Sleep(2000);
    }

    public Process Start(string file, string args, DataReceivedEventHandler output, string preload = null)
    {
        var psi = new ProcessStartInfo(file, args) { WorkingDirectory = Dir, UseShellExecute = false, RedirectStandardOutput = output != null };
        psi.EnvironmentVariables["DISPLAY"] = display;
        psi.EnvironmentVariables["HOME"] = Dir;
        psi.EnvironmentVariables["MONO_IOMAP"] = "all";
        // Mono's X input method is not safe with the hook form's second UI thread.
        psi.EnvironmentVariables["MONO_WINFORMS_XIM_STYLE"] = "disabled";
        psi.EnvironmentVariables["WMIO2_EC_FILE"] = Path.Combine(Dir, "WMIO2.ec");
        psi.EnvironmentVariables["WINMM_VOLUME_FILE"] = Path.Combine(Dir, "volume");
        psi.EnvironmentVariables["POWRPROF_FILE"] = Path.Combine(Dir, "powrprof");
        if (preload != null)
            psi.EnvironmentVariables["LD_PRELOAD"] = preload;
        var p = Process.Start(psi);
        if (output != null)
        {
            p.OutputDataReceived += output;
            p.BeginOutputReadLine();
        }
        processes.Add(p);
        return p;
    }

    public string Run(string file, string args)
    {
        var psi = new ProcessStartInfo(file, args) { UseShellExecute = false, RedirectStandardOutput = true };
        psi.EnvironmentVariables["DISPLAY"] = display;
        psi.EnvironmentVariables["WMIO2_EC_FILE"] = Path.Combine(Dir, "WMIO2.ec");
        using (var p = Process.Start(psi))
        {
            string s = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            return s.Trim();
        }
    }

    public string Xdo(string args) { return Run("xdotool", args); }
    public bool Exists(string name) { return Xdo("search --name \"^" + name + "$\"") != ""; }
    public bool Visible(string name) { return Xdo("search --onlyvisible --name \"^" + name + "$\"") != ""; }
    public void Key(string key) { Xdo("key " + key); }
    public void LongPress(string key) { Xdo("keydown " + key + " sleep 1.3 keyup " + key); }

    // Clicks the visible window (form, label, picture) named so, once the layout has settled.
    public void Click(string name)
    {
        Thread.Sleep(1000);
        string w = Xdo("search --onlyvisible --name \"^" + name + "$\"").Split('\n')[0];
        Assert(w != "", name + " is not on screen");
        // Forms hidden with Opacity 0 stay mapped on X: the form holding the window goes on top first.
        string top = w;
        for (string tree; !(tree = Run("xwininfo", "-tree -id " + top)).Contains("Parent window id: " + Hex(tree, "Root"));)
            top = Hex(tree, "Parent");
        Xdo("windowraise " + top);
        Xdo("mousemove --window " + w + " 5 5 click 1");
    }

    static string Hex(string xwininfo, string which)
    {
        string line = xwininfo.Split('\n').First(l => l.Contains(which + " window id:"));
        return line.Substring(line.IndexOf("0x")).Split(' ')[0];
    }

    public int Ec(int address) { return int.Parse(Run(Path.Combine(Bin, "ecspace"), "get " + address)); }
    public void SetEc(int address, int value) { Run(Path.Combine(Bin, "ecspace"), "set " + address + " " + value); }

    public string Registry(string name)
    {
        try
        {
            var v = XDocument.Load(Path.Combine(Dir, ".mono/registry/CurrentUser/software/hottab/values.xml"))
                .Root.Elements("value").FirstOrDefault(e => (string)e.Attribute("name") == name);
            return v == null ? null : v.Value;
        }
        catch (Exception) { return null; } // being rewritten
    }

    public static bool WaitUntil(Func<bool> done, int seconds = 10)
    {
        for (var t = Stopwatch.StartNew(); t.Elapsed.TotalSeconds < seconds; Thread.Sleep(200))
            if (done())
                return true;
        return done();
    }

    static void Assert(bool ok, string what) { if (!ok) throw new Exception(what); }

    public void Dispose()
    {
        if (x != IntPtr.Zero)
            XCloseDisplay(x);
        for (int i = processes.Count - 1; i >= 0; i--)
            try { processes[i].Kill(); processes[i].WaitForExit(5000); } catch (Exception) { }
        try { Directory.Delete(Dir, true); } catch (Exception) { }
    }
}

// A tablet whose batteries have the low-battery tips (battery type LargeSmallOnlyDC).
public class LowBatteryTablet : Tablet
{
    public LowBatteryTablet() : base("3") { }
}
