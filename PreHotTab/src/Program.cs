using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.ServiceProcess;
using System.Threading;

namespace PreHotTab
{
    class Program
    {
        #region Constant
        /* Define driver export method */
        [DllImport("WMIO2.dll", EntryPoint = "WinIO_ReadFromECSpace")]
        public static extern bool WinIO_ReadFromECSpace(uint uiAddress, out uint uiValue);
        #endregion

        static void Main(string[] args)
        {
            //Check WMMIO driver install
            if (CheckWMMIODriverInstall() == false)
            {
                //Get HotTab Service pause
                HotTabServicePause();

                //Quit application
                Environment.Exit(1);
            }

            //For Win7
            if (IsWindows7 == true)
                System.Threading.Thread.Sleep(500);


            // A utility that cannot be started ends the process with 1, as a missing driver does.
            if (Process_Execute("Win8Hottab.exe") == false)
                Environment.Exit(1);
        }
               
        #region Helper
        static bool Process_Execute(string appName)
        {
            try
            {
                ProcessStartInfo startInfo = new ProcessStartInfo();

                // The utility is expected to sit beside this executable: the folder of its local
                // path (Location), joined with the platform's separator.
                startInfo.FileName = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), appName);
                Process process = new Process();
                process.StartInfo = startInfo;
                process.Start();
                return true;
            }
            catch
            {
                return false;
            }
        }

        public static bool IsWindows7
        {
            get
            {
                var os = Environment.OSVersion;
                return (os.Platform == PlatformID.Win32NT) && (os.Version.Major == 6) && (os.Version.Minor == 1);
            }
        }
        #endregion
        
        #region Function
        public static bool CheckWMMIODriverInstall()
        {
            uint uiValue;

            // Reads EC addresses 5, 6 and 7 only to prove the driver responds; the values read are
            // discarded.
            bool bResult = WinIO_ReadFromECSpace(5, out uiValue);

            if (bResult == false)
                return false;

            bResult = WinIO_ReadFromECSpace(6, out uiValue);

            if (bResult == false)
                return false;

            bResult = WinIO_ReadFromECSpace(7, out uiValue);

            if (bResult == false)
                return false;

            return true;
        }

        public static void HotTabServicePause()
        {
            // The name passed here must match the installed service name exactly, including the
            // ".exe" suffix, or Status throws InvalidOperationException.
            ServiceController ctrl = new ServiceController("HotTabService.exe");
            ctrl.Refresh();

            // Custom command 201 is sent only to a running service; a stopped or paused service is
            // left untouched.
            if (ctrl.Status == ServiceControllerStatus.Running)
            {
                //Notify Service to pause
                ctrl.ExecuteCommand(201);
            }
        }
        #endregion
    }
}
