/* Stand-in for user32.dll (Windows): the device context calls around GetDeviceCaps.
 * The screen's DPI is read from the X server by gdi32's GetDeviceCaps, so a DC only names the
 * window (the screen for 0). */

/* X always reports real pixels: every process is DPI-aware. */
int SetProcessDPIAware(void)
{
    return 1;
}

long GetDC(long hwnd)
{
    return hwnd ? hwnd : 1;
}

/* A DC holds nothing here, so releasing it always succeeds. */
int ReleaseDC(long hwnd, long hdc)
{
    return 1;
}
