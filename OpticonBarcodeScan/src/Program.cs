using System;
using System.Windows.Forms;

namespace OpticonBarcodeScan
{
    static class Program
    {
        /// <summary>
        /// The window stays hidden; Win8Hottab drives it with WM_BARCODE broadcasts.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FormOpticonBarcode());
        }
    }
}
