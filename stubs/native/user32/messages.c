/* Stand-in for user32.dll (Windows): window messages, FindWindow and the foreground window,
 * on the X server that Mono's Windows Forms draws on.
 * A window handle is the X window id that Mono's Control.Handle returns (a form's handle is the
 * only child of its top-level X window). A message reaches the window's WndProc as the X
 * ClientMessage "_SWF_PostMessageAtom" that Mono's X11 driver turns into a posted message:
 * l[0] = window, l[1] = msg, l[2] = wParam, l[3] = lParam. Also compiled into the winmsg command. */
#include <pthread.h>
#include <stdlib.h>
#include <string.h>
#include <X11/Xlibint.h>
#include <X11/Xatom.h>
#include <X11/extensions/XResproto.h>
#include "user32/user32.h"

#define HWND_BROADCAST 0xFFFF

static Display *dpy;
static pthread_mutex_t dpy_lock = PTHREAD_MUTEX_INITIALIZER;
static XErrorHandler next_handler;

/* A window that vanished between finding and sending is no fault of the caller. */
static int on_error(Display *d, XErrorEvent *e)
{
    if (d == dpy || !next_handler)
        return 0;
    return next_handler(d, e);
}

Display *u32_lock(void)
{
    pthread_mutex_lock(&dpy_lock);
    if (!dpy && (dpy = XOpenDisplay(NULL)))
        next_handler = XSetErrorHandler(on_error);
    return dpy;
}

/* XSync, not XFlush: the X server may drop what a client sent just before it exits. */
void u32_unlock(void)
{
    if (dpy)
        XSync(dpy, False);
    pthread_mutex_unlock(&dpy_lock);
}

/* A registered message has the same number in every program: the X server gives one atom per name. */
int RegisterWindowMessage(const char *name)
{
    Display *d = u32_lock();
    int msg = d ? 0xC000 + (int)(XInternAtom(d, name, False) & 0x3FFF) : 0;
    u32_unlock();
    return msg;
}

static void send_to(Display *d, Window w, int msg, int wparam, int lparam)
{
    XEvent e;
    memset(&e, 0, sizeof e);
    e.xclient.type = ClientMessage;
    e.xclient.window = w;
    e.xclient.message_type = XInternAtom(d, "_SWF_PostMessageAtom", False);
    e.xclient.format = 32;
    e.xclient.data.l[0] = w;
    e.xclient.data.l[1] = msg;
    e.xclient.data.l[2] = wparam;
    e.xclient.data.l[3] = lparam;
    XSendEvent(d, w, False, NoEventMask, &e);
}

/* HWND_BROADCAST: every top-level window, i.e. every child of a child of the root. */
static void broadcast(Display *d, int msg, int wparam, int lparam)
{
    Window root, parent, *tops, *kids;
    unsigned int ntops, nkids;
    if (!XQueryTree(d, DefaultRootWindow(d), &root, &parent, &tops, &ntops))
        return;
    for (unsigned int i = 0; i < ntops; i++) {
        if (!XQueryTree(d, tops[i], &root, &parent, &kids, &nkids))
            continue;
        for (unsigned int j = 0; j < nkids; j++)
            send_to(d, kids[j], msg, wparam, lparam);
        if (kids)
            XFree(kids);
    }
    if (tops)
        XFree(tops);
}

int PostMessage(int hwnd, int msg, int wparam, int lparam)
{
    Display *d = u32_lock();
    if (d) {
        if (hwnd == HWND_BROADCAST)
            broadcast(d, msg, wparam, lparam);
        else
            send_to(d, hwnd, msg, wparam, lparam);
    }
    u32_unlock();
    return d != NULL;
}

int SendNotifyMessage(int hwnd, int msg, int wparam, int lparam)
{
    return PostMessage(hwnd, msg, wparam, lparam);
}

/* The form's handle inside a top-level X window (Mono's client window), else the window itself. */
static Window form_of(Display *d, Window top)
{
    Window root, parent, *kids, w = top;
    unsigned int n;
    if (XQueryTree(d, top, &root, &parent, &kids, &n) && n > 0)
        w = kids[0];
    if (kids)
        XFree(kids);
    return w;
}

static int has_title(Display *d, Window w, const char *title)
{
    Atom type, utf8_string = XInternAtom(d, "UTF8_STRING", False);
    int format, same = 0;
    unsigned long n, after;
    unsigned char *name = NULL;
    char *fetched = NULL;
    if (XGetWindowProperty(d, w, XInternAtom(d, "_NET_WM_NAME", False), 0, 1024, False, utf8_string,
                           &type, &format, &n, &after, &name) == Success && name)
        same = strcmp((char *)name, title) == 0;
    else if (XFetchName(d, w, &fetched) && fetched)
        same = strcmp(fetched, title) == 0;
    if (name)
        XFree(name);
    if (fetched)
        XFree(fetched);
    return same;
}

/* FindWindow(class, title): the top-level window whose name is the title (the class is not
 * compared: Mono's windows carry no Windows class name). */
long FindWindow(const char *cls, const char *title)
{
    Window root, parent, *tops, found = 0;
    unsigned int n;
    Display *d = u32_lock();
    if (d && title && XQueryTree(d, DefaultRootWindow(d), &root, &parent, &tops, &n)) {
        for (unsigned int i = 0; i < n && !found; i++)
            if (has_title(d, tops[i], title))
                found = form_of(d, tops[i]);
        if (tops)
            XFree(tops);
    }
    u32_unlock();
    return found;
}

/* The foreground window: the X input focus, else _NET_ACTIVE_WINDOW, else the top-level window
 * under the pointer (no window manager runs under Xvfb). */
long GetForegroundWindow(void)
{
    Window w = 0, root, parent, child, *kids;
    int revert, x, y, wx, wy;
    unsigned int mask, n;
    Display *d = u32_lock();
    if (!d) {
        u32_unlock();
        return 0;
    }
    root = DefaultRootWindow(d);
    XGetInputFocus(d, &w, &revert);
    if (w == None || w == PointerRoot) {
        Atom type;
        int format;
        unsigned long items, after;
        unsigned char *data = NULL;
        w = 0;
        if (XGetWindowProperty(d, root, XInternAtom(d, "_NET_ACTIVE_WINDOW", False), 0, 1, False, XA_WINDOW,
                               &type, &format, &items, &after, &data) == Success && data && items)
            w = *(Window *)data;
        if (data)
            XFree(data);
        if (!w && XQueryPointer(d, root, &parent, &child, &x, &y, &wx, &wy, &mask))
            w = child;
    }
    /* up to the top-level window, then to the form inside it */
    while (w && XQueryTree(d, w, &root, &parent, &kids, &n)) {
        if (kids)
            XFree(kids);
        if (parent == root)
            break;
        w = parent;
    }
    if (w)
        w = form_of(d, w);
    u32_unlock();
    return w;
}

/* The process that owns a window, asked of the X server (X-Resource extension, client ids). */
int GetWindowThreadProcessId(int hwnd, int *pid)
{
    int op, ev, err, found = 0;
    Display *d = u32_lock();
    if (d && hwnd && XQueryExtension(d, "X-Resource", &op, &ev, &err)) {
        xXResQueryClientIdsReq *req;
        xXResQueryClientIdsReply rep;
        LockDisplay(d);
        req = (xXResQueryClientIdsReq *)_XGetRequest(d, op, sz_xXResQueryClientIdsReq + sz_xXResClientIdSpec);
        req->XResReqType = X_XResQueryClientIds;
        req->numSpecs = 1;
        CARD32 *spec = (CARD32 *)(req + 1);
        spec[0] = hwnd;
        spec[1] = X_XResLocalClientPIDMask;
        if (_XReply(d, (xReply *)&rep, 0, xFalse)) {
            CARD32 *buf = malloc(rep.length * 4 + 4), *p = buf;
            _XRead(d, (char *)buf, rep.length * 4);
            for (CARD32 i = 0; i < rep.numIds; i++) {
                if ((p[1] & X_XResLocalClientPIDMask) && p[2] == 4)
                    found = p[3];
                p += 3 + p[2] / 4;
            }
            free(buf);
        }
        UnlockDisplay(d);
    }
    u32_unlock();
    if (pid)
        *pid = found;
    return found;
}
