/* Power-setting notifications (Windows: RegisterPowerSettingNotification in user32, sent when a
 * power scheme is applied) between the user32 and powrprof stand-ins. WM_POWERBROADCAST /
 * PBT_POWERSETTINGCHANGE carries in lParam the address of a POWERBROADCAST_SETTING in the
 * receiver's memory: every registered process maps one shared page (this file, one per X
 * display) at an address below 2 GB, and lists "window, address, setting GUID Data1" in the X
 * root window property _WIN_POWER_SETTING_NOTIFY; the sender writes the page and posts the
 * message with each receiver's own address. */
#ifndef NOTIFY_H
#define NOTIFY_H
#include <stdio.h>
#include <stdlib.h>
#include <unistd.h>

#define WM_POWERBROADCAST 0x0218
#define PBT_POWERSETTINGCHANGE 0x8013
#define NOTIFY_PROPERTY "_WIN_POWER_SETTING_NOTIFY"

typedef struct { unsigned int d1; unsigned short d2, d3; unsigned char d4[8]; } GUID;
typedef struct { GUID PowerSetting; unsigned int DataLength; unsigned char Data[4]; } POWERBROADCAST_SETTING;

static void notify_path(char *path, size_t size)
{
    const char *display = getenv("DISPLAY") ? getenv("DISPLAY") : "";
    snprintf(path, size, "/tmp/.win-powerbroadcast-%u-%s", (unsigned)getuid(), display);
    for (char *p = path + 5; *p; p++)
        if (*p == '/' || *p == ':')
            *p = '_';
}
#endif
