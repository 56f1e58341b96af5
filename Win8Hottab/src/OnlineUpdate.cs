/*
 * Checks a web-hosted text for a newer program version and broadcasts the result as a registered
 * window message. Check takes the URL from updater.ini next to the executable through
 * IniReadValue. CheckLaterVersion downloads the text, finds a Version key after an [UPDATE] line
 * and compares it with the running assembly's version; GetApplicationVersion cuts the remote
 * version to three parts. Check then broadcasts major, minor and build as wParam 0, 1 and 2, then
 * a flag as wParam 4: 1 for newer, or only 0 otherwise.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Security.Principal;
using System.Windows.Forms;
using System.Security.AccessControl;
using System.Text;
using System.Reflection;
using Microsoft.Win32;
using DirectShowLib;
using System.Drawing.Imaging;
using System.ServiceProcess;
using Win8Hottab;
using System.Management;
using System.Net;

namespace Win8Hottab
{
    #region Classes

    class OnlineUpdate
    {
        [DllImport("user32", EntryPoint = "RegisterWindowMessage")]
        [System.Security.SuppressUnmanagedCodeSecurity]
        public static extern int RegisterWindowMessage(string lpString);
        [DllImport("user32", EntryPoint = "SendNotifyMessage")]
        [System.Security.SuppressUnmanagedCodeSecurity]
        public static extern int SendNotifyMessage(int hWnd, int wMsg, int wParam, int lParam);
        [DllImport("kernel32")] //INI
        private static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);

        /// <summary>
        /// RegisterWindowMessage returns the same number for the same string in every process, so
        /// listeners that register "WM_UPDATE" receive these broadcasts.
        /// </summary>
        int msg_update = RegisterWindowMessage("WM_UPDATE");

        /// <summary>
        /// IniReadValue reads from this field; the local named path in Check holds the URL instead.
        /// </summary>
        public string path = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location) + "\\updater.ini"; //Путь к updater.ini
        #region Проверка обновлений

        public OnlineUpdate()
        {
            //Вообще ничего не делаем
        }

        public void Check()
        {
            string LaterVersion;
            string path = IniReadValue("General", "URL");
            if (CheckLaterVersion(path, out LaterVersion))
            {
                string[] version_array = LaterVersion.Split('.');

                // A remote "1.2.3" yields three parts, so the numbers 1, 2 and 3 are sent before
                // the flag.
                if (version_array.Length >= 3)
                {
                    // 0xFFFF is HWND_BROADCAST, so every top-level window gets the message, and
                    // SendNotifyMessage does not wait for windows on other threads.
                    SendNotifyMessage(0xFFFF, msg_update, 0, Convert.ToInt32(version_array[0]));//major
                    SendNotifyMessage(0xFFFF, msg_update, 1, Convert.ToInt32(version_array[1]));//minor
                    SendNotifyMessage(0xFFFF, msg_update, 2, Convert.ToInt32(version_array[2]));//build
                    // The flag goes out after the three parts, telling listeners the numbers just
                    // sent describe a newer version.
                    SendNotifyMessage(0xFFFF, msg_update, 4, 1);
                }
                else
                {
                    SendNotifyMessage(0xFFFF, msg_update, 4, 0);
                }
            }
            else
            {
                SendNotifyMessage(0xFFFF, msg_update, 4, 0);
            }
        }

        bool CheckLaterVersion(string path, out string LaterVersion)
        {
            var result = false;
            // This placeholder is what the caller gets when no Version line is parsed.
            LaterVersion = "Version";
            HttpWebResponse response = null;
            try
            {
                bool Find_UPDATE = false;
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(path);
                response = (HttpWebResponse)request.GetResponse();
                Stream s = response.GetResponseStream();
                StreamReader sr = new StreamReader(s);

                // Once the [UPDATE] line is seen the flag stays set, so every later line is
                // examined, including those under later sections.
                while (sr.EndOfStream == false)
                {
                    //Версия программы выложенной в сети
                    var TempString = sr.ReadLine();
                    if (TempString.ToUpper() == "[UPDATE]")
                    {
                        Find_UPDATE = true;
                    }
                    else if (Find_UPDATE)
                    {
                        // Removing spaces lets "Version = 1.2.3" split into "Version" and "1.2.3";
                        // the key check ignores case.
                        TempString = TempString.Replace(" ", "");
                        var VersionArray = TempString.Split('=');
                        if (VersionArray.Length >= 2)
                        {
                            if (VersionArray[0].ToUpper() == "VERSION")
                            {
                                System.Version CurrentVersion = Assembly.GetExecutingAssembly().GetName().Version;
                                // Text that System.Version cannot parse, such as "1" or "abc",
                                // throws; the empty catch ends the scan and the method returns
                                // result as it stood.
                                System.Version LaterNewsVersion = new System.Version(VersionArray[1]);
                                LaterVersion = GetApplicationVersion(LaterNewsVersion);
                                var comparison_result = CurrentVersion.CompareTo(LaterNewsVersion);
                                if (comparison_result > 0)
                                {
                                    //Текущая версия новее
                                }
                                else if (comparison_result < 0)
                                {
                                    result = true;
                                }
                                else
                                {
                                    //Версии одинаковы
                                }
                            }
                        }
                    }
                }
                sr.Close();
            }
            catch
            {
            }
            finally
            {
                // The response, and with it its stream, is closed even when reading it throws.
                if (response != null)
                    response.Close();
            }
            return result;
        }
        private string GetApplicationVersion(System.Version ver)
        {
            char[] chars;
            string[] text;
            chars = new char[1] { '.' };
            text = ver.ToString().Split(chars);
            // A version built from two parts has no text[2]; its build is taken as 0.
            return "" + text[0] + "." + text[1] + "." + (text.Length > 2 ? text[2] : "0");
        }
        #endregion Проверка обновлений

        #region INI
        /// <summary>
        /// Values longer than the 255-character buffer are cut off by GetPrivateProfileString.
        /// </summary>
        public string IniReadValue(string Section, string Key)
        {   // чтение параметра из ini файла
            var temp = new StringBuilder(255);
            GetPrivateProfileString(Section, Key, "", temp, 255, path);
            return temp.ToString();
        }
        #endregion INI
    }

    #endregion Classes
}
