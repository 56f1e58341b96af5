/* Stand-in for powrprof.dll (Windows power schemes): the active scheme and the AC / DC value of
 * each power setting, kept in a text file (the path in POWRPROF_FILE, else $HOME/.powrprof):
 *   active <scheme guid>
 *   <scheme guid> <subgroup guid> <setting guid> AC|DC <value>
 * Unset values of the display brightness and processor state settings read as Windows' own
 * defaults; other unset values are not found. Applying the active scheme sends the display
 * brightness of the current power source (AC bit of the EC space, as the kernel32 stand-in) to
 * the windows registered for it, when it changed (notify.h). */
#include "WMIO2/ecspace.h"
#include <limits.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/mman.h>
#include <X11/Xatom.h>
#include <X11/Xlib.h>
#include "powrprof/notify.h"

#define ERROR_SUCCESS 0
#define ERROR_FILE_NOT_FOUND 2
#define ERROR_ACCESS_DENIED 5

static const char *BALANCED = "381b4222-f694-41f0-9685-ff5bb260df2e";
static const struct { const char *setting; unsigned int ac, dc; } defaults[] = {
    {"aded5e82-b909-4619-9949-f5d71dac0bcb", 100, 50},  /* display brightness % */
    {"bc5038f7-23e0-4960-96da-33abaf5935ec", 100, 100}, /* maximum processor state % */
    {"893dee8e-2bef-41e0-89c6-b55d0929964c", 5, 5},     /* minimum processor state % */
};

static void guid_text(const GUID *g, char *s)
{
    sprintf(s, "%08x-%04x-%04x-%02x%02x-%02x%02x%02x%02x%02x%02x", g->d1, g->d2, g->d3,
            g->d4[0], g->d4[1], g->d4[2], g->d4[3], g->d4[4], g->d4[5], g->d4[6], g->d4[7]);
}

static void store_path(char *path, size_t size)
{
    const char *env = getenv("POWRPROF_FILE");
    if (env && *env)
        snprintf(path, size, "%s", env);
    else
        snprintf(path, size, "%s/.powrprof", getenv("HOME") ? getenv("HOME") : ".");
}

/* The value stored under key ("active" or "<scheme> <subgroup> <setting> AC|DC"); 0 if none. */
static int lookup(const char *key, char *value, size_t size)
{
    char path[PATH_MAX], line[512];
    int found = 0;
    store_path(path, sizeof path);
    FILE *f = fopen(path, "r");
    if (!f)
        return 0;
    size_t n = strlen(key);
    while (fgets(line, sizeof line, f))
        if (!strncmp(line, key, n) && line[n] == ' ') {
            snprintf(value, size, "%s", line + n + 1);
            value[strcspn(value, "\n")] = 0;
            found = 1;
        }
    fclose(f);
    return found;
}

/* Rewrites the file with key set to value. */
static int store(const char *key, const char *value)
{
    char path[PATH_MAX], tmp[PATH_MAX + 8], line[512];
    store_path(path, sizeof path);
    snprintf(tmp, sizeof tmp, "%s.new", path);
    FILE *out = fopen(tmp, "w");
    if (!out)
        return ERROR_ACCESS_DENIED;
    FILE *in = fopen(path, "r");
    size_t n = strlen(key);
    while (in && fgets(line, sizeof line, in))
        if (strncmp(line, key, n) || line[n] != ' ')
            fputs(line, out);
    if (in)
        fclose(in);
    fprintf(out, "%s %s\n", key, value);
    fclose(out);
    return rename(tmp, path) ? ERROR_ACCESS_DENIED : ERROR_SUCCESS;
}

static void active_scheme(char *s)
{
    if (!lookup("active", s, 40))
        strcpy(s, BALANCED);
}

unsigned int PowerGetActiveScheme(void *root, GUID **scheme)
{
    char s[40];
    GUID *g = malloc(sizeof *g);
    unsigned int d4[8];
    active_scheme(s);
    sscanf(s, "%8x-%4hx-%4hx-%2x%2x-%2x%2x%2x%2x%2x%2x", &g->d1, &g->d2, &g->d3,
           &d4[0], &d4[1], &d4[2], &d4[3], &d4[4], &d4[5], &d4[6], &d4[7]);
    for (int i = 0; i < 8; i++)
        g->d4[i] = d4[i];
    *scheme = g;
    return ERROR_SUCCESS;
}

static int ignore_error(Display *d, XErrorEvent *e) { return 0; }

static unsigned int read_value(const GUID *scheme, const GUID *sub, const GUID *setting, int ac, unsigned int *value);

/* Sends the brightness now in force to the registered windows that still exist, if it changed. */
static void notify_brightness(const GUID *scheme)
{
    static const GUID video = {0x7516b95f, 0xf776, 0x4464, {0x8c, 0x53, 0x06, 0x16, 0x7f, 0x40, 0xcc, 0x99}};
    static const GUID brightness = {0xaded5e82, 0xb909, 0x4619, {0x99, 0x49, 0xf5, 0xd7, 0x1d, 0xac, 0x0b, 0xcb}};
    unsigned char ac = 1;
    unsigned int value;
    char path[PATH_MAX];
    ec_access((void *)notify_brightness, 0x10, &ac, 0);
    if (read_value(scheme, &video, &brightness, ac & 1, &value) != ERROR_SUCCESS)
        return;
    notify_path(path, sizeof path);
    int fd = open(path, O_RDWR);
    if (fd < 0)
        return;
    POWERBROADCAST_SETTING *page = mmap(NULL, 4096, PROT_READ | PROT_WRITE, MAP_SHARED, fd, 0);
    close(fd);
    if (page == MAP_FAILED)
        return;
    int changed = page->DataLength != 4 || page->Data[0] != value;
    page->PowerSetting = brightness;
    page->DataLength = 4;
    memcpy(page->Data, &value, 4);
    munmap(page, 4096);
    Display *d = changed ? XOpenDisplay(NULL) : NULL;
    if (!d)
        return;
    XErrorHandler old = XSetErrorHandler(ignore_error);
    Atom prop = XInternAtom(d, NOTIFY_PROPERTY, False), type;
    int format;
    unsigned long n = 0, left, live = 0;
    long *list = NULL;
    XGetWindowProperty(d, DefaultRootWindow(d), prop, 0, 3000, False, XA_CARDINAL, &type, &format, &n, &left, (unsigned char **)&list);
    for (unsigned long i = 0; i + 2 < n; i += 3) {
        XWindowAttributes wa;
        if (!XGetWindowAttributes(d, list[i], &wa))
            continue;
        memmove(list + live, list + i, 3 * sizeof *list);
        live += 3;
        if ((unsigned int)list[i + 2] != brightness.d1)
            continue;
        XEvent e;
        memset(&e, 0, sizeof e);
        e.xclient.type = ClientMessage;
        e.xclient.window = list[live - 3];
        e.xclient.message_type = XInternAtom(d, "_SWF_PostMessageAtom", False);
        e.xclient.format = 32;
        e.xclient.data.l[0] = list[live - 3];
        e.xclient.data.l[1] = WM_POWERBROADCAST;
        e.xclient.data.l[2] = PBT_POWERSETTINGCHANGE;
        e.xclient.data.l[3] = list[live - 2];
        XSendEvent(d, list[live - 3], False, NoEventMask, &e);
    }
    if (list) {
        XChangeProperty(d, DefaultRootWindow(d), prop, XA_CARDINAL, 32, PropModeReplace, (unsigned char *)list, live);
        XFree(list);
    }
    XSync(d, False);
    XSetErrorHandler(old);
    XCloseDisplay(d);
}

/* Windows applies the scheme's settings; here the stored values are the settings in force. */
unsigned int PowerSetActiveScheme(void *root, const GUID *scheme)
{
    char s[40];
    guid_text(scheme, s);
    unsigned int result = store("active", s);
    if (result == ERROR_SUCCESS)
        notify_brightness(scheme);
    return result;
}

static unsigned int read_value(const GUID *scheme, const GUID *sub, const GUID *setting, int ac, unsigned int *value)
{
    char key[160], s[3][40], text[64];
    guid_text(scheme, s[0]);
    guid_text(sub, s[1]);
    guid_text(setting, s[2]);
    snprintf(key, sizeof key, "%s %s %s %s", s[0], s[1], s[2], ac ? "AC" : "DC");
    if (lookup(key, text, sizeof text)) {
        *value = strtoul(text, NULL, 10);
        return ERROR_SUCCESS;
    }
    for (size_t i = 0; i < sizeof defaults / sizeof *defaults; i++)
        if (!strcmp(defaults[i].setting, s[2])) {
            *value = ac ? defaults[i].ac : defaults[i].dc;
            return ERROR_SUCCESS;
        }
    return ERROR_FILE_NOT_FOUND;
}

static unsigned int write_value(const GUID *scheme, const GUID *sub, const GUID *setting, int ac, unsigned int value)
{
    char key[160], s[3][40], text[16];
    guid_text(scheme, s[0]);
    guid_text(sub, s[1]);
    guid_text(setting, s[2]);
    snprintf(key, sizeof key, "%s %s %s %s", s[0], s[1], s[2], ac ? "AC" : "DC");
    snprintf(text, sizeof text, "%u", value);
    return store(key, text);
}

unsigned int PowerReadACValueIndex(void *root, const GUID *scheme, const GUID *sub, const GUID *setting, unsigned int *value)
{
    return read_value(scheme, sub, setting, 1, value);
}

unsigned int PowerReadDCValueIndex(void *root, const GUID *scheme, const GUID *sub, const GUID *setting, unsigned int *value)
{
    return read_value(scheme, sub, setting, 0, value);
}

unsigned int PowerWriteACValueIndex(void *root, const GUID *scheme, const GUID *sub, const GUID *setting, unsigned int value)
{
    return write_value(scheme, sub, setting, 1, value);
}

unsigned int PowerWriteDCValueIndex(void *root, const GUID *scheme, const GUID *sub, const GUID *setting, unsigned int value)
{
    return write_value(scheme, sub, setting, 0, value);
}
