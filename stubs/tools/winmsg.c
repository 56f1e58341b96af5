/* winmsg: stands in for Windows and the tablet's service as senders of window messages
 * (power, device and display changes, the service's WM_APP+N messages, registered messages).
 * It posts through the user32 stand-in's own code (native/user32/messages.c), so the message
 * reaches the window's WndProc as PostMessage would deliver it.
 *
 *   winmsg TITLE   MSG [WPARAM [LPARAM]]   post to the top-level window named TITLE (a form's Text)
 *   winmsg -w ID   MSG [WPARAM [LPARAM]]   post to the window with that handle (X window id)
 *   winmsg -b      MSG [WPARAM [LPARAM]]   broadcast to every top-level window (HWND_BROADCAST)
 *
 * MSG is a number (0x218, 536) or the name of a registered message (WM_RFID); numbers may be
 * hex, decimal or negative. Uses $DISPLAY. */
#include <stdio.h>
#include "user32/messages.c"

static int number(const char *s, int *n)
{
    char *end;
    *n = strtol(s, &end, 0);
    return *s && !*end;
}

int main(int argc, char **argv)
{
    int a = argv[1] && !strcmp(argv[1], "-w") ? 3 : 2, msg, wparam = 0, lparam = 0, hwnd;
    if (argc < a + 1 || (argc > a + 1 && !number(argv[a + 1], &wparam)) ||
        (argc > a + 2 && !number(argv[a + 2], &lparam))) {
        fprintf(stderr, "usage: winmsg TITLE|-w ID|-b MSG [WPARAM [LPARAM]]\n");
        return 2;
    }
    if (!u32_lock()) {
        fprintf(stderr, "winmsg: cannot open display\n");
        return 1;
    }
    u32_unlock();
    if (!number(argv[a], &msg))
        msg = RegisterWindowMessage(argv[a]);
    if (!strcmp(argv[1], "-b"))
        hwnd = HWND_BROADCAST;
    else if (a == 3)
        number(argv[2], &hwnd);
    else if (!(hwnd = FindWindow(NULL, argv[1]))) {
        fprintf(stderr, "winmsg: no window \"%s\"\n", argv[1]);
        return 1;
    }
    PostMessage(hwnd, msg, wparam, lparam);
    printf("0x%x 0x%x %d %d\n", hwnd, msg, wparam, lparam);
    return 0;
}
