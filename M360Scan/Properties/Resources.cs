using System.Drawing;

namespace M360Scan.Properties
{
    /// <summary>
    /// The two pictures of the power indicator (RFID: power off, G_RFID: power on). The original
    /// images are not in the tree, so both are blank placeholders of the picture box's size.
    /// </summary>
    internal class Resources
    {
        internal static Bitmap RFID
        {
            get { return new Bitmap(48, 53); }
        }

        internal static Bitmap G_RFID
        {
            get { return new Bitmap(48, 53); }
        }
    }
}
