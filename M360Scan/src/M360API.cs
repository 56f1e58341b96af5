/*
 * Drives a serial-port reader and turns its replies into text for other programs. Command methods
 * build a frame in the shared sendcmdbuf and write it to m_SerialPort. The 0xAA frames also store
 * their command byte in RunningCommand. Replies arrive through serialComport_DataReceived, or the
 * Mono poll thread, which gathers the bytes and hands them to CommandParse. CommandParse checks
 * the checksum and, depending on RunningCommand, either records the firmware version or
 * hex-encodes card data for SendEmulateKeyboardInput. That method filters and decorates the text,
 * then sends it as keystrokes, writes it to a second serial port, or puts it on the clipboard and
 * broadcasts a message. Initialize must open the port first, since every command method returns
 * INVALID_OPEN while it is closed.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;
using System.Text;
using System.Runtime.InteropServices;
using System.Media;
using System.Threading;

namespace M360Scan
{
    public class M360Api
    {
        /// <summary>
        /// Message id obtained once per process for the name WM_RFID; it is the message broadcast
        /// after each clipboard output.
        /// </summary>
        static int msg_api = User32DLL.RegisterWindowMessage("WM_RFID");

        private SoundPlayer player = new SoundPlayer();
        /// <summary>
        /// Sound file expected beside the executable; beep reloads it on every scan, so a replaced
        /// file takes effect at once and a missing one just means silence.
        /// </summary>
        private string wavPath = Application.StartupPath + "\\scan_beep.wav";

        /// <summary>
        /// The reader's port, reconfigured by Initialize; all command frames are written here and
        /// its DataReceived event drives reply parsing.
        /// </summary>
        private SerialPort m_SerialPort = new SerialPort();
        private String sCommand = "";
        private String sCommandC1C2 = "";
        /// <summary>
        /// sPrefixText through sRegexFilter are set by the SetFormat overloads and applied per scan
        /// in the order filter, substitution, prefix and suffix.
        /// </summary>
        private String sPrefixText = "";
        private String sSuffixText = "";
        private String sRegexSubst = "";
        private String sReplaceWith = "";
        private String sRegexFilter = "";
        public Boolean bSoundEnable = true;

        /// <summary>
        /// One send buffer shared by every command method, each rebuilding its frame from index 0,
        /// so a frame plus its payload must fit in 100 bytes.
        /// </summary>
        private byte[] sendcmdbuf = new byte[100];
        /// <summary>
        /// Receive buffer, replaced by a new array of ReadBufferSize bytes on each DataReceived
        /// event.
        /// </summary>
        private byte[] buffer;
        public String firmwareversion;
        /// <summary>
        /// Set true only when a firmware-version reply is parsed; cleared by Initialize and Close.
        /// </summary>
        public bool bContinuousStatus;
        public bool bScanning;
        private bool isSupportM360;
        /// <summary>
        /// Command byte of the last 0xAA frame sent; CommandParse uses it to pick how to read the
        /// reply, and a card read resets it to 0 so later frames fall to the default branch.
        /// </summary>
        byte RunningCommand;
        //global
        int iOutputType;
        public Boolean bAddEnter = false;
        public Boolean bAddTab = false;
        /// <summary>
        /// Holds a DATA_OUTPUT value; anything other than KEYBOARD or COM takes the clipboard path.
        /// </summary>
        public int iDataOutputType = 0;
        public Boolean bSettingLock = false;   //stop scanning when subwindow is opened
        /// <summary>
        /// When set, both the COM and keyboard branches are skipped, so the text takes the
        /// clipboard path whatever iDataOutputType says.
        /// </summary>
        public Boolean bMessageOutputLock = false;

        public M360Api()
        {
        }



        /// <summary>
        /// Write index into sendcmdbuf while a frame is built, and its length once built.
        /// </summary>
        private  uint nBytesInSendBuffer;

        /// <summary>
        /// Probes the port, resets the reply state and opens it at 8 data bits, no parity, one stop
        /// bit and no handshake; firmware state stays empty until GetFirmwareVersion gets a reply.
        /// </summary>
        public DllErrorCode Initialize(int comport, int baudrate)
        {
            // The probe runs before m_SerialPort is closed, so to reopen the port this object
            // already holds, call Close first or the probe fails.
            if (CheckComExistFree("COM" + comport))
            {
                RunningCommand = 0;
                bContinuousStatus = false;
                firmwareversion = "";
                isSupportM360 = false;

                // PortName cannot be changed on an open SerialPort, so the port is closed before
                // being reconfigured.
                m_SerialPort.Close();
                m_SerialPort.BaudRate = baudrate;
                m_SerialPort.PortName = String.Format("COM{0:d}", comport);
                m_SerialPort.ReadTimeout = 100;
                m_SerialPort.Parity = Parity.None;
                m_SerialPort.StopBits = StopBits.One;
                m_SerialPort.Handshake = Handshake.None;
                m_SerialPort.DataBits = 8;

                // Each call to Initialize removes the handlers before adding them, so a reconnect
                // leaves one of each.
                m_SerialPort.ErrorReceived -= new SerialErrorReceivedEventHandler(m_SerialPort_ErrorReceived);
                m_SerialPort.DataReceived -= new SerialDataReceivedEventHandler(serialComport_DataReceived);
                m_SerialPort.ErrorReceived += new SerialErrorReceivedEventHandler(m_SerialPort_ErrorReceived);
                m_SerialPort.DataReceived += new SerialDataReceivedEventHandler(serialComport_DataReceived);
                try
                {
                    m_SerialPort.Open();
                    // Mono never raises DataReceived, so there a thread polls the open port instead.
                    if (Type.GetType("Mono.Runtime") != null)
                        new Thread(MonoDataReceivedPoll) { IsBackground = true }.Start(m_SerialPort);
                }
                catch (System.Exception )
                {
                    // Also reached when the port is taken between the probe and this open.
                    return DllErrorCode.INTERF_PORT_NOT_AVAILABLE;
                }
                return DllErrorCode.NO_ERROR;
            }
            return DllErrorCode.INTERF_PORT_NOT_AVAILABLE;

        }

        /// <summary>
        /// Opens a throwaway SerialPort with default settings; returns true only when the open and
        /// the later close both succeed, and holds the port for 100 ms in between.
        /// </summary>
        public bool CheckComExistFree(string stCOM)
        {
            bool bCOMExist = false;
            SerialPort serialPort = new SerialPort();
            serialPort.PortName = stCOM;
            try
            {
                serialPort.Open();
                bCOMExist = true;
            }
            catch
            {
                bCOMExist = false;
            }
            System.Threading.Thread.Sleep(100);
            if (serialPort.IsOpen)
            {
                try
                {
                    serialPort.Close();
                    bCOMExist = true;
                }
                catch
                {
                    bCOMExist = false;
                }
            }
            return bCOMExist;
        }

        /// <summary>
        /// True once a firmware-version reply has been parsed since the last Initialize or Close.
        /// </summary>
        public bool IsSupportM360()
        {
            return isSupportM360;
        }
        public bool IsOpened
        {
            get { return m_SerialPort.IsOpen; }
        }

        /// <summary>
        /// Does nothing when the port is not open; closing also ends the Mono poll loop, whose loop
        /// condition is the port being open.
        /// </summary>
        public void Close()
        {
            if (!IsOpened)
                return;
            m_SerialPort.Close();
            bContinuousStatus = false;
            firmwareversion = "";
            isSupportM360 = false;
        }

        void m_SerialPort_ErrorReceived(object sender, SerialErrorReceivedEventArgs e)
        {
            System.Windows.Forms.MessageBox.Show(e.ToString(), "Warning", MessageBoxButtons.OK);
        }



        /// <summary>
        /// Gathers one reply: reads every available byte, waits 50 ms and repeats while more
        /// arrived, so a frame delivered in pieces is parsed whole; e.g. 4 bytes then 3 more within
        /// the wait are stored at offsets 0 and 4 and parsed with count 7. The parse result is
        /// discarded.
        /// </summary>
        private void serialComport_DataReceived(Object sender, SerialDataReceivedEventArgs e)
        {

            int nOffset;
            int nRecBytes;
            int nRecAll;
            if ((sender as SerialPort).BytesToRead > 0)
            {
                buffer = new byte[m_SerialPort.ReadBufferSize];
                nOffset = 0;
                nRecBytes = 0;
                nRecAll = 0;
                do
                {
                    // A port closed mid-gather ends the handler without parsing.
                    if (!m_SerialPort.IsOpen)
                        return;

                    nRecBytes = m_SerialPort.BytesToRead;
                    nRecAll += nRecBytes;
                    if (nRecBytes > 0)
                    {
                        // A reply that would reach the end of the buffer is dropped unparsed;
                        // because of >=, at most Length-1 bytes can be gathered.
                        if (nOffset + nRecBytes >= buffer.Length)
                        {
                            return;
                        }
                        m_SerialPort.Read(buffer, nOffset, nRecBytes);
                        nOffset += nRecBytes;
                    }
                    Thread.Sleep(50);
                    if (!m_SerialPort.IsOpen) return;
                } while (m_SerialPort.BytesToRead > 0);

                CommandParse(buffer, nRecAll);
            }
        }

        /// <summary>
        /// Stands in for DataReceived on Mono: checks every 10 ms and calls the handler directly
        /// with null event args, which the handler never reads.
        /// </summary>
        private void MonoDataReceivedPoll(object port)
        {
            SerialPort sp = (SerialPort)port;
            try
            {
                while (sp.IsOpen)
                {
                    if (sp.BytesToRead > 0)
                        serialComport_DataReceived(sp, null);
                    Thread.Sleep(10);
                }
            }
            catch (Exception)
            {
                // The port was closed between the check and the read; the poll ends with it.
            }
        }

        /// <summary>
        /// Validates a reply and acts on it. Byte 2 is the low length byte, byte 3 the command or
        /// status, byte count-2 the checksum and the last byte is not checked.
        /// </summary>
        public DllErrorCode CommandParse(byte[] reccmdbuf, int count)
        {
            byte bcccode;
            String string_buf;
            if (count == 0)
            {
                return DllErrorCode.NO_RESPONSE;
            }
            // Fewer than 6 bytes cannot hold a header, a status byte, the checksum and the
            // trailing byte.
            if (count < 6)
            {
                return DllErrorCode.DATA_LENGTH_ERROR;
            }

            // The checksum is the XOR of bytes 1 to count-3; for a 6-byte reply, bytes 1 to 3 are
            // XORed and compared with byte 4.
            bcccode = WE_BCC_Encode_M360_LEGIC(reccmdbuf, count - 2);
            if (bcccode != reccmdbuf[count - 2])
            {
                return DllErrorCode.DATA_ERROR;
            }

            // A NAK reply returns before the switch, so RunningCommand is left as it was.
            if ((reccmdbuf[1] == 0) && (reccmdbuf[2] == 2) && (reccmdbuf[3] == 1) && (reccmdbuf[4] == (byte)misc.NAK))
            {
                return DllErrorCode.COMMAND_ERROR;
            }

            switch (RunningCommand)
            {
                case (byte)misc.OnekeyreadCommand:
                    // Zero status bytes mean success; the data is reccmdbuf[2]-2 bytes from index
                    // 5, each written as two uppercase hex digits. A length byte of 6 takes bytes
                    // 5 to 8 and yields 8 characters.
                    if ((reccmdbuf[3] == 0) && (reccmdbuf[4] == 0))
                    {
                        string_buf = "";
                        for (int k = 5; k < (5 + reccmdbuf[2] - 2); k++)
                        {
                            string_buf += String.Format("{0:X2}", reccmdbuf[k]);
                        }
                        SendEmulateKeyboardInput(string_buf);
                        RunningCommand = 0;
                        return DllErrorCode.NO_ERROR;
                    }
                    else
                    {
                        RunningCommand = 0;
                        return DllErrorCode.COMMAND_ERROR;
                    }
                // Takes reccmdbuf[2]-1 bytes from index 4 as characters and skips zero bytes.
                // RunningCommand is not reset, so later frames are read as firmware replies until
                // another command is sent.
                case (byte)misc.GetFirmwareVersionCommand:
                    string_buf = "";
                    for (int k = 4; k < (4 + reccmdbuf[2] - 1); k++)
                    {
                        if (reccmdbuf[k] != 0)
                        {
                            string_buf += Convert.ToChar(reccmdbuf[k]);
                        }
                    }
                    firmwareversion = string_buf;
                    isSupportM360 = true;
                    bContinuousStatus = true;
                    return DllErrorCode.NO_ERROR;

                default:
                    // Clears the first 100 bytes of the array passed in, so the caller's array
                    // must hold at least 100 bytes.
                    for (int k = 0; k < 100; k++)
                    {
                        reccmdbuf[k] = 0x0;
                    }
                    return DllErrorCode.NO_ERROR;
            }
        }



        /// <summary>
        /// Post-processes a scan and emits it. bScanning stays true throughout, even when
        /// bSettingLock suppresses all output, and the beep comes before any filtering.
        /// </summary>
        private void SendEmulateKeyboardInput(String s)
        {
            bScanning = true;
            if (bSettingLock == false)   //stop scanning when subwindow is opened
            {

                beep();

                //Regex Filter
                if (sRegexFilter.IndexOf("^.") != -1)
                {
                    char[] delim = { ',', '}' };
                    String[] filterParts = sRegexFilter.Split(delim);
                    if ((Convert.ToInt16(filterParts[1]) < s.Length) && (Convert.ToInt16(filterParts[1]) != 0))
                    {
                        s = s.Substring(0, Convert.ToInt16(filterParts[1]));
                    }
                }
                else if (sRegexFilter.IndexOf("$") != -1)
                {
                    char[] delim = { ',', '}' };
                    String[] filterParts = sRegexFilter.Split(delim);
                    if ((Convert.ToInt16(filterParts[1]) < s.Length) && (Convert.ToInt16(filterParts[1]) != 0))
                    {
                        s = s.Substring(s.Length - Convert.ToInt16(filterParts[1]), Convert.ToInt16(filterParts[1]));
                    }
                }

                //Regex substitution
                if ((sRegexSubst != "") && (sReplaceWith != ""))
                {
                    s = s.Replace(sRegexSubst, sReplaceWith);
                }


                // Prefix and suffix are added after filtering, so the filter length counts only
                // reader data.
                s = sPrefixText + s;
                s = s + sSuffixText;
                if (bAddTab == true)
                {
                    s = s + "\t";
                }
                if (bAddEnter == true)
                {
                    // The carriage return goes last, after any tab.
                    s = s + "\x0d";
                }
                //For data out put to rs232
                if (iDataOutputType == (int)DATA_OUTPUT.COM && bMessageOutputLock == false)
                {
                    // Encoding.ASCII writes '?' for any character outside ASCII.
                    Byte[] send_buf_convert = Encoding.ASCII.GetBytes(s);
                    try
                    {
                        // An output port number of 0 turns serial output off. The port is opened
                        // for each scan with SerialPort defaults for baud rate and framing, and
                        // closed even when the write fails; a failure is shown, as that scan is lost.
                        if (FormM360.iOutputPortNumber != 0)
                        {
                            using (SerialPort m_SerialPortout = new SerialPort())
                            {
                                m_SerialPortout.PortName = "COM" + FormM360.iOutputPortNumber;
                                m_SerialPortout.Open();
                                m_SerialPortout.Write(send_buf_convert, 0, send_buf_convert.Length);
                                m_SerialPortout.Close();
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("COM" + FormM360.iOutputPortNumber + ": " + ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                //For data out put to keyboard
                else if (iDataOutputType == (int)DATA_OUTPUT.KEYBOARD && bMessageOutputLock == false)
                {
                    //Escape Character
                    s = s.Replace("+", "!@711");//C1 : +
                    s = s.Replace("^", "!@712");//C3 : ^
                    s = s.Replace("%", "!@713");//C5 : %
                    s = s.Replace("(", "!@714");//C9 : (
                    s = s.Replace(")", "!@715");//C9 : )
                    s = s.Replace("{", "!@716");//C9 : {
                    s = s.Replace("}", "!@717");//C9 : }
                    s = s.Replace("~", "!@718");
                    // Placeholders keep replacements from being re-escaped: a direct '{' to '{{}'
                    // followed by '}' to '{}}' would rewrite the brace just inserted. '+', '^',
                    // '%', '(' and ')' become Shift with '=', '6', '5', '9' or '0', and braces and
                    // '~' are wrapped in braces so SendKeys types them literally.
                    s = s.Replace("!@711", "+=");
                    s = s.Replace("!@712", "+6");
                    s = s.Replace("!@713", "+5");
                    s = s.Replace("!@714", "+9");
                    s = s.Replace("!@715", "+0");
                    s = s.Replace("!@716", "{{}");
                    s = s.Replace("!@717", "{}}");
                    s = s.Replace("!@718", "{~}");

                    // Using keyboard simulation
                    System.Windows.Forms.SendKeys.SendWait(s);


                }
                else
                {
                    // Using clipboard function.
                    ClipboardThread ct = new ClipboardThread(s);

                    // Clipboard calls need an STA thread, and the serial event thread is not one,
                    // so a dedicated STA thread sets the text.
                    Thread clipboardthread = new Thread(new ThreadStart(ct.SetClipboardText));
                    clipboardthread.SetApartmentState(ApartmentState.STA);
                    clipboardthread.Start();
                    // Other programs are told only once the clipboard thread has stored the text.
                    clipboardthread.Join();
                    // 0xffff is the Win32 broadcast handle, so msg_api with wParam 0x60 goes to
                    // all top-level windows.
                    User32DLL.SendNotifyMessage(0xffff, msg_api, 0x60, 0);
                }
            }
            // Cleared only after output, including any clipboard thread and broadcast, has
            // finished.
            bScanning = false;
        }

        /// <summary>
        /// SoundPlayer.Play returns at once and plays in the background; load and play errors are
        /// ignored.
        /// </summary>
        private void beep()
        {
            if (bSoundEnable == true)
            {
                try
                {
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
        /// Builds the second frame format: 0x01, 'S', 0x30, 0x31, two command characters, 0x02,
        /// 0x03 and a WE_BCC_Encode checksum over those 8 bytes, 9 bytes in all. The sCommand
        /// parameter hides the field and needs at least two characters below 256. RunningCommand is
        /// left unchanged.
        /// </summary>
        public DllErrorCode WriteCommand(String sCommand)
        {
            if (!IsOpened)
            {
                return DllErrorCode.INVALID_OPEN;
            }

            nBytesInSendBuffer = 0;
            sendcmdbuf[nBytesInSendBuffer++] = 1;
            sendcmdbuf[nBytesInSendBuffer++] = (byte)'S';
            sendcmdbuf[nBytesInSendBuffer++] = 0x30;
            sendcmdbuf[nBytesInSendBuffer++] = 0x31;
            sendcmdbuf[nBytesInSendBuffer++] = System.Convert.ToByte(sCommand[0]);
            sendcmdbuf[nBytesInSendBuffer++] = System.Convert.ToByte(sCommand[1]);
            sendcmdbuf[nBytesInSendBuffer++] = 2;
            sendcmdbuf[nBytesInSendBuffer++] = 3;
            byte bcccode = WE_BCC_Encode(sendcmdbuf, (int)nBytesInSendBuffer);
            sendcmdbuf[nBytesInSendBuffer++] = bcccode;
            m_SerialPort.Write(sendcmdbuf, 0, (int)nBytesInSendBuffer);

            return DllErrorCode.NO_ERROR;
        }

        /// <summary>
        /// wParam of the WM_RFID message that switches the reader's power; lParam is an OnOff value.
        /// </summary>
        public const int PowerControl = 0x05;

        public enum OnOff
        {
            OFF = 0,
            ON = 1
        }

        /// <summary>
        /// Values of iDataOutputType, in the order of the "Output to" combo box.
        /// </summary>
        public enum DATA_OUTPUT
        {
            KEYBOARD = 0,
            UI = 1,
            COM = 2
        }

        /// <summary>
        /// Values of iOutputType: combo indices 0 to 2 as they are, 3 and 4 mapped to 11 and 12.
        /// </summary>
        public enum OUTPUT_TYPE
        {
            DEFAULT_CODE = 0,
            TYPEA_ISO14443_3A_PAGE = 1,
            ISO15693 = 2,
            TYPEA_ISO14443_3A_PAGE_WRITE = 11,
            ISO15693_WRITE = 12
        }

        /// <summary>
        /// Command bytes placed at index 3 of 0xAA frames and compared with RunningCommand; NAK is
        /// matched at index 4 of an error reply.
        /// </summary>
        enum misc
        {
            GetFirmwareVersionCommand = 0x86,
            SetBaudrateCommand = 0x81,
            AutoSearchCommand = 0x40,
            OnekeyreadCommand = 0x25,
            NAK = 0x83
        }

        /// <summary>
        /// Sends AA 00 01 86, the checksum and BB; the checksum skips the leading 0xAA, so it is
        /// 00^01^86 = 87. firmwareversion changes only once the reply is parsed, not when this
        /// returns.
        /// </summary>
        public DllErrorCode GetFirmwareVersion()
        {
            if (!IsOpened)
            {
                return DllErrorCode.INVALID_OPEN;
            }


            RunningCommand = (byte)misc.GetFirmwareVersionCommand;

            nBytesInSendBuffer = 0;
            sendcmdbuf[nBytesInSendBuffer++] = 0xAA;//MSB
            sendcmdbuf[nBytesInSendBuffer++] = 0;
            sendcmdbuf[nBytesInSendBuffer++] = 1;
            sendcmdbuf[nBytesInSendBuffer++] = RunningCommand;//LSB
            byte bcccode = WE_BCC_Encode_M360_LEGIC(sendcmdbuf, (int)nBytesInSendBuffer);
            sendcmdbuf[nBytesInSendBuffer++] = bcccode;
            sendcmdbuf[nBytesInSendBuffer++] = 0xBB;
            m_SerialPort.Write(sendcmdbuf, 0, (int)nBytesInSendBuffer);

            return DllErrorCode.NO_ERROR;
        }



        /// <summary>
        /// The byte goes to the device unchanged; m_SerialPort keeps its rate, so Initialize must
        /// be called again with the new one. Its reply falls to the default parse branch.
        /// </summary>
        public DllErrorCode SetBaudrate(byte baudrate)
        {
            if (!IsOpened)
            {
                return DllErrorCode.INVALID_OPEN;
            }

            RunningCommand = (byte)misc.SetBaudrateCommand;
            nBytesInSendBuffer = 0;
            sendcmdbuf[nBytesInSendBuffer++] = 0xAA;//MSB
            sendcmdbuf[nBytesInSendBuffer++] = 0;
            sendcmdbuf[nBytesInSendBuffer++] = 2;
            sendcmdbuf[nBytesInSendBuffer++] = RunningCommand;//LSB
            sendcmdbuf[nBytesInSendBuffer++] = baudrate;
            byte bcccode = WE_BCC_Encode_M360_LEGIC(sendcmdbuf, (int)nBytesInSendBuffer);
            sendcmdbuf[nBytesInSendBuffer++] = bcccode;
            sendcmdbuf[nBytesInSendBuffer++] = 0xBB;
            m_SerialPort.Write(sendcmdbuf, 0, (int)nBytesInSendBuffer);
            return DllErrorCode.NO_ERROR;
        }

        /// <summary>
        /// Same shape as the firmware request with command 0x40; its reply falls to the default
        /// parse branch.
        /// </summary>
        public DllErrorCode SetAutoSearch()
        {
            if (!IsOpened)
            {
                return DllErrorCode.INVALID_OPEN;
            }
            RunningCommand = (byte)misc.AutoSearchCommand;
            nBytesInSendBuffer = 0;
            sendcmdbuf[nBytesInSendBuffer++] = 0xAA;//MSB
            sendcmdbuf[nBytesInSendBuffer++] = 0;
            sendcmdbuf[nBytesInSendBuffer++] = 1;
            sendcmdbuf[nBytesInSendBuffer++] = RunningCommand;//LSB
            byte bcccode = WE_BCC_Encode_M360_LEGIC(sendcmdbuf, (int)nBytesInSendBuffer);
            sendcmdbuf[nBytesInSendBuffer++] = bcccode;
            sendcmdbuf[nBytesInSendBuffer++] = 0xBB;
            m_SerialPort.Write(sendcmdbuf, 0, (int)nBytesInSendBuffer);

            return DllErrorCode.NO_ERROR;
        }

        /// <summary>
        /// The length byte 3 covers the command and its two parameter bytes; the reply takes the
        /// card-data branch of CommandParse.
        /// </summary>
        public DllErrorCode OnceRead()
        {
            if (!IsOpened)
            {
                return DllErrorCode.INVALID_OPEN;
            }
            RunningCommand = (byte)misc.OnekeyreadCommand;

            nBytesInSendBuffer = 0;
            sendcmdbuf[nBytesInSendBuffer++] = 0xAA;//MSB
            sendcmdbuf[nBytesInSendBuffer++] = 0;
            sendcmdbuf[nBytesInSendBuffer++] = 3;
            sendcmdbuf[nBytesInSendBuffer++] = RunningCommand;//LSB
            sendcmdbuf[nBytesInSendBuffer++] = 0x26;
            sendcmdbuf[nBytesInSendBuffer++] = 0x00;
            byte bcccode = WE_BCC_Encode_M360_LEGIC(sendcmdbuf, (int)nBytesInSendBuffer);
            sendcmdbuf[nBytesInSendBuffer++] = bcccode;
            sendcmdbuf[nBytesInSendBuffer++] = 0xBB;
            m_SerialPort.Write(sendcmdbuf, 0, (int)nBytesInSendBuffer);

            return DllErrorCode.NO_ERROR;
        }

        /// <summary>
        /// Type 0 allows blocks 0 to 63 with code "1020", type 1 blocks 0 to 11 with "1030", and
        /// type 2 blocks 0 to 27 with "1060". The block is sent as two hex digits, so block 10
        /// becomes "0A". The frame is 15 bytes, with the checksum over the first 14.
        /// </summary>
        public DllErrorCode read_block_iso15693(int type, int block)
        {
            // iOutputType and sCommand are set before the checks, so they change even when an
            // error is returned.
            iOutputType = (int)OUTPUT_TYPE.ISO15693;
            sCommand = "K9";
            sCommandC1C2 = "";

            if (!IsOpened)
            {
                return DllErrorCode.INVALID_OPEN;
            }

            if ((block >= 64) && (type == 0))
            {
                return DllErrorCode.COMMAND_ERROR;
            }

            if ((block >= 12) && (type == 1))
            {
                return DllErrorCode.COMMAND_ERROR;
            }

            if ((block >= 28) && (type == 2))
            {
                return DllErrorCode.COMMAND_ERROR;
            }

            switch (type)
            {
                case 0: sCommandC1C2 = "1020";
                    break;
                case 1: sCommandC1C2 = "1030";
                    break;
                case 2: sCommandC1C2 = "1060";
                    break;
            }

            sendcmdbuf[0] = 1;
            sendcmdbuf[1] = (byte)'S';
            sendcmdbuf[2] = 0x30;
            sendcmdbuf[3] = 0x31;
            sendcmdbuf[4] = System.Convert.ToByte(sCommand[0]);
            sendcmdbuf[5] = System.Convert.ToByte(sCommand[1]);
            sendcmdbuf[6] = 2;
            sendcmdbuf[7] = System.Convert.ToByte(sCommandC1C2[0]);
            sendcmdbuf[8] = System.Convert.ToByte(sCommandC1C2[1]);
            sendcmdbuf[9] = System.Convert.ToByte(sCommandC1C2[2]);
            sendcmdbuf[10] = System.Convert.ToByte(sCommandC1C2[3]);
            // BitConverter.ToString of one byte gives two uppercase hex digits, e.g. 27 gives
            // "1B".
            byte[] bytes = new byte[1] { (byte)block };
            String sParam = BitConverter.ToString(bytes);
            sendcmdbuf[11] = System.Convert.ToByte(sParam[0]);
            sendcmdbuf[12] = System.Convert.ToByte(sParam[1]);
            sendcmdbuf[13] = 3;
            byte bcccode = WE_BCC_Encode(sendcmdbuf, 14);
            sendcmdbuf[14] = bcccode;
            m_SerialPort.Write(sendcmdbuf, 0, 15);

            return DllErrorCode.NO_ERROR;
        }

        /// <summary>
        /// Same frame as read_block_iso15693 with "20xx" codes and writedata appended one byte per
        /// character. 13 header bytes plus data, 0x03 and checksum must fit in 100, so writedata
        /// can hold at most 85 characters, each below 256.
        /// </summary>
        public DllErrorCode write_block_iso15693(int type, int block, String writedata)
        {
            iOutputType = (int)OUTPUT_TYPE.ISO15693_WRITE;

            sCommand = "K9";
            sCommandC1C2 = "";

            if (!IsOpened)
            {
                return DllErrorCode.INVALID_OPEN;
            }
            if ((block >= 64) && (type == 0))
            {
                return DllErrorCode.COMMAND_ERROR;
            }

            if ((block >= 12) && (type == 1))
            {
                return DllErrorCode.COMMAND_ERROR;
            }

            if ((block >= 28) && (type == 2))
            {
                return DllErrorCode.COMMAND_ERROR;
            }

            switch (type)
            {
                case 0: sCommandC1C2 = "2020";
                    break;
                case 1: sCommandC1C2 = "2030";
                    break;
                case 2: sCommandC1C2 = "2060";
                    break;
            }
            nBytesInSendBuffer = 0;
            sendcmdbuf[nBytesInSendBuffer++] = 1;
            sendcmdbuf[nBytesInSendBuffer++] = (byte)'S';
            sendcmdbuf[nBytesInSendBuffer++] = 0x30;
            sendcmdbuf[nBytesInSendBuffer++] = 0x31;
            sendcmdbuf[nBytesInSendBuffer++] = System.Convert.ToByte(sCommand[0]);
            sendcmdbuf[nBytesInSendBuffer++] = System.Convert.ToByte(sCommand[1]);
            sendcmdbuf[nBytesInSendBuffer++] = 2;
            sendcmdbuf[nBytesInSendBuffer++] = System.Convert.ToByte(sCommandC1C2[0]);
            sendcmdbuf[nBytesInSendBuffer++] = System.Convert.ToByte(sCommandC1C2[1]);
            sendcmdbuf[nBytesInSendBuffer++] = System.Convert.ToByte(sCommandC1C2[2]);
            sendcmdbuf[nBytesInSendBuffer++] = System.Convert.ToByte(sCommandC1C2[3]);
            byte[] bytes = new byte[1] { (byte)block };
            String sParam = BitConverter.ToString(bytes);
            sendcmdbuf[nBytesInSendBuffer++] = System.Convert.ToByte(sParam[0]);
            sendcmdbuf[nBytesInSendBuffer++] = System.Convert.ToByte(sParam[1]);
            for (int i = 0; i < writedata.Length; i++)
            {
                sendcmdbuf[nBytesInSendBuffer++] = System.Convert.ToByte(writedata[i]);
            }
            sendcmdbuf[nBytesInSendBuffer++] = 3;
            byte bcccode = WE_BCC_Encode(sendcmdbuf, (int)nBytesInSendBuffer);
            sendcmdbuf[nBytesInSendBuffer++] = bcccode;
            m_SerialPort.Write(sendcmdbuf, 0, (int)nBytesInSendBuffer);

            return DllErrorCode.NO_ERROR;
        }

        /// <summary>
        /// Command "K0" with 'M' and the block as two hex digits; blocks 0 to 63 give a 12-byte
        /// frame with the checksum over the first 11.
        /// </summary>
        public DllErrorCode ReadDataPageBlock(int block)
        {
            iOutputType = (int)OUTPUT_TYPE.TYPEA_ISO14443_3A_PAGE;
            sCommand = "K0";

            if (!IsOpened)
            {
                return DllErrorCode.INVALID_OPEN;
            }
            if (block >= 64)
            {
                return DllErrorCode.COMMAND_ERROR;
            }

            sendcmdbuf[0] = 1;
            sendcmdbuf[1] = 0x53;
            sendcmdbuf[2] = 0x30;
            sendcmdbuf[3] = 0x31;
            sendcmdbuf[4] = System.Convert.ToByte(sCommand[0]);
            sendcmdbuf[5] = System.Convert.ToByte(sCommand[1]);
            sendcmdbuf[6] = 0x2;
            sendcmdbuf[7] = System.Convert.ToByte('M');
            byte[] bytes = new byte[1] { (byte)block };
            String sParam = BitConverter.ToString(bytes);
            sendcmdbuf[8] = System.Convert.ToByte(sParam[0]);
            sendcmdbuf[9] = System.Convert.ToByte(sParam[1]);
            sendcmdbuf[10] = 0x03;
            byte bcccode = WE_BCC_Encode(sendcmdbuf, 11);
            sendcmdbuf[11] = bcccode;
            m_SerialPort.Write(sendcmdbuf, 0, 12);

            return DllErrorCode.NO_ERROR;
        }

        /// <summary>
        /// Like ReadDataPageBlock with "K1" and writedata appended; 10 header bytes plus data, 0x03
        /// and checksum leave room for at most 88 characters.
        /// </summary>
        public DllErrorCode WriteDataPageBlock(int block, String writedata)
        {
            iOutputType = (int)OUTPUT_TYPE.TYPEA_ISO14443_3A_PAGE_WRITE;
            sCommand = "K1";


            if (!IsOpened)
            {
                return DllErrorCode.INVALID_OPEN;
            }
            if (block >= 64)
            {
                return DllErrorCode.COMMAND_ERROR;
            }


            nBytesInSendBuffer = 0;
            sendcmdbuf[nBytesInSendBuffer++] = 1;
            sendcmdbuf[nBytesInSendBuffer++] = 0x53;
            sendcmdbuf[nBytesInSendBuffer++] = 0x30;
            sendcmdbuf[nBytesInSendBuffer++] = 0x31;
            sendcmdbuf[nBytesInSendBuffer++] = System.Convert.ToByte(sCommand[0]);
            sendcmdbuf[nBytesInSendBuffer++] = System.Convert.ToByte(sCommand[1]);
            sendcmdbuf[nBytesInSendBuffer++] = 0x2;
            sendcmdbuf[nBytesInSendBuffer++] = System.Convert.ToByte('M');
            byte[] bytes = new byte[1] { (byte)block };
            String sParam = BitConverter.ToString(bytes);
            sendcmdbuf[nBytesInSendBuffer++] = System.Convert.ToByte(sParam[0]);
            sendcmdbuf[nBytesInSendBuffer++] = System.Convert.ToByte(sParam[1]);
            for (int i = 0; i < writedata.Length; i++)
            {
                sendcmdbuf[nBytesInSendBuffer++] = System.Convert.ToByte(writedata[i]);
            }
            sendcmdbuf[nBytesInSendBuffer++] = 0x03;
            byte bcccode = WE_BCC_Encode(sendcmdbuf, (int)nBytesInSendBuffer);
            sendcmdbuf[nBytesInSendBuffer++] = bcccode;
            m_SerialPort.Write(sendcmdbuf, 0, (int)nBytesInSendBuffer);
            return DllErrorCode.NO_ERROR;
        }
        /// <summary>
        /// Replaces every "nn" with a newline, so "IDnn" becomes "ID\n"; substitution, filter, tab
        /// and Enter settings are left as they were.
        /// </summary>
        public void SetFormat(String prefix, String suffix)
        {
            if (prefix.IndexOf("nn") >= 0)
            {
                sPrefixText = prefix.Replace("nn", "\n");
            }
            else
            {
                sPrefixText = prefix;
            }

            if (suffix.IndexOf("nn") >= 0)
            {
                sSuffixText = suffix.Replace("nn", "\n");
            }
            else
            {
                sSuffixText = suffix;
            }
        }
        /// <summary>
        /// Stores prefix and suffix as given, with no "nn" conversion. Enter and tab are on only
        /// for the exact string "True", as bool.ToString produces; "true" or anything else turns
        /// them off.
        /// </summary>
        public void SetFormat(String prefix, String suffix, string regexSubst, string replaceWith, String enter, String tab, String filter)
        {
            sPrefixText = prefix;
            sSuffixText = suffix;
            sRegexSubst = regexSubst;
            sReplaceWith = replaceWith;
            sRegexFilter = filter;
            if (enter == "True")
            {
                bAddEnter = true;
            }
            else
            {
                bAddEnter = false;
            }
            if (tab == "True")
            {
                bAddTab = true;
            }
            else
            {
                bAddTab = false;
            }

        }

        /// <summary>
        /// XOR of bytes 0 to usDataLen-1, used for the 0x01 frames; an XOR of 0x03 yields 0x23, and
        /// one of 0x41 yields 0x61.
        /// </summary>
        private byte WE_BCC_Encode(byte[] puchMsg, int usDataLen)
        {
            byte uchBCC = 0;    /* BCC キャラクタ */
            for (int i = 0; i < usDataLen; i++)
            {
                uchBCC ^= puchMsg[i];
            }
            uchBCC |= 0x20;     /* Bit_5 常にON */
            return uchBCC;
        }

        /// <summary>
        /// XOR starting at index 1, so the frame's first byte is excluded and no bit is forced; it
        /// both signs 0xAA frames and checks replies.
        /// </summary>
        private byte WE_BCC_Encode_M360_LEGIC(byte[] puchMsg, int usDataLen)
        {
            byte uchBCC = 0;    /* BCC キャラクタ */
            for (int i = 1; i < usDataLen; i++)
            {
                uchBCC ^= puchMsg[i];
            }
            return uchBCC;
        }
    }

    /// <summary>
    /// Carries the text into the STA clipboard thread, since ThreadStart takes no arguments.
    /// </summary>
    class ClipboardThread
    {
        string textToCopy;
        public ClipboardThread(string textToCopy)
        {
            this.textToCopy = textToCopy;
        }

        public void SetClipboardText()
        {
            Clipboard.SetText(textToCopy);
        }
    }

    class ScreenDLL
    {
        #region Fields

        const int LOGPIXELSX = 88;
        const int LOGPIXELSY = 90;

        #endregion

        #region External Function Imports

        [DllImport("user32.dll")]
        static extern bool SetProcessDPIAware();

        [DllImport("user32.dll")]
        private static extern IntPtr GetDC(HandleRef hWnd);

        [DllImport("user32.dll")]
        private static extern int ReleaseDC(IntPtr hWnd, IntPtr hDC);

        [DllImport("gdi32.dll")]
        private static extern int GetDeviceCaps(IntPtr hdc, int nIndex);

        #endregion

        #region Methods

        /// <summary>
        /// Maps the horizontal DPI to a scale percentage: 96 gives 100, 120 gives 125, and any
        /// other value, e.g. 144 or 192, gives 150.
        /// </summary>
        public static int KeepOriginDPI()
        {
            int dpi = _DpiX;
            int dpiY = _DpiY;
            float scale = (dpi == 96 ? 1 : (dpi == 120 ? 1.25f : 1.5f));
            return (int)(scale * 100);
        }

        #endregion

        #region Properties

        /// <summary>
        /// From Windows Vista on (major version 6 or higher), the whole process is marked DPI-aware
        /// first so GetDeviceCaps reports the real DPI instead of a scaled 96. The screen DC comes
        /// from a null window handle and is released right after the query.
        /// </summary>
        public static int _DpiX
        {
            get
            {
                if (System.Environment.OSVersion.Version.Major >= 6) SetProcessDPIAware();
                IntPtr hdc = GetDC(new HandleRef(null, IntPtr.Zero));                   //screen dc
                int dpi = GetDeviceCaps(hdc, LOGPIXELSX);                               //current dpi setting
                ReleaseDC(IntPtr.Zero, hdc);
                return dpi;
            }
        }

        /// <summary>
        /// Same query as _DpiX for the vertical axis, with the same process-wide DPI-aware side
        /// effect.
        /// </summary>
        public static int _DpiY
        {
            get
            {
                if (System.Environment.OSVersion.Version.Major >= 6) SetProcessDPIAware();
                IntPtr hdc = GetDC(new HandleRef(null, IntPtr.Zero));                   //screen dc
                int dpi = GetDeviceCaps(hdc, LOGPIXELSY);                               //current dpi setting
                ReleaseDC(IntPtr.Zero, hdc);
                return dpi;
            }
        }

        #endregion
    }

}
