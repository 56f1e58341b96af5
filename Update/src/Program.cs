using System;
using System.Diagnostics;

namespace Update
{
    class Program
    {
        static void Main(string[] args)
        {
            // Exactly one argument becomes the script path, so "x.bat" starts X.BAT; none or
            // several fall through to "_update.bat".
            switch(args.Length)
            {
            case 0:
                break;
            case 1:
                Call_Argument_bat(args);
                return;
            default: 
                break;
            } 

            Call_Update_bat("_update.bat");

            return;
        }

        private static void Call_Update_bat(string path)
        {
            Process proc = null;

            try
            {
                proc = new Process();

                // An empty working directory keeps the script in this process's current directory.
                proc.StartInfo.WorkingDirectory = "";
                proc.StartInfo.FileName = path;
                // A batch script splits this on spaces, seeing %1 as C-Sharp and %3 as
                // application.
                proc.StartInfo.Arguments = "C-Sharp Console application";     //this is argument
                proc.StartInfo.CreateNoWindow = false;
                proc.Start();
                // Blocks until the script ends.
                proc.WaitForExit();
            }
            catch (Exception e)
            {
                // A script that cannot be started is printed and ends the process with 1.
                Console.WriteLine("Exception Occurred :{0},{1}", e.Message, e.StackTrace);
                Environment.ExitCode = 1;
            }
        }

        private static void Call_Argument_bat(string[] args)
        {
            // The path is uppercased before use.
            Call_Update_bat( args[0].ToUpper() );
        }
    }
}
