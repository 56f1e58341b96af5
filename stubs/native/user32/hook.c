/* Stand-in for user32.dll (Windows): the low-level keyboard hook (WH_KEYBOARD_LL) of
 * SetWindowsHookEx / CallNextHookEx / UnhookWindowsHookEx. A thread of its own reads every key
 * event of the X server with the RECORD extension (real and XTest keys alike) and calls the hook
 * procedure as Windows does: proc(HC_ACTION, WM_KEYDOWN or WM_KEYUP, KBDLLHOOKSTRUCT *), with the
 * Windows virtual-key code of the key's keysym. The keyboard mapping is followed by recording the
 * ChangeKeyboardMapping requests too (xdotool puts keys such as F13 on a spare key code for the
 * time of one press). A hook cannot swallow a key here. */
#include <pthread.h>
#include <stdlib.h>
#include <X11/Xlib.h>
#include <X11/Xproto.h>
#include <X11/extensions/record.h>
#include "user32/user32.h"

#define WH_KEYBOARD_LL 13
#define HC_ACTION 0
#define WM_KEYDOWN 0x100
#define WM_KEYUP 0x101
#define LLKHF_UP 0x80

typedef long (*HOOKPROC)(int code, long wparam, void *lparam);

typedef struct {
    unsigned int vkCode, scanCode, flags, time;
    unsigned long dwExtraInfo;
} KBDLLHOOKSTRUCT;

typedef struct {
    HOOKPROC proc;
    Display *ctrl, *data;
    XRecordContext ctx;
    KeySym sym[256]; /* the keysym of each key code */
} Hook;

static void on_record(XPointer arg, XRecordInterceptData *d)
{
    Hook *h = (Hook *)arg;
    if (d->category == XRecordFromClient) {
        xChangeKeyboardMappingReq *req = (xChangeKeyboardMappingReq *)d->data;
        CARD32 *syms = (CARD32 *)(req + 1);
        for (int i = 0; i < req->keyCodes && req->firstKeyCode + i < 256; i++)
            h->sym[req->firstKeyCode + i] = syms[i * req->keySymsPerKeyCode];
    } else if (d->category == XRecordFromServer) {
        xEvent *ev = (xEvent *)d->data;
        int type = ev->u.u.type & 0x7F, kc = ev->u.u.detail;
        if (type == KeyPress || type == KeyRelease) {
            KBDLLHOOKSTRUCT k = {keysym_vk(h->sym[kc]), kc - 8,
                                 type == KeyRelease ? LLKHF_UP : 0, ev->u.keyButtonPointer.time, 0};
            h->proc(HC_ACTION, type == KeyPress ? WM_KEYDOWN : WM_KEYUP, &k);
        }
    }
    XRecordFreeData(d);
}

static void *run(void *arg)
{
    Hook *h = arg;
    XRecordEnableContext(h->data, h->ctx, on_record, (XPointer)h); /* returns once unhooked */
    XCloseDisplay(h->data);
    free(h);
    return NULL;
}

void *SetWindowsHookEx(int id, HOOKPROC proc, void *module, int thread)
{
    int major, minor, min, max, per;
    KeySym *map;
    pthread_t t;
    Hook *h;
    if (id != WH_KEYBOARD_LL)
        return NULL;
    u32_lock(); /* puts the library's X error handler in place */
    u32_unlock();
    h = calloc(1, sizeof *h);
    h->proc = proc;
    h->ctrl = XOpenDisplay(NULL);
    h->data = XOpenDisplay(NULL);
    if (!h->ctrl || !h->data || !XRecordQueryVersion(h->ctrl, &major, &minor)) {
        if (h->ctrl)
            XCloseDisplay(h->ctrl);
        if (h->data)
            XCloseDisplay(h->data);
        free(h);
        return NULL;
    }
    XDisplayKeycodes(h->ctrl, &min, &max);
    map = XGetKeyboardMapping(h->ctrl, min, max - min + 1, &per);
    for (int kc = min; kc <= max; kc++)
        h->sym[kc] = map[(kc - min) * per];
    XFree(map);
    XRecordRange *range = XRecordAllocRange();
    XRecordClientSpec clients = XRecordAllClients;
    range->device_events.first = KeyPress;
    range->device_events.last = KeyRelease;
    range->core_requests.first = X_ChangeKeyboardMapping;
    range->core_requests.last = X_ChangeKeyboardMapping;
    h->ctx = XRecordCreateContext(h->ctrl, 0, &clients, 1, &range, 1);
    XFree(range);
    XSync(h->ctrl, False);
    pthread_create(&t, NULL, run, h);
    pthread_detach(t);
    return h;
}

/* There is no other hook in the chain. */
long CallNextHookEx(void *hook, int code, long wparam, long lparam)
{
    return 0;
}

int UnhookWindowsHookEx(void *hook)
{
    Hook *h = hook;
    Display *ctrl = h->ctrl; /* the hook thread frees h once recording stops */
    XRecordContext ctx = h->ctx;
    XRecordDisableContext(ctrl, ctx);
    XRecordFreeContext(ctrl, ctx);
    XCloseDisplay(ctrl);
    return 1;
}
