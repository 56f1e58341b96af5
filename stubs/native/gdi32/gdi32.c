/* Stand-in for gdi32.dll (Windows): GetDeviceCaps, answered from the X screen (Mono's own config
 * maps gdi32 to libgdiplus, so the programs' App.config sends GetDeviceCaps here). */
#include <X11/Xlib.h>

#define LOGPIXELSX 88
#define LOGPIXELSY 90

int GetDeviceCaps(long hdc, int index)
{
    Display *d = XOpenDisplay(NULL);
    int s, dpi = 0;
    if (!d)
        return 0;
    s = DefaultScreen(d);
    if (index == LOGPIXELSX)
        dpi = (DisplayWidth(d, s) * 254 + DisplayWidthMM(d, s) * 5) / (DisplayWidthMM(d, s) * 10);
    else if (index == LOGPIXELSY)
        dpi = (DisplayHeight(d, s) * 254 + DisplayHeightMM(d, s) * 5) / (DisplayHeightMM(d, s) * 10);
    XCloseDisplay(d);
    return dpi;
}
