namespace Win8Hottab.Properties
{
    /// <summary>
    /// The bar's images. The pictures themselves are not part of the source, so each name
    /// gives a blank (transparent) placeholder of the same kind.
    /// </summary>
    internal class Resources
    {
        private static System.Drawing.Bitmap Blank()
        {
            return new System.Drawing.Bitmap(48, 48);
        }

        internal static System.Drawing.Bitmap Auto_Rotation { get { return Blank(); } }
        internal static System.Drawing.Bitmap BarCodeReader { get { return Blank(); } }
        internal static System.Drawing.Bitmap Bbat { get { return Blank(); } }
        internal static System.Drawing.Bitmap Bbat01 { get { return Blank(); } }
        internal static System.Drawing.Bitmap Bbat1001 { get { return Blank(); } }
        internal static System.Drawing.Bitmap Bbat251 { get { return Blank(); } }
        internal static System.Drawing.Bitmap Bbat501 { get { return Blank(); } }
        internal static System.Drawing.Bitmap Bbat751 { get { return Blank(); } }
        internal static System.Drawing.Bitmap Brighness { get { return Blank(); } }
        internal static System.Drawing.Bitmap Caculator { get { return Blank(); } }
        internal static System.Drawing.Bitmap Camera0 { get { return Blank(); } }
        internal static System.Drawing.Bitmap Cancel { get { return Blank(); } }
        internal static System.Drawing.Bitmap Delete { get { return Blank(); } }
        internal static System.Drawing.Bitmap Device { get { return Blank(); } }
        internal static System.Drawing.Bitmap Down { get { return Blank(); } }
        internal static System.Drawing.Bitmap EN_CameraLight_OFF_2 { get { return Blank(); } }
        internal static System.Drawing.Bitmap EN_CameraLight_ON_2 { get { return Blank(); } }
        internal static System.Drawing.Bitmap EN_CameraLight_PhotoLight_2 { get { return Blank(); } }
        internal static System.Drawing.Bitmap EN_CameraPicture2 { get { return Blank(); } }
        internal static System.Drawing.Bitmap EN_CameraPicture_off { get { return Blank(); } }
        internal static System.Drawing.Bitmap EN_CameraSetting2 { get { return Blank(); } }
        internal static System.Drawing.Bitmap EN_CameraSetting2_Disable { get { return Blank(); } }
        internal static System.Drawing.Bitmap EN_CameraSwitch2 { get { return Blank(); } }
        internal static System.Drawing.Bitmap EN_CameraSwitch2_Disable { get { return Blank(); } }
        internal static System.Drawing.Bitmap EN_CameraVideoStart { get { return Blank(); } }
        internal static System.Drawing.Bitmap EN_CameraVideoStop { get { return Blank(); } }
        internal static System.Drawing.Bitmap EN_Camera_1024x768 { get { return Blank(); } }
        internal static System.Drawing.Bitmap EN_Camera_1600x1200 { get { return Blank(); } }
        internal static System.Drawing.Bitmap EN_Camera_1920x1080 { get { return Blank(); } }
        internal static System.Drawing.Bitmap EN_Camera_2048x1536 { get { return Blank(); } }
        internal static System.Drawing.Bitmap EN_Camera_2592x1944 { get { return Blank(); } }
        internal static System.Drawing.Bitmap EN_Camera_640x480 { get { return Blank(); } }
        internal static System.Drawing.Bitmap EN_Camera_640x480_Disable { get { return Blank(); } }
        internal static System.Drawing.Bitmap EN_Camera_Camera_to_Video { get { return Blank(); } }
        internal static System.Drawing.Bitmap EN_Camera_Close2 { get { return Blank(); } }
        internal static System.Drawing.Bitmap EN_Camera_Delete { get { return Blank(); } }
        internal static System.Drawing.Bitmap EN_Camera_FolderOpen { get { return Blank(); } }
        internal static System.Drawing.Bitmap EN_Camera_Return { get { return Blank(); } }
        internal static System.Drawing.Bitmap EN_Camera_Video_to_Camera { get { return Blank(); } }
        internal static System.Drawing.Bitmap EN_Delete_X { get { return Blank(); } }
        internal static System.Drawing.Bitmap G_BarCodeReader { get { return Blank(); } }
        internal static System.Drawing.Bitmap G_Brighness { get { return Blank(); } }
        internal static System.Drawing.Bitmap G_Caculator { get { return Blank(); } }
        internal static System.Drawing.Bitmap G_Camera { get { return Blank(); } }
        internal static System.Drawing.Bitmap G_IE { get { return Blank(); } }
        internal static System.Drawing.Bitmap G_KeyLock { get { return Blank(); } }
        internal static System.Drawing.Bitmap G_Long_Press { get { return Blank(); } }
        internal static System.Drawing.Bitmap G_NO_Volume { get { return Blank(); } }
        internal static System.Drawing.Bitmap G_None { get { return Blank(); } }
        internal static System.Drawing.Bitmap G_Rotation { get { return Blank(); } }
        internal static System.Drawing.Bitmap G_Short_Press { get { return Blank(); } }
        internal static System.Drawing.Bitmap G_TouchSet { get { return Blank(); } }
        internal static System.Drawing.Bitmap G_Volume { get { return Blank(); } }
        internal static System.Drawing.Bitmap G_notepad { get { return Blank(); } }
        internal static System.Drawing.Bitmap IE { get { return Blank(); } }
        internal static System.Drawing.Bitmap KeyLock { get { return Blank(); } }
        internal static System.Drawing.Bitmap Left { get { return Blank(); } }
        internal static System.Drawing.Bitmap Long_Press { get { return Blank(); } }
        internal static System.Drawing.Bitmap NDown { get { return Blank(); } }
        internal static System.Drawing.Bitmap NLeft { get { return Blank(); } }
        internal static System.Drawing.Bitmap NO_Volume { get { return Blank(); } }
        internal static System.Drawing.Bitmap NRight { get { return Blank(); } }
        internal static System.Drawing.Bitmap NUp { get { return Blank(); } }
        internal static System.Drawing.Bitmap None { get { return Blank(); } }
        internal static System.Drawing.Bitmap Rbat { get { return Blank(); } }
        internal static System.Drawing.Bitmap Rbat0 { get { return Blank(); } }
        internal static System.Drawing.Bitmap Rbat100 { get { return Blank(); } }
        internal static System.Drawing.Bitmap Rbat25 { get { return Blank(); } }
        internal static System.Drawing.Bitmap Rbat50 { get { return Blank(); } }
        internal static System.Drawing.Bitmap Rbat75 { get { return Blank(); } }
        internal static System.Drawing.Bitmap Redbat { get { return Blank(); } }
        internal static System.Drawing.Bitmap Right { get { return Blank(); } }
        internal static System.Drawing.Bitmap Rotation { get { return Blank(); } }
        internal static System.Drawing.Bitmap Settings { get { return Blank(); } }
        internal static System.Drawing.Bitmap ShortCut { get { return Blank(); } }
        internal static System.Drawing.Bitmap Short_Press { get { return Blank(); } }
        internal static System.Drawing.Bitmap TouchMode0 { get { return Blank(); } }
        internal static System.Drawing.Bitmap TouchSet { get { return Blank(); } }
        internal static System.Drawing.Bitmap Up { get { return Blank(); } }
        internal static System.Drawing.Bitmap Volume { get { return Blank(); } }
        internal static System.Drawing.Bitmap WhiteLine { get { return Blank(); } }
        internal static System.Drawing.Bitmap function { get { return Blank(); } }
        internal static System.Drawing.Bitmap magnify { get { return Blank(); } }
        internal static System.Drawing.Bitmap notepad { get { return Blank(); } }
    }
}
