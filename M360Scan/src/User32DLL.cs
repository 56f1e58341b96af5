using System.Runtime.InteropServices;

/// <summary>
/// The user32 calls that M360Scan and OpticonBarcodeScan use to talk to the other HotTab programs:
/// a message number registered by name, broadcast to every top-level window (hWnd 0xFFFF).
/// </summary>
public static class User32DLL
{
    [DllImport("user32", EntryPoint = "RegisterWindowMessage")]
    public static extern int RegisterWindowMessage(string lpString);

    [DllImport("user32", EntryPoint = "SendNotifyMessage")]
    public static extern int SendNotifyMessage(int hWnd, int msg, int wParam, int lParam);
}
