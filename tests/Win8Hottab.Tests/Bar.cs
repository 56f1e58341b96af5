using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;

// Win8Hottab.exe run under Mono with its own registry (HOME) and EC space, driven as Windows and
// the tablet's service would drive it: window messages through bin/winmsg, EC bytes through bin/ecspace.
class Bar : IDisposable
{
    public static readonly string Bin = Path.GetDirectoryName(typeof(Bar).Assembly.Location);
    public readonly string Dir = Path.Combine(Path.GetTempPath(), "hottab-" + Guid.NewGuid().ToString("N"));
    Process process;

    readonly List<string> registry = new List<string>();
    readonly Dictionary<string, string> environment = new Dictionary<string, string>();
    string app = Bin;

    // AC plugged in, touch supported, battery 1 present at 80 %, 25 °C.
    public Bar(params string[] values)
    {
        Directory.CreateDirectory(Dir);
        registry.AddRange(values);
        Run("ecspace", "create");
        Ec(0x10, 0x13);
        Ec(0x61, 1);
        Ec(0x28, 80);
        EcWord(0x2A, 2981);
    }

    // A registry value in place before the start.
    public Bar Set(string name, string value)
    {
        registry.Add(name);
        registry.Add(value);
        return this;
    }

    static string SecurityElementEscape(string s) { return System.Security.SecurityElement.Escape(s); }

    public string Run(string tool, string args)
    {
        var psi = new ProcessStartInfo(Path.Combine(Bin, tool), args) { UseShellExecute = false, RedirectStandardOutput = true };
        psi.EnvironmentVariables["WMIO2_EC_FILE"] = Path.Combine(Dir, "WMIO2.ec");
        using (var p = Process.Start(psi))
        {
            string output = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            return output.Trim();
        }
    }

    public void Ec(int address, int value) { Run("ecspace", "set " + address + " " + value); }
    public void EcWord(int address, int value) { Run("ecspace", "setw " + address + " " + value); }
    public int Ec(int address) { return int.Parse(Run("ecspace", "get " + address)); }

    public Bar Env(string name, string value)
    {
        environment[name] = value;
        return this;
    }

    // Another tablet: the bar runs from a copy of its files with these HottabCfg.ini keys changed.
    public Bar Config(params string[] keyValues)
    {
        app = Path.Combine(Dir, "app");
        Directory.CreateDirectory(app);
        foreach (string file in Directory.GetFiles(Bin))
            if (file.EndsWith(".so") || Array.IndexOf(new[] { "Win8Hottab.exe", "Win8Hottab.exe.config", "DirectShowLib.dll", "WindowsStandIn.dll", "TabletWMI.ini" }, Path.GetFileName(file)) >= 0)
                File.Copy(file, Path.Combine(app, Path.GetFileName(file)));
        string cfg = File.ReadAllText(Path.Combine(Bin, "HottabCfg.ini"));
        for (int i = 0; i < keyValues.Length; i += 2)
            cfg = System.Text.RegularExpressions.Regex.Replace(cfg, "(?m)^" + keyValues[i] + "=.*$", keyValues[i] + "=" + keyValues[i + 1]);
        File.WriteAllText(Path.Combine(app, "HottabCfg.ini"), cfg);
        return this;
    }

    public string App { get { return app; } }

    public void Launch()
    {
        string key = Path.Combine(Dir, ".mono/registry/CurrentUser/software/hottab");
        Directory.CreateDirectory(key);
        var xml = new StringBuilder("<values>\n");
        for (int i = 0; i < registry.Count; i += 2)
            xml.Append("<value name=\"" + registry[i] + "\" type=\"string\">" + SecurityElementEscape(registry[i + 1]) + "</value>\n");
        File.WriteAllText(Path.Combine(key, "values.xml"), xml.Append("</values>\n").ToString());
        var psi = new ProcessStartInfo("mono", "\"" + Path.Combine(app, "Win8Hottab.exe") + "\"") { WorkingDirectory = Dir, UseShellExecute = false };
        psi.EnvironmentVariables["HOME"] = Dir;
        psi.EnvironmentVariables["MONO_IOMAP"] = "all";
        psi.EnvironmentVariables["MONO_WINFORMS_XIM_STYLE"] = "disabled"; // as README starts it: Mono's XIM can crash in XFilterEvent
        psi.EnvironmentVariables["WMIO2_EC_FILE"] = Path.Combine(Dir, "WMIO2.ec");
        foreach (var pair in environment)
            psi.EnvironmentVariables[pair.Key] = pair.Value;
        process = Process.Start(psi);
    }

    public Bar Start()
    {
        Launch();
        Wait.Until(() => Reg("Version") != null && Window("FormMain") != "", "the bar's window");
        Thread.Sleep(1500);
        return this;
    }

    public string Window(string title)
    {
        return Run("/usr/bin/xdotool", "search --name ^" + title + "$");
    }

    // A click on the visible control showing this text, as the user taps it.
    public void Click(string text)
    {
        string window = "";
        Wait.Until(() => (window = Run("/usr/bin/xdotool", "search --onlyvisible --name \"^" + text + "$\"")) != "", text);
        Run("/usr/bin/xdotool", "mousemove --window " + window.Split('\n')[0] + " 5 5 click 1");
        Thread.Sleep(1000);
    }

    // The bar shown by the service's WM_CLOSE_HOTTAB, then one of its tiles opened.
    public void Open(string tile)
    {
        Send(0x8010, 0, 0);
        Click(tile);
    }

    public void Send(int msg, int wParam, int lParam)
    {
        Run("winmsg", "FormMain " + msg + " " + wParam + " " + lParam);
    }

    // A value of HKCU\Software\HotTab as Mono keeps it; null when absent.
    public string Reg(string name)
    {
        var doc = new XmlDocument();
        try { doc.Load(Path.Combine(Dir, ".mono/registry/CurrentUser/software/hottab/values.xml")); }
        catch (Exception) { return null; }
        var node = doc.SelectSingleNode("/values/value[@name='" + name + "']");
        return node == null ? null : node.InnerText;
    }

    public void Dispose()
    {
        if (process != null && !process.HasExited)
        {
            process.Kill();
            process.WaitForExit();
        }
        Directory.Delete(Dir, true);
    }
}

// The tests run on an X display of their own, so that no other program's window takes their
// messages, broadcasts or clicks.
public class OwnDisplay
{
    // The server ends after this process: the forms of Listener keep their connection to it
    // until then.
    public OwnDisplay()
    {
        int n = 170;
        while (File.Exists("/tmp/.X" + n + "-lock"))
            n++;
        string watch = "Xvfb :" + n + " -screen 0 1280x800x24 -nolisten tcp 2>/dev/null & while kill -0 " + Process.GetCurrentProcess().Id + " 2>/dev/null; do sleep 1; done; kill $!";
        Process.Start(new ProcessStartInfo("sh", "-c \"" + watch + "\"") { UseShellExecute = false });
        for (int i = 0; i < 100 && !File.Exists("/tmp/.X11-unix/X" + n); i++)
            Thread.Sleep(100);
        Environment.SetEnvironmentVariable("DISPLAY", ":" + n);
    }
}

// A top-level window that records the broadcasts of one registered message, as another program would.
class Listener : Form
{
    [DllImport("user32")]
    static extern int RegisterWindowMessage(string name);

    readonly int msg;
    public readonly List<string> Got = new List<string>();

    Listener(string name) { msg = RegisterWindowMessage(name); Text = "Listener" + name; }

    public static Listener Open(string name)
    {
        Listener listener = null;
        var ready = new ManualResetEvent(false);
        var thread = new Thread(() => { listener = new Listener(name); listener.Shown += (s, e) => ready.Set(); Application.Run(listener); });
        thread.SetApartmentState(ApartmentState.STA);
        thread.IsBackground = true;
        thread.Start();
        ready.WaitOne(20000);
        return listener;
    }

    protected override void WndProc(ref Message m)
    {
        if (m.Msg == msg)
            lock (Got) Got.Add(m.WParam.ToInt32() + "," + m.LParam.ToInt32());
        base.WndProc(ref m);
    }

    public string Received()
    {
        lock (Got) return string.Join(" ", Got);
    }
}

static class Wait
{
    public static void Until(Func<bool> condition, string what, int ms = 20000)
    {
        var watch = Stopwatch.StartNew();
        while (!condition())
        {
            if (watch.ElapsedMilliseconds > ms)
                Xunit.Assert.True(false, "timed out waiting for " + what);
            Thread.Sleep(200);
        }
    }
}
