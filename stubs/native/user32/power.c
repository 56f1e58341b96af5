/* Stand-in for user32.dll ExitWindowsEx (Windows): ending the session closes every program's
 * windows (WM_CLOSE to every top-level window on the X display) and says so on stderr; the
 * machine itself is not shut down. */
#include <stdio.h>

#define WM_CLOSE 0x0010
#define HWND_BROADCAST 0xFFFF

int PostMessage(int hwnd, int msg, int wparam, int lparam);

int ExitWindowsEx(unsigned int flags, unsigned int reason)
{
    fprintf(stderr, "ExitWindowsEx(0x%x, 0x%x): session ends, windows closed\n", flags, reason);
    return PostMessage(HWND_BROADCAST, WM_CLOSE, 0, 0);
}
