/* Stand-in for user32.dll power functions (Windows):
 * - ExitWindowsEx: ends the session, i.e. the X display: every program with a top-level window
 *   on it is terminated (SIGTERM, the caller last), as EWX_FORCE does, and it says so on stderr;
 *   the machine is not shut down.
 * - RegisterPowerSettingNotification: the window will receive WM_POWERBROADCAST /
 *   PBT_POWERSETTINGCHANGE when the powrprof stand-in applies a changed setting (powrprof/notify.h). */
#define _GNU_SOURCE
#include <fcntl.h>
#include <signal.h>
#include <limits.h>
#include <string.h>
#include <sys/mman.h>
#include <X11/Xatom.h>
#include "user32/user32.h"
#include "powrprof/notify.h"

int GetWindowThreadProcessId(int hwnd, int *pid);

int ExitWindowsEx(unsigned int flags, unsigned int reason)
{
    Window root, parent, *tops = NULL;
    unsigned int n = 0;
    Display *d = u32_lock();
    if (d)
        XQueryTree(d, DefaultRootWindow(d), &root, &parent, &tops, &n);
    u32_unlock();
    if (!d)
        return 0;
    fprintf(stderr, "ExitWindowsEx(0x%x, 0x%x): session ends, its programs are terminated\n", flags, reason);
    for (unsigned int i = 0; i < n; i++) {
        int pid = 0;
        if (GetWindowThreadProcessId(tops[i], &pid) && pid > 0 && pid != getpid())
            kill(pid, SIGTERM);
    }
    if (tops)
        XFree(tops);
    kill(getpid(), SIGTERM);
    return 1;
}

void *RegisterPowerSettingNotification(long hwnd, const GUID *setting, int flags)
{
    char path[PATH_MAX];
    notify_path(path, sizeof path);
    int fd = open(path, O_RDWR | O_CREAT, 0666);
    if (fd < 0 || ftruncate(fd, 4096) < 0)
        return NULL;
    void *page = MAP_FAILED;
    for (unsigned long a = 0x30000000; a < 0x7F000000 && page == MAP_FAILED; a += 0x01000000) {
        page = mmap((void *)a, 4096, PROT_READ | PROT_WRITE, MAP_SHARED | MAP_FIXED_NOREPLACE, fd, 0);
        if (page != MAP_FAILED && page != (void *)a) {
            munmap(page, 4096);
            page = MAP_FAILED;
        }
    }
    close(fd);
    if (page == MAP_FAILED)
        return NULL;
    Display *d = u32_lock();
    if (d) {
        /* An earlier entry of a window with the same id (a program that ended) is dropped. */
        Atom prop = XInternAtom(d, NOTIFY_PROPERTY, False), type;
        int format;
        unsigned long n = 0, left, kept = 0;
        long *list = NULL, entry[3] = {hwnd, (long)page, setting->d1};
        XGetWindowProperty(d, DefaultRootWindow(d), prop, 0, 3000, False, XA_CARDINAL, &type, &format, &n, &left, (unsigned char **)&list);
        for (unsigned long i = 0; i + 2 < n; i += 3)
            if (list[i] != hwnd || (unsigned int)list[i + 2] != setting->d1) {
                memmove(list + kept, list + i, 3 * sizeof *list);
                kept += 3;
            }
        XChangeProperty(d, DefaultRootWindow(d), prop, XA_CARDINAL, 32, PropModeReplace, (unsigned char *)list, kept);
        XChangeProperty(d, DefaultRootWindow(d), prop, XA_CARDINAL, 32, PropModeAppend, (unsigned char *)entry, 3);
        if (list)
            XFree(list);
    }
    u32_unlock();
    return d ? page : NULL;
}
