using System.Runtime.InteropServices;

namespace Win8Hottab
{
    /// <summary>
    /// The camera module's own DLL: the flash LED of the FANGTEK camera module.
    /// </summary>
    public static class FangtecCameraDLL
    {
        /// <summary>Releases the camera module.</summary>
        [DllImport("FangtecCamera.dll")]
        public static extern int ALC_UnInitialization();

        /// <summary>Turns the flash LED on (1) or off (0).</summary>
        [DllImport("FangtecCamera.dll")]
        public static extern int Flash(int on);
    }
}
