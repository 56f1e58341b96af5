/*
 * Tests M360Scan.exe as a separate process, observed only from outside. The constructor prepares
 * the test's HOME, a null sound device and a card file holding the Uid, then waits until no other
 * M360Scan runs. Start seeds the registry file, optionally starts the reader simulator (whose
 * lines are timestamped into reader), and launches the app under mono. The tests then check the
 * simulator's rx, tx and out lines, the X window titles, the registry file, the clipboard and
 * screenshots. Dispose kills both processes and deletes the folder.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;

// Each test runs M360Scan.exe under Mono in a fresh folder with its own HOME (registry, a null
// sound device), the simulated reader (stubs/devices/m360.py) on COM3 and a Virtual COM receiver
// on COM5, and drives it as a user or another program would: WM_RFID through bin/winmsg, clicks
// and keys through xdotool on the test's X display.
public class M360ScanTests : IDisposable
{
    /// <summary>
    /// Uid is written to the card file and expected on the outputs. Connected is the window title
    /// while the reader is connected, and Read is the start of the simulator lines counted as
    /// reads.
    /// </summary>
    const string Uid = "04A1B2C3", Connected = "M360Scan(FW V1.00)", Read = "rx AA 00 03 25";
    static readonly string Bin = Path.GetDirectoryName(typeof(M360ScanTests).Assembly.Location);
    readonly string dir = Path.Combine(Path.GetTempPath(), "m360-" + Guid.NewGuid().ToString("N"));
    /// <summary>
    /// Simulator output lines with their arrival times. The list is filled on the event thread, so
    /// every access locks it, and the times let the auto-scan test measure gaps.
    /// </summary>
    readonly List<KeyValuePair<DateTime, string>> reader = new List<KeyValuePair<DateTime, string>>();
    Process sim, app;

    public M360ScanTests()
    {
        // Mono keeps the registry in files under HOME, so this folder holds the app's whole HotTab
        // key.
        Directory.CreateDirectory(Path.Combine(dir, "home", ".mono/registry/CurrentUser/software/hottab"));
        File.WriteAllText(Path.Combine(dir, "home", ".asoundrc"), "pcm.!default { type null }\n");
        File.WriteAllText(Path.Combine(dir, "card"), Uid);
        // The single-instance check counts every M360Scan on the machine.
        Assert.True(Until(() => Process.GetProcessesByName("M360Scan").Length == 0, 15000), "another M360Scan runs");
    }

    public void Dispose()
    {
        // Kills the app, then the simulator, giving each up to 5 s to exit, before the folder they
        // use is deleted.
        foreach (var p in new[] { app, sim })
            if (p != null && !p.HasExited) { p.Kill(); p.WaitForExit(5000); }
        Directory.Delete(dir, true);
    }

    // Registry values as HotTabRegistry keeps them under Mono (HKCU\Software\HotTab).
    void Seed(params string[] nameValue)
    {
        var values = new XElement("values");
        // The arguments are name, value pairs. Each pair becomes a string value, and the file is
        // rewritten, replacing any earlier seeding.
        for (int i = 0; i < nameValue.Length; i += 2)
            values.Add(new XElement("value", new XAttribute("name", nameValue[i]), new XAttribute("type", "string"), nameValue[i + 1]));
        values.Save(RegistryFile);
    }

    string RegistryFile => Path.Combine(dir, "home", ".mono/registry/CurrentUser/software/hottab/values.xml");

    /// <summary>
    /// Single throws when the name is missing or stored twice.
    /// </summary>
    string Reg(string name) =>
        (string)XDocument.Load(RegistryFile).Root.Elements("value").Single(v => (string)v.Attribute("name") == name);

    void Start(string readerArgs = "", bool powerOnAndConnected = true, params string[] seed)
    {
        // By default the reader counts as powered on and connected, and the caller's pairs follow
        // these.
        Seed(powerOnAndConnected ? new[] { "NetworkRFID", "True", "isRfidConnected", "True" }.Concat(seed).ToArray() : seed);
        // Null starts no simulator, so COM3 has no device; any other string is passed on to the
        // simulator.
        if (readerArgs != null)
        {
            sim = Run("python3", "\"" + Path.Combine(Bin, "../stubs/devices/m360.py") + "\" --card card --out 5 " + readerArgs);
            sim.OutputDataReceived += (s, e) => { if (e.Data != null) lock (reader) reader.Add(new KeyValuePair<DateTime, string>(DateTime.Now, e.Data)); };
            sim.BeginOutputReadLine();
            // The app starts only after the simulator prints ready.
            Assert.True(Until(() => Lines("ready").Any()));
        }
        var psi = new ProcessStartInfo("mono", "\"" + Path.Combine(Bin, "M360Scan.exe") + "\"") { WorkingDirectory = dir, UseShellExecute = false };
        psi.EnvironmentVariables["HOME"] = Path.Combine(dir, "home");
        psi.EnvironmentVariables["MONO_IOMAP"] = "all";
        psi.EnvironmentVariables["LD_PRELOAD"] = Path.Combine(Bin, "libptyshim.so");
        app = Process.Start(psi);
        // Only a plain reader on a stored connection waits for the connected title here; the other
        // cases check their own titles.
        if (powerOnAndConnected && readerArgs == "")
            Assert.True(Until(() => Window(Connected) != null), "not connected");
    }

    Process Run(string file, string args)
    {
        var psi = new ProcessStartInfo(file, args) { WorkingDirectory = dir, UseShellExecute = false, RedirectStandardOutput = true };
        return Process.Start(psi);
    }

    string Output(string file, string args)
    {
        using (var p = Run(file, args)) { string s = p.StandardOutput.ReadToEnd(); p.WaitForExit(); return s.Trim(); }
    }

    static bool Until(Func<bool> done, int ms = 10000)
    {
        // Polls every 100 ms and checks once more after the deadline, so a condition that becomes
        // true at the very end still counts.
        for (var end = DateTime.Now.AddMilliseconds(ms); DateTime.Now < end; Thread.Sleep(100))
            if (done()) return true;
        return done();
    }

    List<KeyValuePair<DateTime, string>> Lines(string start)
    {
        // A copy taken under the lock, so callers can enumerate it while new lines arrive.
        lock (reader) return reader.Where(l => l.Value.StartsWith(start)).ToList();
    }

    // Bytes that arrived on the Virtual COM port COM5, as text.
    string ComOutput() => Encoding.ASCII.GetString(Lines("out ").SelectMany(l => l.Value.Substring(4).Split(' ').Select(h => Convert.ToByte(h, 16))).ToArray());

    // The X window id of the top-level window with that exact title, or null.
    string Window(string title, bool visible = false)
    {
        // Escapes the regex characters the titles use and anchors both ends, so "M360Scan" does
        // not match "M360Scan(FW V1.00)".
        string re = "^" + title.Replace(".", "\\.").Replace("(", "\\(").Replace(")", "\\)") + "$";
        string ids = Output("xdotool", "search " + (visible ? "--onlyvisible " : "") + "--name \"" + re + "\"");
        return ids == "" ? null : ids.Split('\n')[0];
    }

    void Message(int wParam, int lParam = 0) => Output(Path.Combine(Bin, "winmsg"), "-b WM_RFID " + wParam + " " + lParam);

    // A click at a point of the window, in the form's own (designer) coordinates.
    void Click(string window, int x, int y)
    {
        Output("xdotool", "mousemove --window " + window + " " + x + " " + y + " click 1");
        Thread.Sleep(500);
    }

    string Show()
    {
        Message(0);
        string w = null;
        // Waits until the connected window is visible; the extra 500 ms lets it draw before any
        // clicks land.
        Assert.True(Until(() => (w = Window(Connected, true)) != null));
        Thread.Sleep(500);
        return w;
    }

    static string ClipboardText()
    {
        string text = null;
        // The clipboard needs an STA thread. If it gives no answer within 5 s, the result is null.
        var t = new Thread(() => text = Clipboard.GetText());
        t.SetApartmentState(ApartmentState.STA);
        t.Start();
        t.Join(5000);
        return text;
    }

    [Fact]
    public void StartsHiddenAndConnectsToTheStoredReader()
    {
        Start();
        // The first line the simulator logs must be exactly this frame, and the window stays
        // hidden.
        Assert.Equal("rx AA 00 01 86 87 BB", Lines("rx ").First().Value);
        Assert.Null(Window(Connected, true));
    }

    // Restoring the ISO15693 type rebuilds the block list at block 0; the stored block is kept.
    [Fact]
    public void StoredISO15693TypeAndBlockAreKept()
    {
        Start("", true, "M360_ISO15693Type", "1", "M360_Block", "5");
        // Until must stay false for all 5 s, so neither stored value changes after start.
        Assert.False(Until(() => Reg("M360_ISO15693Type") != "1" || Reg("M360_Block") != "5", 5000));
    }

    [Theory]
    [InlineData(null, "M360Scan(COM3 not available.)")]
    [InlineData("--silent", "M360Scan(No device found.)")]
    public void TitleSaysWhyNoReaderIsUsed(string readerArgs, string title)
    {
        Start(readerArgs);
        Assert.True(Until(() => Window(title) != null, 15000), title);
    }

    [Fact]
    public void MessagesShowHideAndExit()
    {
        Start();
        Show();
        Message(1);
        Assert.True(Until(() => Window(Connected, true) == null));
        Message(3);
        // Message 3 ends the app with exit code 1.
        Assert.True(app.WaitForExit(10000));
        Assert.Equal(1, app.ExitCode);
    }

    [Fact]
    public void PowerPanelsBroadcastOffAndOn()
    {
        Start();
        string w = Show();
        // This point powers the reader off. The title drops to plain M360Scan, the stored
        // connection stays True, and no read arrives for 2 s. The lower point powers it on again.
        Click(w, 717, 94);
        Assert.True(Until(() => Window("M360Scan") != null));
        Assert.Equal("True", Reg("isRfidConnected"));
        int reads = Lines(Read).Count;
        Thread.Sleep(2000);
        Assert.Equal(reads, Lines(Read).Count);
        Click(w, 717, 175);
        Assert.True(Until(() => Window(Connected) != null));
    }

    [Fact]
    public void DisconnectClosesThePortAndIsStored()
    {
        Start();
        // The point is a sum of designer offsets. Disconnecting changes the title and stores
        // False.
        Click(Show(), 233 + 221 + 30, 188 + 23 + 15);
        Assert.True(Until(() => Window("M360Scan") != null));
        Assert.Equal("False", Reg("isRfidConnected"));
    }

    [Fact]
    public void SingleScanReadsOncePerSend()
    {
        Start("", true, "M360_TriggerMode", "Single");
        string w = Show();
        // In single trigger mode nothing is read until the button is pressed. After the send
        // command appears, 2.5 s bring exactly one read.
        Assert.Empty(Lines(Read));
        Click(w, 14 + 634 + 60, 243 + 136 + 16);
        Assert.True(Until(() => Lines("tx AA 00 06").Any()));
        Thread.Sleep(2500);
        Assert.Single(Lines(Read));
    }

    [Fact]
    public void AutoScanReadsAtTheChosenReadTime()
    {
        Start("", true, "M360_ReadTime", "1");
        Assert.True(Until(() => Lines(Read).Count >= 3, 15000));
        var reads = Lines(Read);
        // With M360_ReadTime 1, the gap between the second and third reads must be 1.7 to 3 s.
        double gap = (reads[2].Key - reads[1].Key).TotalMilliseconds;
        Assert.InRange(gap, 1700, 3000);
    }

    // M360Scan is hidden, so it is not the foreground app and the chosen output mode applies.
    [Theory]
    [InlineData("COM", Uid, "")]
    [InlineData("UI", "", Uid)]
    [InlineData("KEYBOARD", "", "")]
    public void ScannedCardGoesToTheChosenOutput(string mode, string com, string clipboard)
    {
        // The app scans on its own. After two send commands and 300 ms, the COM5 output is
        // compared on its first Uid-length characters and the clipboard only as Uid or empty, so
        // keyboard mode must reach neither.
        Start("", true, "M360_DataOutput", mode, "M360_OutputPortName", "5");
        Assert.True(Until(() => Lines("tx AA 00 06").Count >= 2));
        Thread.Sleep(300);
        string sent = ComOutput();
        Assert.Equal(com, sent.Length > Uid.Length ? sent.Substring(0, Uid.Length) : sent);
        Assert.Equal(clipboard, ClipboardText() == Uid ? Uid : "");
    }

    [Fact]
    public void VirtualComPortIsChosenInFormSelectCOM()
    {
        Start();
        Click(Show(), 233 + 117 + 150, 14 + 109 + 17);
        Output("xdotool", "key Down Down");
        string dialog = null;
        Assert.True(Until(() => (dialog = Window("Select COM interface...")) != null));
        Thread.Sleep(500);
        Click(dialog, 222, 48);
        // The list holds NONE, then the COMn files in the order Mono's directory listing gives.
        var ports = Directory.GetFiles(dir, "COM*").Select(Path.GetFileName).ToList();
        // NONE comes first in the list, so there is one Down more than the index of COM5; Tab
        // Return then confirms the dialog.
        Output("xdotool", "key" + string.Concat(Enumerable.Repeat(" Down", ports.IndexOf("COM5") + 1)) + " Return");
        Thread.Sleep(500);
        Output("xdotool", "key Tab Return");
        Assert.True(Until(() => Window("Select COM interface...") == null));
        Assert.Equal("5", Reg("M360_OutputPortName"));
        Message(1);
        // The stored port is used at once: message 1 brings the Uid to COM5.
        Assert.True(Until(() => ComOutput().StartsWith(Uid)));
    }

    [Fact]
    public void SettingsAndAPresetFilterShapeTheOutput()
    {
        Start("", true, "M360_DataOutput", "COM", "M360_OutputPortName", "5", "M360_RegexFilter", "{0,6}$");
        Click(Show(), 233 + 304 + 48, 14 + 109 + 16);
        string settings = null;
        Assert.True(Until(() => (settings = Window("Keyboard Wedge Configuration")) != null));
        Thread.Sleep(500);
        // Prefix, suffix, their checkboxes and the replacement of A1 by xy are entered before the
        // preset dialog opens.
        Click(settings, 200, 50);
        Output("xdotool", "type ID:");
        Click(settings, 200, 107);
        Output("xdotool", "type ;");
        Click(settings, 440, 51);
        Click(settings, 440, 108);
        Click(settings, 400, 303);
        Output("xdotool", "type A1");
        Click(settings, 400, 365);
        Output("xdotool", "type xy");
        Click(settings, 670, 203);
        string presets = null;
        Assert.True(Until(() => (presets = Window("Regex Filter Presets")) != null));
        Thread.Sleep(500);
        // Cancel keeps the stored "last 6", which the dialog shows again when reopened.
        Click(presets, 365, 220);
        Assert.True(Until(() => Window("Regex Filter Presets") == null));
        Click(settings, 670, 203);
        Assert.True(Until(() => (presets = Window("Regex Filter Presets")) != null));
        Thread.Sleep(500);
        Click(presets, 40, 65);
        Click(presets, 139, 167);
        Click(presets, 139, 167);
        Click(presets, 246, 210);
        Click(settings, 498, 446);
        // The chosen preset is stored as "^.{0,4}", which keeps the first 4 characters.
        Assert.Equal("^.{0,4}", Reg("M360_RegexFilter"));
        // Cleared so that ComOutput sees only the bytes of the next scan.
        lock (reader) reader.Clear();
        Message(1);
        // First 4 of 04A1B2C3, A1 -> xy, prefix, suffix, Tab, CR.
        Assert.True(Until(() => ComOutput().StartsWith("ID:04xy;\t\r")), ComOutput());
    }

    [Fact]
    public void ClearEmptiesTheOutputBox()
    {
        Start("", true, "M360_TriggerMode", "Single");
        string w = Show();
        Click(w, 14 + 634 + 60, 243 + 136 + 16);
        // More than 4 colours means the box holds text; 2 or fewer means it is empty again.
        Assert.True(Until(() => OutputBoxColours(w) > 4), "no text");
        Click(w, 14 + 503 + 60, 243 + 136 + 16);
        Assert.True(Until(() => OutputBoxColours(w) <= 2));
    }

    // Colours in the first line of the output box: text is anti-aliased, an empty box is white
    // (and the caret).
    int OutputBoxColours(string w) => int.Parse(Output("import", "-window " + w + " -crop 700x26+20+428 +repage -format %k info:"));

    [Fact]
    public void SoundChoiceIsStored()
    {
        Start();
        string w = Show();
        Click(w, 233 + 6 + 20, 14 + 39 + 15);
        // With no stored sound value, the first click stores False and the second stores True.
        Assert.True(Until(() => Reg("M360_Sound") == "False"));
        Click(w, 233 + 6 + 20, 14 + 39 + 15);
        Assert.True(Until(() => Reg("M360_Sound") == "True"));
    }
}
