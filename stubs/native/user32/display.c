/* Stand-in for user32.dll display settings (Windows): EnumDisplaySettingsA / ChangeDisplaySettingsA
 * for the current mode of the primary display. The mode is the X screen's size and depth; the
 * display orientation (0-3 = 0/90/180/270 degrees) is kept as the X root window property
 * "_WIN_DISPLAY_ORIENTATION", so every program on the display sees it; width and height change
 * places in portrait. A change is announced to every top-level window with WM_DISPLAYCHANGE,
 * as Windows does. */
#include <string.h>
#include <X11/Xatom.h>
#include "user32/user32.h"

#define ENUM_CURRENT_SETTINGS (-1)
#define DM_DISPLAYORIENTATION 0x00000080
#define DM_BITSPERPEL 0x00040000
#define DM_PELSWIDTH 0x00080000
#define DM_PELSHEIGHT 0x00100000
#define DISP_CHANGE_SUCCESSFUL 0
#define DISP_CHANGE_FAILED (-1)
#define DISP_CHANGE_BADMODE (-2)
#define WM_DISPLAYCHANGE 0x007E
#define HWND_BROADCAST 0xFFFF

int PostMessage(int hwnd, int msg, int wparam, int lparam);

typedef struct {
    char dmDeviceName[32];
    short dmSpecVersion, dmDriverVersion, dmSize, dmDriverExtra;
    int dmFields;
    int dmPositionX, dmPositionY, dmDisplayOrientation, dmDisplayFixedOutput;
    short dmColor, dmDuplex, dmYResolution, dmTTOption, dmCollate;
    char dmFormName[32];
    short dmLogPixels;
    int dmBitsPerPel, dmPelsWidth, dmPelsHeight, dmDisplayFlags, dmDisplayFrequency;
} DEVMODEA;

static int get_orientation(Display *d)
{
    Atom type;
    int format, o = 0;
    unsigned long n, left;
    unsigned char *data = NULL;
    Atom prop = XInternAtom(d, "_WIN_DISPLAY_ORIENTATION", False);
    if (XGetWindowProperty(d, DefaultRootWindow(d), prop, 0, 1, False, XA_CARDINAL, &type, &format, &n, &left, &data) == Success && data) {
        if (n == 1)
            o = *(long *)data & 3;
        XFree(data);
    }
    return o;
}

int EnumDisplaySettingsA(const char *device, int mode, DEVMODEA *dm)
{
    Display *d = u32_lock();
    if (!d || (mode != ENUM_CURRENT_SETTINGS && mode != 0)) {
        u32_unlock();
        return 0;
    }
    int o = get_orientation(d), w = DisplayWidth(d, DefaultScreen(d)), h = DisplayHeight(d, DefaultScreen(d));
    int depth = DefaultDepth(d, DefaultScreen(d));
    u32_unlock();
    strcpy(dm->dmDeviceName, "\\\\.\\DISPLAY1");
    dm->dmFields = DM_DISPLAYORIENTATION | DM_BITSPERPEL | DM_PELSWIDTH | DM_PELSHEIGHT;
    dm->dmPositionX = dm->dmPositionY = 0;
    dm->dmDisplayOrientation = o;
    dm->dmBitsPerPel = depth == 24 ? 32 : depth;
    dm->dmPelsWidth = o & 1 ? h : w;
    dm->dmPelsHeight = o & 1 ? w : h;
    dm->dmDisplayFrequency = 60;
    return 1;
}

int ChangeDisplaySettingsA(DEVMODEA *dm, int flags)
{
    DEVMODEA now;
    if (!EnumDisplaySettingsA(NULL, ENUM_CURRENT_SETTINGS, &now))
        return DISP_CHANGE_FAILED;
    if (!dm || !(dm->dmFields & DM_DISPLAYORIENTATION))
        return DISP_CHANGE_SUCCESSFUL;
    long o = dm->dmDisplayOrientation;
    int w = (o & 1) == (now.dmDisplayOrientation & 1) ? now.dmPelsWidth : now.dmPelsHeight;
    int h = (o & 1) == (now.dmDisplayOrientation & 1) ? now.dmPelsHeight : now.dmPelsWidth;
    if (o < 0 || o > 3 || ((dm->dmFields & DM_PELSWIDTH) && dm->dmPelsWidth != w) || ((dm->dmFields & DM_PELSHEIGHT) && dm->dmPelsHeight != h))
        return DISP_CHANGE_BADMODE;
    Display *d = u32_lock();
    XChangeProperty(d, DefaultRootWindow(d), XInternAtom(d, "_WIN_DISPLAY_ORIENTATION", False), XA_CARDINAL, 32,
                    PropModeReplace, (unsigned char *)&o, 1);
    u32_unlock();
    PostMessage(HWND_BROADCAST, WM_DISPLAYCHANGE, now.dmBitsPerPel, (h << 16) | (w & 0xFFFF));
    return DISP_CHANGE_SUCCESSFUL;
}
