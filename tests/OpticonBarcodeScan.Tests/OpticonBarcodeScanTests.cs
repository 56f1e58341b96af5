/*
 * Each test seeds the program's registry file under its own folder, starts scanner scripts whose
 * printed lines it collects, and then launches OpticonBarcodeScan.exe there. It waits for an
 * identifying window title through xdotool and drives the program with WM_BARCODE broadcasts,
 * mouse clicks or both. It then checks the scanner's command log, the stored registry values, the
 * clipboard, the receiving text box or the second port. Exit asks the program to end, and StopAll
 * in a finally block kills whatever is left, so no port stays held for the next test. WM_BARCODE
 * is static and is set by the fixture, which xUnit builds before the first test runs.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Security;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// OpticonBarcodeScan.exe under Mono with the simulated scanner (stubs/devices/opticon.py) on a pty
// linked as COM5 in a fresh folder, its own HOME (registry) and the WM_BARCODE messages of the
// user32 stand-in. One class: its tests run one after another, so one program at a time gets them,
// on an X display of their own, where no other test's window takes the keys or the messages.
public class OpticonBarcodeScanTests : IClassFixture<OpticonBarcodeScanTests.OwnDisplay>
{
    /// <summary>
    /// The test output folder: the program, the pty library and (one level up) the scanner script
    /// are all found from here.
    /// </summary>
    static readonly string Bin = Path.GetDirectoryName(typeof(OpticonBarcodeScanTests).Assembly.Location);
    /// <summary>
    /// Set once by OwnDisplay's constructor, after DISPLAY names the new server; Exit, the trigger
    /// broadcast and Receiver all depend on it.
    /// </summary>
    static int WM_BARCODE;

    public class OwnDisplay : IDisposable
    {
        readonly Process xvfb;

        public OwnDisplay()
        {
            // The first free display number from 150 up: if /tmp/.X150-lock and /tmp/.X151-lock
            // exist, Xvfb gets :152.
            int n = 150;
            while (File.Exists("/tmp/.X" + n + "-lock"))
                n++;
            // exec makes the shell become Xvfb, so xvfb.Id is the server's own pid, the one
            // Dispose signals.
            xvfb = Process.Start(new ProcessStartInfo("sh", "-c \"exec Xvfb :" + n + " -screen 0 1280x800x24 -nolisten tcp 2>/dev/null\"") { UseShellExecute = false });
            // Waits at most 100 × 100 ms = 10 s for the server's socket; if it never appears the
            // loop just ends and the tests fail later at WaitWindow.
            for (int i = 0; i < 100 && !File.Exists("/tmp/.X11-unix/X" + n); i++)
                Thread.Sleep(100);
            // Processes started after this (the program, xdotool, the scanner scripts) inherit the
            // variable and so use this display.
            Environment.SetEnvironmentVariable("DISPLAY", ":" + n);
            WM_BARCODE = User32DLL.RegisterWindowMessage("WM_BARCODE");
        }

        public void Dispose()
        {
            Process.Start("kill", xvfb.Id.ToString()).WaitForExit(); // TERM: Xvfb removes its lock
            // Gives the server up to 5 s to exit after the signal.
            xvfb.WaitForExit(5000);
        }
    }

    /// <summary>
    /// xUnit makes a new instance for each test, so each test gets its own folder, which serves as
    /// HOME, working directory and home of the port links. The folder is only created by Seed, so
    /// Seed must come before Scanner or StartApp.
    /// </summary>
    readonly string dir = Path.Combine(Path.GetTempPath(), "opticon-" + Guid.NewGuid().ToString("N"));
    /// <summary>
    /// The file in which Mono keeps HKCU\Software\HotTab when HOME is dir.
    /// </summary>
    string Values => Path.Combine(dir, ".mono/registry/CurrentUser/software/hottab/values.xml");

    /// <summary>
    /// Arguments alternate name, value. For example, Seed("isBarcodeConnected", "True") writes one
    /// string value. Values are XML-escaped; names are not. Creating the registry folder also
    /// creates dir itself.
    /// </summary>
    void Seed(params string[] nameValue)
    {
        Directory.CreateDirectory(Path.GetDirectoryName(Values));
        var xml = "<values>\n";
        for (int i = 0; i < nameValue.Length; i += 2)
            xml += "<value name=\"" + nameValue[i] + "\" type=\"string\">" + SecurityElement.Escape(nameValue[i + 1]) + "</value>\n";
        File.WriteAllText(Values, xml + "</values>\n");
    }

    string Value(string name)
    {
        // The first value with that name, or null; tests read it only after the program has
        // exited.
        var v = System.Xml.Linq.XDocument.Load(Values).Root.Elements().FirstOrDefault(e => (string)e.Attribute("name") == name);
        return v == null ? null : v.Value;
    }

    // Starts a simulated scanner (or plain port, model "none") as dir/port; its printed lines collect in the list.
    List<string> Scanner(string port, string model, string barcode = "4901234567894")
    {
        var lines = new List<string>();
        // Set on the first printed line, so the method returns only once the script is up; a
        // script silent for 10 s fails the test.
        var ready = new ManualResetEventSlim();
        var psi = new ProcessStartInfo("python3", string.Format("\"{0}\" {1} --model {2} --barcode \"{3}\"",
            Path.Combine(Bin, "../stubs/devices/opticon.py"), port, model, barcode))
        { WorkingDirectory = dir, UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardInput = true };
        var p = Process.Start(psi);
        // Lines arrive on a thread-pool thread, so the list is locked here and by the asserts that
        // read it.
        p.OutputDataReceived += (s, e) => { if (e.Data != null) { lock (lines) lines.Add(e.Data); ready.Set(); } };
        p.BeginOutputReadLine();
        stopAtEnd.Add(p);
        Assert.True(ready.Wait(10000));
        return lines;
    }

    readonly List<Process> stopAtEnd = new List<Process>();

    Process StartApp()
    {
        // Runs in dir, so relative paths and the COM links the scripts made there are resolved
        // from it.
        var psi = new ProcessStartInfo("mono", "\"" + Path.Combine(Bin, "OpticonBarcodeScan.exe") + "\"")
        { WorkingDirectory = dir, UseShellExecute = false };
        // Points Mono's registry at the values.xml that Seed wrote.
        psi.EnvironmentVariables["HOME"] = dir;
        // Lets Mono ignore path case and accept backslashes.
        psi.EnvironmentVariables["MONO_IOMAP"] = "all";
        psi.EnvironmentVariables["LD_PRELOAD"] = Path.Combine(Bin, "libptyshim.so");
        var p = Process.Start(psi);
        stopAtEnd.Add(p);
        return p;
    }

    static string Xdotool(string args)
    {
        var p = Process.Start(new ProcessStartInfo("xdotool", args) { UseShellExecute = false, RedirectStandardOutput = true });
        // Reads all output before waiting, so a full pipe cannot stall xdotool.
        string output = p.StandardOutput.ReadToEnd();
        p.WaitForExit();
        return output;
    }

    // Waits for a window whose title matches the regular expression; returns its id.
    static string WaitWindow(string titleRegex)
    {
        // Polls up to 300 × 100 ms ≈ 30 s; xdotool prints one window id per line, and the first is
        // used.
        for (int i = 0; i < 300; i++)
        {
            string id = Xdotool("search --name \"" + titleRegex + "\"").Trim();
            if (id != "")
                return id.Split('\n')[0];
            Thread.Sleep(100);
        }
        throw new Exception("no window " + titleRegex);
    }

    // wParam 3: the program closes the port and exits.
    void Exit(Process app)
    {
        // 0xFFFF is HWND_BROADCAST; SendNotifyMessage does not wait for the program, so its ending
        // is awaited separately for up to 10 s.
        User32DLL.SendNotifyMessage(0xFFFF, WM_BARCODE, 3, 0);
        Assert.True(app.WaitForExit(10000));
    }

    void StopAll()
    {
        // Kills only the processes still running; the program has normally already ended through
        // Exit.
        foreach (var p in stopAtEnd)
            if (!p.HasExited) p.Kill();
    }

    /// <summary>
    /// The titles are regular expressions, so parentheses are escaped. With a null model no script
    /// runs and COM5 does not exist; "unknown" answers, but with no model that the program
    /// identifies.
    /// </summary>
    [Theory]
    [InlineData("mdi3100", @"OpticonBarcodeScan\(Model = MDI-3100, Ver. = BA14J051")]
    [InlineData("mdl1000", @"OpticonBarcodeScan\(Model = MDL-1000, Ver. = RB10Y112")]
    [InlineData("mdc200", @"OpticonBarcodeScan\(Model = MDC-200, Ver. = TC02R37\)")]
    [InlineData("unknown", @"OpticonBarcodeScan\(No device found.\)")]
    [InlineData(null, @"OpticonBarcodeScan\(COM5 not available.\)")]
    public void ConnectIdentifiesTheModelOrShowsWhyNotInTheTitle(string model, string title)
    {
        Seed("isBarcodeConnected", "True");
        List<string> scanner = model == null ? null : Scanner("COM5", model);
        var app = StartApp();
        try
        {
            WaitWindow(title);
            if (model != null && model != "unknown")
                lock (scanner) Assert.Contains("cmd Z2", scanner); // configured: T5, Z5, U2, then saved
            // Ending through the message lets the program close COM5 itself before StopAll kills
            // the script.
            Exit(app);
        }
        finally { StopAll(); }
    }

    // A window of another program that receives the keyboard wedge in its text box, and gets
    // WM_BARCODE (96, 0) as an SDK client does: the scan is then on the clipboard.
    class Receiver : Form
    {
        /// <summary>
        /// Multiline with AcceptsTab and AcceptsReturn keeps the wedge's Tab and Enter as text
        /// instead of moving focus or pressing a button.
        /// </summary>
        public TextBox Box = new TextBox { Multiline = true, AcceptsTab = true, AcceptsReturn = true, Dock = DockStyle.Fill };
        public ManualResetEventSlim Got = new ManualResetEventSlim();
        public ManualResetEventSlim Up = new ManualResetEventSlim();

        public Receiver()
        {
            Controls.Add(Box);
            // Activates the window and focuses the box so the wedge's keys land in it, then
            // signals the test.
            Shown += (s, e) => { Activate(); Box.Focus(); Up.Set(); };
        }

        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_BARCODE && m.WParam.ToInt32() == 96)
                Got.Set();
            // Every message, WM_BARCODE included, still goes to the base handler.
            base.WndProc(ref m);
        }
    }

    /// <summary>
    /// KEYBOARD trace: the filter ^.{0,6} keeps 490123, each 0 becomes -, giving 49-123, and the
    /// prefix, suffix, Tab and Enter make P49-123S\t plus a newline. In the UI row, .{0,4}$ keeps
    /// 7894, which has no 0, and Enter stays \r on the clipboard.
    /// </summary>
    [Theory]
    [InlineData("KEYBOARD", "4901234567894", "^.{0,6}", "P49-123S\t\n")]
    [InlineData("UI", "4901234567894", ".{0,4}$", "P7894S\t\r")]
    // 00 41 42 0D: the leading 0 byte is skipped and the read still ends with CR.
    [InlineData("COM", @"\x00AB", "", "50 41 42 53 09 0d")]
    // An empty read (a bare CR) with no prefix, suffix, Tab or Enter empties the clipboard.
    [InlineData("UI", "", "", "")]
    public void BroadcastTriggerOutputsTheFormattedScan(string output, string barcode, string filter, string expected)
    {
        // Only the empty-read row turns off the prefix, suffix, Tab and Enter.
        bool format = barcode != "";
        // Output port "6" is the COM6 that the second script provides.
        Seed("isBarcodeConnected", "True", "OpticonBarcodeScan_DataOutput", output, "OpticonBarcodeScan_OutputPortName", "6",
            "OpticonBarcodeScan_Prefix", format ? "P" : "", "OpticonBarcodeScan_Suffix", format ? "S" : "",
            "OpticonBarcodeScan_RegexSubst", "0", "OpticonBarcodeScan_ReplaceWith", "-", "OpticonBarcodeScan_RegexFilter", filter,
            "OpticonBarcodeScan_AddEnter", format.ToString(), "OpticonBarcodeScan_AddTab", format.ToString());
        var scanner = Scanner("COM5", "mdi3100", barcode);
        var port = Scanner("COM6", "none");
        var app = StartApp();
        var receiver = new Receiver { Text = "receiver" };
        // The receiver needs its own STA thread and message loop, so the test thread can keep
        // waiting and asserting.
        var ui = new Thread(() => Application.Run(receiver));
        ui.SetApartmentState(ApartmentState.STA);
        try
        {
            WaitWindow(@"OpticonBarcodeScan\(Model");
            // The receiver is opened only after the program has identified the scanner.
            ui.Start();
            Assert.True(receiver.Up.Wait(10000));
            Xdotool("mousemove --window " + WaitWindow("^receiver$") + " 20 20");
            // The trigger broadcast, wParam 4 and lParam 1, starts the scan.
            User32DLL.SendNotifyMessage(0xFFFF, WM_BARCODE, 4, 1);
            if (output == "UI")
            {
                // Clipboard access needs an STA thread, so the clipboard is read through Invoke on
                // the receiver's thread.
                Assert.True(receiver.Got.Wait(10000));
                // The program broadcasts once the thread that sets the clipboard has ended.
                Assert.Equal(expected, (string)receiver.Invoke(new Func<string>(Clipboard.GetText)));
            }
            else
            {
                // The keyboard and COM outputs send no completion message, so the test waits a
                // fixed 3 s.
                Thread.Sleep(3000);
                if (output == "COM")
                    lock (port) Assert.Contains("rx " + expected, port);
                else
                    Assert.Equal(expected, (string)receiver.Invoke(new Func<string>(() => receiver.Box.Text.Replace("\r\n", "\n"))));
            }
            // An exact line "cmd Z" in the scanner's log, not just a prefix.
            Assert.Contains("cmd Z", scanner);
            Assert.False(app.HasExited);
            Exit(app);
        }
        finally
        {
            // Closes the receiver on its own thread, which ends its Application.Run; the test does
            // not wait for that.
            receiver.BeginInvoke(new Action(receiver.Close));
            StopAll();
        }
    }

    /// <summary>
    /// The clicks use fixed offsets inside the program's window, so any layout change moves them
    /// onto other controls.
    /// </summary>
    [Fact]
    public void SoundAndTriggerTimeoutAreKeptAcrossARestart()
    {
        Seed("isBarcodeConnected", "True");
        var scanner = Scanner("COM5", "mdi3100");
        try
        {
            var app = StartApp();
            string window = WaitWindow(@"OpticonBarcodeScan\(Model");
            User32DLL.SendNotifyMessage(0xFFFF, WM_BARCODE, 0, 0); // show
            Thread.Sleep(1000);
            Xdotool("mousemove --window " + window + " 32 276 click 1"); // Sound off
            Xdotool("mousemove --window " + window + " 227 225 click 1"); // Trigger timeout list
            Thread.Sleep(500);
            Xdotool("mousemove --window " + window + " 217 444 click 1"); // 7
            // Gives the program time to store the choice and send it to the scanner before Exit.
            Thread.Sleep(1000);
            Exit(app);
            Assert.Equal("False", Value("OpticonBarcodeScan_Sound"));
            Assert.Equal("7", Value("OpticonBarcodeScan_TriggerTimeout"));
            Assert.Equal("9600", Value("OpticonBarcodeScan_PortBaudrate")); // seeded default
            lock (scanner) Assert.Contains("cmd Y7", scanner);

            // The same folder and the same scanner script, so this start reads the values saved by
            // the first run.
            app = StartApp();
            WaitWindow(@"OpticonBarcodeScan\(Model");
            Exit(app);
            Assert.Equal("False", Value("OpticonBarcodeScan_Sound"));
            Assert.Equal("7", Value("OpticonBarcodeScan_TriggerTimeout"));
            // The log spans both runs, so exactly one "cmd Y7" means the restart did not send the
            // timeout again.
            lock (scanner) Assert.Single(scanner, l => l == "cmd Y7");
        }
        finally { StopAll(); }
    }
}
