/*
 * Drives an Opticon serial barcode module and turns each scanned line into output for other
 * programs. The constructor checks that the configured COM port can be opened, configures it and
 * runs initinalBarCode, which sends a version query and waits for serialComport_DataReceived to
 * recognize the model from the reply. That handler runs on the serial port's own thread, or on a
 * poll thread under Mono. It collects bytes into receivedText until a read ends with CR, then
 * either stores the line as version text or passes it to SendEmulateKeyboardInput, which trims,
 * replaces and wraps it and sends it as keystrokes, to a second COM port, or to the clipboard with
 * a broadcast message. The flags firstScan, isSupportBarCode, bCheckVersion, bInitBarcodeRunning
 * and type are shared across those threads and decide which path a line takes.
 */
using System;
using System.Text;
using System.IO.Ports;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Threading;
using System.Media;
using System.Windows.Forms;
using System.Diagnostics;

namespace OpticonBarcodeScan
{
    class OpticonBarCode
    {
        /// <summary>
        /// keybd_event is used only for the Tab and Enter keys that follow keyboard output; the
        /// text itself goes through SendInput.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern void keybd_event(byte bVk, byte bScan, uint dwFlags, uint dwExtraInfo);

        /// <summary>
        /// SendInput returns how many events it inserted; SetLastError = true keeps the OS error
        /// code for the Win32Exception thrown in SendKeyInternal.
        /// </summary>
        [DllImport("user32.dll", SetLastError = true)]
        static extern uint SendInput(int numberOfInputs, INPUT[] inputs, int sizeOfInputStructure);

        // receive parameter
        private SerialPort serialComport;
        /// <summary>
        /// Set by serialComport_DataReceived once a reply names a known model; initinalBarCode
        /// reopens the port only when it is true, and no line is output while it is false.
        /// </summary>
        private bool isSupportBarCode = false;
        /// <summary>
        /// Set together with isSupportBarCode on recognition; while false, every read compares the
        /// start of receivedText with the model prefixes.
        /// </summary>
        private bool firstScan = false;
        /// <summary>
        /// This field and count keep the last raw read between the read and the end-of-line check
        /// later in the same handler call.
        /// </summary>
        private byte[] buffer;
        private int count;
        private string message;
        /// <summary>
        /// Accumulates partial reads until a CR arrives, so one scan may span several DataReceived
        /// events. A scan start clears it from another thread, so the append and the clear take
        /// receivedTextLock.
        /// </summary>
        private string receivedText = "";
        private readonly object receivedTextLock = new object();
        /// <summary>
        /// Stays 0 until a model is recognized; only 1, 2 or 3 enable line handling, device setup
        /// and the timeout command.
        /// </summary>
        public int type = 0; // 1 = MDI-3100, 2 = MDL-1000, 3 = MDC-200
        /// <summary>
        /// Set at recognition so the next complete line is stored as version text instead of being
        /// output as a scan.
        /// </summary>
        private bool bCheckVersion = false;
        /// <summary>
        /// True while initinalOpticonBarCode sends its commands, so replies arriving then never
        /// reach SendEmulateKeyboardInput.
        /// </summary>
        private bool bInitBarcodeRunning = false;

        // KeyBoard 
        [StructLayout(LayoutKind.Sequential)]
        struct MOUSEINPUT
        {
            public int dx;
            public int dy;
            public int mouseData;
            public int dwFlags;
            public uint time;
            public IntPtr dwExtraInfo;
        }

        /// <summary>
        /// Values are the Win32 KEYEVENTF_* bits; SendKeyInternal combines UNICODE with KEYUP for
        /// the release event.
        /// </summary>
        [Flags]
        enum KEYEVENTF : uint
        {
            EXTENDEDKEY = 0x0001,
            KEYUP = 0x0002,
            SCANCODE = 0x0008,
            UNICODE = 0x0004,
        }

        [StructLayout(LayoutKind.Sequential)]
        struct HARDWAREINPUT
        {
            public int uMsg;
            public short wParamL;
            public short wParamH;
        }

        [StructLayout(LayoutKind.Sequential)]
        struct KEYBDINPUT
        {
            /// <summary>
            /// Left 0 by SendKeyInternal; with UNICODE set, the character travels in wScan instead.
            /// </summary>
            public short wVk;
            public short wScan;
            public KEYEVENTF dwFlags;
            public int time;
            public IntPtr dwExtraInfo;
        }

        /// <summary>
        /// Only the keyboard kind is declared, as SendKeyInternal sends nothing else.
        /// </summary>
        enum INPUTType : uint
        {
            INPUT_KEYBOARD = 1
        }

        [StructLayout(LayoutKind.Sequential)]
        struct INPUT
        {
            public INPUTType type;
            public INPUTUnion Event;
        }

        /// <summary>
        /// All three members overlap at offset 0 like the native INPUT union, so
        /// Marshal.SizeOf(typeof(INPUT)) takes the size of the largest one, which SendInput
        /// requires as its size argument; only ki is ever written.
        /// </summary>
        [StructLayout(LayoutKind.Explicit)]
        struct INPUTUnion
        {
            [FieldOffset(0)]
            internal MOUSEINPUT mi;
            [FieldOffset(0)]
            internal KEYBDINPUT ki;
            [FieldOffset(0)]
            internal HARDWAREINPUT hi;
        }

        /// <summary>
        /// Numbered 0 to 3 so the casts against the public type field match its comment: 1
        /// MDI-3100, 2 MDL-1000, 3 MDC-200.
        /// </summary>
        enum MODULE_TYPE
        {
            DEFAULT = 0,
            MDI_3100,
            MDL_1000,
            MDC_200,
        }

        // SoundPlayer
        System.Media.SoundPlayer player = new System.Media.SoundPlayer();
        /// <summary>
        /// The beep file is looked up beside the executable; beep() reloads it on every scan.
        /// </summary>
        string wavPath = Application.StartupPath + "\\scan_beep.wav";

        // Barcode setting variable
        string sVersion = "No device found.";
        public bool bSoundEnable = true;
        private byte port = 15; //RS232 com port
        string sPrefixText = "";
        string sSuffixText = "";
        string sRegexSubst = "";
        string sReplaceWith = "";
        /// <summary>
        /// Not used as a regular expression: SendEmulateKeyboardInput only looks for "^." or "$" in
        /// it and reads the number after the first comma.
        /// </summary>
        string sRegexFilter = "";
        public bool bIdentifierCode = false;
        /// <summary>
        /// Id obtained once, when the class is first used, from User32DLL.RegisterWindowMessage for
        /// the name WM_BARCODE, and broadcast after clipboard output.
        /// </summary>
        private static int msg_barcode = User32DLL.RegisterWindowMessage ("WM_BARCODE");

        public bool bAddEnter = false;
        public bool bAddTab = false;
        /// <summary>
        /// 0 sends keystrokes, 2 writes to the output COM port, and any other value uses the
        /// clipboard.
        /// </summary>
        public int iDataOutputType = 0;
        /// <summary>
        /// While true, scanned lines are dropped without a beep or any output.
        /// </summary>
        public bool bSettingLock = false;
        /// <summary>
        /// While true, every line takes the clipboard path, whatever iDataOutputType is.
        /// </summary>
        public bool bMessageOutputLock = false;

        /// <summary>
        /// The probe runs before any setup; when it fails, serialComport stays null, sVersion
        /// reports the port as unavailable and no initialization is tried.
        /// </summary>
        public OpticonBarCode()
        {
            port = ((byte)FormOpticonBarcode.iPortNumber);

            if (CheckComExistFree("COM" + FormOpticonBarcode.iPortNumber.ToString()))
            {
                serialComport = new SerialPort();
                serialComport.BaudRate = FormOpticonBarcode.iPortBaudrate;
                serialComport.DataBits = 8;
                serialComport.Parity = Parity.None;
                serialComport.StopBits = StopBits.One;
                // The handler is attached before initinalBarCode opens the port, so the version
                // reply is caught.
                serialComport.DataReceived += new SerialDataReceivedEventHandler(serialComport_DataReceived);
                serialComport.PortName = "COM" + FormOpticonBarcode.iPortNumber.ToString();
                initinalBarCode();
            }
            else
            {
                sVersion = "COM" + FormOpticonBarcode.iPortNumber.ToString() + " not available.";
            }
        }

        /// <summary>
        /// Returns true only if a throwaway port with this name can be opened and closed again, so
        /// a port that is absent or held by another program counts as not free.
        /// </summary>
        public bool CheckComExistFree(string stCOM)
        {
            bool bComExist = false;
            SerialPort probePort = new SerialPort();
            probePort.PortName = stCOM;

            try
            {
                probePort.Open();
                bComExist = true;
            }
            catch (Exception e)
            {
                bComExist = false;
            }

            Thread.Sleep(100);

            if (probePort.IsOpen)
            {
                try
                {
                    probePort.Close();
                    bComExist = true;
                }
                catch (Exception e)
                {
                    bComExist = false;
                }

            }

            return bComExist;
        }

        public bool IsSupportBarCode()
        {
            return isSupportBarCode;
        }

        public string GetBarcodeName()
        {
            return sVersion;
        }

        /// <summary>
        /// Compares the configured name, e.g. COM15 when iPortNumber is 15, with each entry of
        /// FormOpticonBarcode.GetPortNames by exact, case-sensitive equality.
        /// </summary>
        public bool IsComportReady()
        {
            String[] serialPortName = FormOpticonBarcode.GetPortNames();
            if (Array.Exists(serialPortName, IsBarcodePortName))
                return true;
            else
                return false;
        }

        static bool IsBarcodePortName(String s)
        {
            string port = "COM" + FormOpticonBarcode.iPortNumber.ToString();
            if (s == port)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Does nothing when the port is not listed or a model is already recognized. The port is
        /// closed after the probe and reopened only if a model answered, so an unrecognized device
        /// leaves it closed.
        /// </summary>
        public void initinalBarCode()
        {
            if (IsComportReady() && !IsSupportBarCode())
            {
                // Resetting firstScan lets the next reply be checked against the model prefixes
                // again.
                firstScan = false;
                isSupportBarCode = false;
                openPort();
                initinalOpticonBarCode();
                closePort();
                if (isSupportBarCode)
                {
                    openPort();
                }
            }
        }

        /// <summary>
        /// Up to five rounds of the Z1 version query, 50 ms apart; the DataReceived thread has to
        /// set the flags during the sleep for this loop to see them.
        /// </summary>
        public void initinalOpticonBarCode()
        {
            bInitBarcodeRunning = true;
            for (int i = 0; i < 5; i++)
            {
                opticon_send("Z1"); // get Opticon version message
                Thread.Sleep(50);
                if (firstScan)
                {
                    // Setup commands go out only for a recognized model, each followed by a 50 ms
                    // pause, with opticon_save_cfg sent last.
                    if ((type == (int)MODULE_TYPE.MDI_3100)
                        || (type == (int)MODULE_TYPE.MDL_1000)
                        || (type == (int)MODULE_TYPE.MDC_200)) // Caution than Invalid command(1).
                    {
                        opticon_send("T5");
                        Thread.Sleep(50);
                        opticon_send("Z5");  // Set SingleTrigger 
                        Thread.Sleep(50);
                        opticon_send("U2");    // Set enable ack message
                        Thread.Sleep(50);
                        opticon_save_cfg(); // Save parameter
                        Thread.Sleep(50);
                    }
                }
                if (isSupportBarCode)
                    break;
            }
            // Cleared only after the loop, so replies to the setup commands are handled as version
            // text, not scans.
            bInitBarcodeRunning = false;
        }

        /// <summary>
        /// Requires serialComport to be set; it is null when the constructor found no free port and
        /// after free().
        /// </summary>
        public bool isOpen()
        {
            if (serialComport.IsOpen)
                return true;
            else
                return false;
        }

        /// <summary>
        /// An open failure is ignored here and shows only as isOpen() returning false.
        /// </summary>
        public void openPort()
        {
            try
            {
                serialComport.Open();
                // Type.GetType("Mono.Runtime") is non-null only on Mono; the pollThread check
                // keeps repeated opens from starting a second poller.
                if (Type.GetType("Mono.Runtime") != null && pollThread == null)
                {
                    // Mono never raises DataReceived: a poll calls the handler while bytes wait,
                    // until free() drops the port.
                    pollThread = new Thread(PollDataReceived);
                    pollThread.IsBackground = true;
                    pollThread.Start();
                }
            }
            catch (Exception e)
            {

            }
        }

        private Thread pollThread;

        /// <summary>
        /// The port is copied into a local each round so that free() nulling serialComport between
        /// the check and the use cannot cause a null access; a null ends the loop and the
        /// background thread.
        /// </summary>
        private void PollDataReceived()
        {
            SerialPort poll;
            while ((poll = serialComport) != null)
            {
                try
                {
                    if (poll.IsOpen && poll.BytesToRead > 0)
                    {
                        // Null event args are enough because the handler only uses the sender;
                        // continue skips the sleep so a burst is drained at once.
                        serialComport_DataReceived(poll, null);
                        continue;
                    }
                }
                catch (Exception)
                {
                }
                // Errors from a port closed or disposed during the check are ignored and the check
                // repeats after this 10 ms pause.
                Thread.Sleep(10);
            }
        }

        public void closePort()
        {
            try
            {
                if (serialComport.IsOpen)
                    serialComport.Close();
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Returns the object to its unrecognized state; nulling serialComport also stops the Mono
        /// poll loop.
        /// </summary>
        public void free()
        {
            isSupportBarCode = false;
            firstScan = false;
            receivedText = "";
            type = 0;
            if (serialComport != null)
            {
                serialComport.Dispose();
                serialComport = null;
            }
        }

        /// <summary>
        /// Logs a read as hex bytes each followed by a space, e.g. "1B 5A 0D " for three bytes.
        /// </summary>
        private void OutputRS232DebugMessgae(byte[] buffer, int count)
        {
            string message = "";
            for (int i = 0; i < count; i++)
            {
                message += string.Format("{0:X2}", buffer[i]) + " ";
            }
            Trace.WriteLine(message);
        }

        /// <summary>
        /// Can see one scan split over several calls; text accumulates until a read's last byte is
        /// CR.
        /// </summary>
        private void serialComport_DataReceived(Object sender, SerialDataReceivedEventArgs e)
        {
            // ASCII Transfer to String
            SerialPort refPort = sender as SerialPort;
            int offset = 0;
            if (refPort.BytesToRead > 0) //According to http://support.microsoft.com/kb/324121
            {
                // A fresh buffer takes at most ReadBufferSize - 1 bytes per call.
                buffer = new byte[serialComport.ReadBufferSize];
                count = serialComport.Read(buffer, 0, serialComport.ReadBufferSize - 1);

                char[] b = new char[count];
                // A leading 0 byte is skipped by setting offset to 1 and shrinking count, e.g. a
                // read of 00 41 42 0D becomes "AB\r" with count 3.
                if (count > 0 && buffer[0] == 0) //Compatible for RB100.
                {
                    count -= 1;
                    offset = 1;
                }
                for (int i = 0; i < count; i++)
                {
                    // Each byte becomes the char with the same code, so bytes above 127 map to
                    // Latin-1 characters rather than going through an Encoding.
                    b[i] = (char)buffer[i + offset];
                }
                message = new string(b, 0, count);
                lock (receivedTextLock) receivedText += message;
            }

            // Detection looks only at the start of the accumulated text and only until a model is
            // found; text starting with anything but BA, RB or Mod leaves type at 0 and nothing is
            // cleared.
            if (!firstScan && receivedText.Length >= 2 && receivedText[0] == 'B' && receivedText[1] == 'A')
            {
                // Add Opticon check here 0x1b ASCII; 'BA' MDI-3100 Model
                bCheckVersion = true;
                isSupportBarCode = true;
                firstScan = true;
                type = (int)MODULE_TYPE.MDI_3100;
            }
            else if (!firstScan && receivedText.Length >= 2 && receivedText[0] == 'R' && receivedText[1] == 'B')
            {
                // Add Opticon check here 0x1b ASCII; 'RB' MDL-1000 Model
                bCheckVersion = true;
                isSupportBarCode = true;
                firstScan = true;
                type = (int)MODULE_TYPE.MDL_1000;
            }
            else if (!firstScan && receivedText.Length >= 3 && receivedText[0] == 'M' && receivedText[1] == 'o' && receivedText[2] == 'd')
            {
                // Add Opticon check here 0x1b ASCII; 'Mod' MDC-200 Model
                bCheckVersion = true;
                isSupportBarCode = true;
                firstScan = true;
                type = (int)MODULE_TYPE.MDC_200;
            }

            if ((type == (int)MODULE_TYPE.MDI_3100) ||
                (type == (int)MODULE_TYPE.MDL_1000) ||
                (type == (int)MODULE_TYPE.MDC_200))
            {
                // Output happens only when the last byte of this read is CR. A read that ends
                // mid-line waits for the next event with receivedText kept.
                if (buffer != null && count > 0 && (buffer[offset + count - 1] == 13) //0x0d
                    && isSupportBarCode && receivedText != "")
                {
                    // Scan output needs bCheckVersion clear and no initialization running;
                    // otherwise the line becomes version text by model below, e.g. an MDI-3100
                    // reply "xyz\r" gives "Model = MDI-3100, Ver. = xyz\r", CR included.
                    if (!bCheckVersion && !bInitBarcodeRunning)
                    {
                        // Drops the CR that ends the scan; Enter and Tab come from the format options.
                        receivedText = receivedText.Replace("\r", "");
                        SendEmulateKeyboardInput(receivedText);
                        receivedText = "";
                    }

                    // for get version                
                    else if (type == (int)MODULE_TYPE.MDI_3100)
                    {
                        sVersion = "Model = MDI-3100, Ver. = " + receivedText;
                        receivedText = "";
                    }
                    else if (type == (int)MODULE_TYPE.MDL_1000)
                    {
                        sVersion = "Model = MDL-1000, Ver. = " + receivedText;
                        receivedText = "";
                    }
                    else
                    {
                        // sVersion falls back to the raw line; each space-separated word
                        // containing TC with 7 or more characters replaces it with its first 7
                        // characters, the last such word winning, e.g. "ABTC12345" gives
                        // "ABTC123".
                        sVersion = receivedText;
                        string[] words = receivedText.Split(' ');
                        foreach (string word in words)
                        {
                            if (word.IndexOf("TC") != -1 && word.Length >= 7)
                            {
                                sVersion = "Model = MDC-200, Ver. = " + word.Substring(0, 7);
                            }
                        }
                        receivedText = "";
                    }

                    // Cleared after every complete line, so once the version line is stored, later
                    // lines are output as scans.
                    bCheckVersion = false;
                }
            }
        }

        /// <summary>
        /// Clears leftovers under the lock shared with the handler so a partial line cannot prefix
        /// the next scan, then sends Z. Any exception, including the one isOpen raises when no port
        /// exists, is swallowed.
        /// </summary>
        public void barCodeScanStart()
        {
            try
            {
                if (this.isOpen())
                {
                    lock (receivedTextLock) receivedText = ""; // clear receive data buffer
                    opticon_send("Z"); // laser on
                }
            }
            catch
            { }
        }

        /// <summary>
        /// No command is sent here.
        /// </summary>
        public void barCodeScanStop()
        {
            try
            {
                // laser off seam not necessary.
            }
            catch
            { }
        }

        /// <summary>
        /// Sends Opticon 2 character commands.
        /// </summary>
        /// <param name="cmd">Command</param>
        private bool opticon_send(string cmd)
        {
            // if input String is not null
            if (cmd != "")
            {
                // Frames the command as ESC, its characters and CR, e.g. "Z1" becomes four bytes:
                // 1B, 'Z', '1', 0D. An empty command returns false without writing; Convert.ToByte
                // throws for characters above 255, and Write throws when the port is closed.
                byte[] b = new byte[cmd.Length + 2];

                // 27 char <esc>
                b[0] = 0x1b;

                for (int i = 0; i < cmd.Length; i++)
                    // command char array
                    b[i + 1] = Convert.ToByte(cmd[i]);

                // 13 <cr>  Carriage return
                // Eql _ (underscore - Not Equal)
                b[cmd.Length + 1] = 0x0d;

                // write to sent
                serialComport.Write(b, 0, b.Length);

                return true;
            }

            return false;
        }

        /// <summary>
        /// Sends Opticon 3 character commands.
        /// </summary>
        /// <param name="cmd">Command</param>
        private bool opticon_3cahr_send(string cmd)
        {
            // if input String is not null
            if ((cmd != "") && (cmd.Length == 3))
            {
                // The frame is ESC, '[', the three characters and CR, six bytes in all; any length
                // other than 3 returns false without writing.
                byte[] b = new byte[cmd.Length + 3];

                // 27 char <esc>
                b[0] = 0x1b;
                // 91 char '['
                b[1] = 0x5b;

                for (int i = 0; i < cmd.Length; i++)
                    // command char array
                    b[i + 2] = Convert.ToByte(cmd[i]);

                // 13 <cr>  Carriage return
                // Eql _ (underscore - Not Equal)
                b[cmd.Length + 2] = 0x0d;

                // write to sent
                serialComport.Write(b, 0, b.Length);

                return true;
            }

            return false;
        }

        /// <summary>
        /// Sends 4 character commands.
        /// </summary>
        /// <param name="cmd">Command</param>
        private bool opticon_4cahr_send(string cmd)
        {
            // if input String is not null
            if ((cmd != "") && (cmd.Length == 4))
            {
                // The frame is ESC, ']', the four characters and CR, seven bytes in all; any
                // length other than 4 returns false without writing.
                byte[] b = new byte[cmd.Length + 3];

                // 27 char <esc>
                b[0] = 0x1b;
                // 93 char ']'
                b[1] = 0x5d;

                for (int i = 0; i < cmd.Length; i++)
                    // command char array
                    b[i + 2] = Convert.ToByte(cmd[i]);

                // 13 <cr>  Carriage return
                // Eql _ (underscore - Not Equal)
                b[cmd.Length + 2] = 0x0d;

                // write to sent
                serialComport.Write(b, 0, b.Length);

                return true;
            }

            return false;
        }

        /// <summary>
        /// se UD to save current parameter
        /// </summary>
        private bool opticon_save_cfg()
        {
            // Builds the same ESC, command, CR frame as opticon_send for the fixed command Z2, so
            // the empty check always passes and the result is true unless Write throws.
            string cmd = "Z2";

            // if input String is not null
            if (cmd != "")
            {
                byte[] b = new byte[cmd.Length + 2];
                // 27 char <esc>
                b[0] = 0x1b;
                for (int i = 0; i < cmd.Length; i++)
                    // command char array
                    b[i + 1] = Convert.ToByte(cmd[i]);

                // 13 <cr>  Carriage return
                // Eql _ (underscore - Not Equal)
                b[cmd.Length + 1] = 0x0d;
                // write to sent
                serialComport.Write(b, 0, b.Length);

                return true;
            }

            return false;
        }

        /// <summary>
        /// Sets current triggering modes (laser, motion, continue or disable)
        /// </summary>
        public byte WriteTriggeringModes(byte mode)
        {
            // always single triggering
            return 0;
        }

        /// <summary>
        /// Sets current triggering timeout
        /// </summary>
        public byte WriteTriggerTimeout(byte time)
        {
            // Sends only for a recognized model, then saves and waits 100 ms; the return value is
            // always 0.
            if ((type == (int)MODULE_TYPE.MDI_3100)
                || (type == (int)MODULE_TYPE.MDL_1000)
                || (type == (int)MODULE_TYPE.MDC_200))
            {
                // Clamps to one digit, so 12 is sent as Y9 and 3 as Y3; adding the byte to a
                // string appends its decimal text.
                if (time > 9)
                {
                    time = 9;
                }
                opticon_send("Y" + time);
                opticon_save_cfg();
                Thread.Sleep(100);
            }

            return 0;
        }

        private void SendEmulateKeyboardInput(string s)
        {
            if (bSettingLock == false)
            {
                beep();

                // The filter is split at ',' and '}' and its second piece read as a count, e.g.
                // "^.{0,5}" keeps the first 5 characters and ".{0,4}$" keeps the last 4; a count
                // of 0, or one not below the length, leaves s unchanged, and "^." wins when both
                // marks appear.
                if (sRegexFilter.IndexOf("^.") != -1)
                {
                    string[] limit = sRegexFilter.Split(new char[] { ',', '}' });
                    if ((Convert.ToInt16(limit[1]) < s.Length) && (Convert.ToInt16(limit[1]) != 0))
                        s = s.Substring(0, Convert.ToInt16(limit[1]));    // Take a substring from the beginning of the string
                }
                else if (sRegexFilter.IndexOf("$") != -1)
                {
                    string[] limit = sRegexFilter.Split(new char[] { ',', '}' });
                    if ((Convert.ToInt16(limit[1]) < s.Length) && (Convert.ToInt16(limit[1]) != 0))
                        s = s.Substring(s.Length - Convert.ToInt16(limit[1]), Convert.ToInt16(limit[1]));    // Take a substring from the end of the string
                }
                // A plain, case-sensitive replacement of every occurrence, done only when both
                // strings are non-empty.
                if (sRegexSubst != "" && sReplaceWith != "")
                {
                    s = s.Replace(sRegexSubst, sReplaceWith);
                }

                s = sPrefixText + s;
                s = s + sSuffixText;
                // Tab and CR are appended as characters here rather than pressed as keys, and
                // ASCII encoding turns any non-ASCII character into '?'.
                if ((iDataOutputType == 2) && (bMessageOutputLock == false))
                {
                    if (bAddTab == true)
                    {
                        s += "\x09";
                    }
                    if (bAddEnter == true)
                    {
                        s += "\x0d";
                    }
                    byte[] array = Encoding.ASCII.GetBytes(s);
                    try
                    {
                        // An output port number of 0 sends nothing, though the beep has already
                        // played.
                        if (FormOpticonBarcode.iOutputPortNumber != 0)
                        {
                            // Opened and closed for every scan at default serial settings, closed
                            // even when the write fails. A failure, such as a busy port, is shown.
                            using (SerialPort secondPort = new SerialPort())
                            {
                                secondPort.PortName = "COM" + FormOpticonBarcode.iOutputPortNumber.ToString();
                                secondPort.Open();
                                secondPort.Write(array, 0, array.Length);
                                secondPort.Close();
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("COM" + FormOpticonBarcode.iOutputPortNumber + ": " + ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else if ((iDataOutputType == 0) && (bMessageOutputLock == false))
                {
                    // KeyboardEmulater
                    Send(s);

                    // Tab and Enter follow the text as real key presses, each held for 100 ms, Tab
                    // before Enter.
                    if (bAddTab == true)
                    {
                        keybd_event(0x09, 0x0f, 0, 0);
                        Thread.Sleep(100);
                        keybd_event(0x09, 0x0f, (uint)KEYEVENTF.KEYUP, 0);
                    }
                    if (bAddEnter == true)
                    {
                        keybd_event(0x0d, 0x1c, 0, 0);
                        Thread.Sleep(100);
                        keybd_event(0x0d, 0x1c, (uint)KEYEVENTF.KEYUP, 0);
                    }
                }
                else
                {
                    // Reached for any iDataOutputType other than 0 and 2, and for those two as
                    // well when bMessageOutputLock is set.
                    if (bAddTab == true)
                    {
                        s += "\x09";
                    }
                    if (bAddEnter == true)
                    {
                        s += "\x0d";
                    }

                    // Clipboard needs an STA thread
                    ClipboardThread clipboard = new ClipboardThread(s);
                    Thread clipboardThread = new Thread(new ThreadStart(clipboard.SetClipboardText));
                    clipboardThread.SetApartmentState(ApartmentState.STA);
                    clipboardThread.Start();
                    // The broadcast waits until the STA thread has set the clipboard.
                    clipboardThread.Join();

                    // notify all top-level windows
                    User32DLL.SendNotifyMessage(0xFFFF, msg_barcode, 96, 0);
                }
            }
        }

        /// <summary>
        /// SoundPlayer.Play is asynchronous, so output does not wait for the sound; a missing file
        /// or load error is ignored.
        /// </summary>
        private void beep()
        {
            if (bSoundEnable == true)
            {
                try
                {
                    // Play a sound.
                    player.SoundLocation = wavPath;
                    player.Load();
                    player.Play();
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// The strings are stored as given; enter and tab set their flags only for the exact text
        /// "True", so "true" or "1" clears them.
        /// </summary>
        public void SetFormat(string prefix, string suffix, string regexSubst, string replaceWith, string enter, string tab, string filter)
        {
            this.sPrefixText = prefix;
            this.sSuffixText = suffix;
            this.sRegexSubst = regexSubst;
            this.sReplaceWith = replaceWith;
            this.sRegexFilter = filter;

            if (enter == "True")
                this.bAddEnter = true;
            else
                this.bAddEnter = false;

            if (tab == "True")
                this.bAddTab = true;
            else
                this.bAddTab = false;
        }

        /// <summary>
        /// Counts the bytes before the first 0, or the whole array when there is none, e.g. {41,
        /// 42, 00, 43} gives 2.
        /// </summary>
        private static int GetByteLen(byte[] array)
        {
            int index = 0;
            int length = 0;

            // array index row.
            index = 0;
            while (index < array.Length)
            {
                // end data.
                if (array[index] == 0) // (INT)Array Null = Hearder
                {
                    return length;
                }
                else
                {
                    length++;
                }
                // next row.
                index += 1;
            }
            return length;
        }

        #region SendSpecial

        /// <summary>
        /// Each UTF-16 unit is sent as its own press and release pair, in order.
        /// </summary>
        private static void Send(String s)
        {
            char c;

            // for all char in string
            for (int i = 0; i < s.Length; i++)
            {
                c = s[i];
                Send(c);
            }
        }

        private static void Send(char c)
        {
            SendKeyInternal((short)c);
        }

        #endregion

        #region SendSpecialKey

        /// <summary>
        /// Both events carry the character in wScan with UNICODE set, so it reaches the foreground
        /// window independent of the keyboard layout; the second adds KEYUP. If SendInput inserts
        /// fewer than both, a Win32Exception with the last OS error goes to the caller.
        /// </summary>
        private static void SendKeyInternal(short key)
        {
            INPUT[] pInputs = new INPUT[2];

            pInputs[0].type = INPUTType.INPUT_KEYBOARD;
            pInputs[1].type = INPUTType.INPUT_KEYBOARD;

            pInputs[0].Event.ki.dwFlags = KEYEVENTF.UNICODE;
            pInputs[1].Event.ki.dwFlags = KEYEVENTF.UNICODE;

            pInputs[0].Event.ki.wScan = pInputs[1].Event.ki.wScan = key;
            pInputs[1].Event.ki.dwFlags |= KEYEVENTF.KEYUP;

            uint result = SendInput(pInputs.Length, pInputs, Marshal.SizeOf(typeof(INPUT)));
            if (result != pInputs.Length)
            {
                throw new Win32Exception();
            }
        }
        #endregion
    }
}
