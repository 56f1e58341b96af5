/* Stand-in for the FANGTEK camera module's DLL (FangtecCamera.dll): a plain device whose flash LED
 * state is one byte, '1' (on) or '0' (off), in a file, so that tests and runs can see it:
 * path = env FANGTEC_FLASH_FILE, else FangtecCamera.flash beside this library (bin/).
 * ALC_UnInitialization releases the module: the LED goes out with it. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <libgen.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

static void flash_path(char *path, size_t size)
{
    const char *env = getenv("FANGTEC_FLASH_FILE");
    Dl_info info;
    char dir[4096];

    if (env && *env) {
        snprintf(path, size, "%s", env);
        return;
    }
    dladdr((void *)flash_path, &info);
    snprintf(dir, sizeof dir, "%s", info.dli_fname);
    snprintf(path, size, "%s/FangtecCamera.flash", dirname(dir));
}

static int set_flash(int on)
{
    char path[4200];
    FILE *f;

    flash_path(path, sizeof path);
    f = fopen(path, "w");
    if (!f)
        return 1;
    fputc(on ? '1' : '0', f);
    fclose(f);
    return 0;
}

int Flash(int on)
{
    return set_flash(on);
}

int ALC_UnInitialization(void)
{
    return set_flash(0);
}
