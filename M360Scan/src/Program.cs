using System;
using System.Windows.Forms;

namespace M360Scan
{
    static class Program
    {
        /// <summary>
        /// FormM360 does all of its set-up in Shown and then hides itself, so it is run as the
        /// main form. STA, because the output box reads the clipboard on the UI thread.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FormM360());
        }
    }
}
