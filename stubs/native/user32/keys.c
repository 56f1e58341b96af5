/* Stand-in for user32.dll (Windows): keybd_event and SendInput. The key events are injected
 * with the XTest extension into the X server, which hands them to the focused window (or, with
 * no focus set, to the window under the pointer) as a real keyboard would. */
#include <X11/Xlib.h>
#include <X11/XKBlib.h>
#include <X11/keysym.h>
#include <X11/XF86keysym.h>
#include <X11/extensions/XTest.h>
#include "user32/user32.h"

#define KEYEVENTF_KEYUP 0x2
#define KEYEVENTF_UNICODE 0x4
#define INPUT_KEYBOARD 1

static const struct { int vk; KeySym ks; } keys[] = {
    {0x08, XK_BackSpace}, {0x09, XK_Tab}, {0x0D, XK_Return}, {0x10, XK_Shift_L}, {0x11, XK_Control_L},
    {0x12, XK_Alt_L}, {0x13, XK_Pause}, {0x14, XK_Caps_Lock}, {0x1B, XK_Escape}, {0x20, XK_space},
    {0x21, XK_Prior}, {0x22, XK_Next}, {0x23, XK_End}, {0x24, XK_Home}, {0x25, XK_Left}, {0x26, XK_Up},
    {0x27, XK_Right}, {0x28, XK_Down}, {0x2C, XK_Print}, {0x2D, XK_Insert}, {0x2E, XK_Delete},
    {0x5B, XK_Super_L}, {0x5C, XK_Super_R}, {0x5D, XK_Menu}, {0x6A, XK_KP_Multiply}, {0x6B, XK_KP_Add},
    {0x6D, XK_KP_Subtract}, {0x6E, XK_KP_Decimal}, {0x6F, XK_KP_Divide}, {0x90, XK_Num_Lock},
    {0x91, XK_Scroll_Lock}, {0xA1, XK_Shift_R}, {0xA3, XK_Control_R}, {0xA5, XK_Alt_R},
    {0xAD, XF86XK_AudioMute}, {0xAE, XF86XK_AudioLowerVolume}, {0xAF, XF86XK_AudioRaiseVolume},
    {0xB0, XF86XK_AudioNext}, {0xB1, XF86XK_AudioPrev}, {0xB2, XF86XK_AudioStop}, {0xB3, XF86XK_AudioPlay},
    {0xBA, XK_semicolon}, {0xBB, XK_equal}, {0xBC, XK_comma}, {0xBD, XK_minus}, {0xBE, XK_period},
    {0xBF, XK_slash}, {0xC0, XK_grave}, {0xDB, XK_bracketleft}, {0xDC, XK_backslash},
    {0xDD, XK_bracketright}, {0xDE, XK_apostrophe},
};

KeySym vk_keysym(int vk)
{
    if (vk >= 'A' && vk <= 'Z')
        return XK_a + vk - 'A';
    if (vk >= '0' && vk <= '9')
        return XK_0 + vk - '0';
    if (vk >= 0x60 && vk <= 0x69)
        return XK_KP_0 + vk - 0x60;
    if (vk >= 0x70 && vk <= 0x87)
        return XK_F1 + vk - 0x70;
    if (vk == 0xA0 || vk == 0xA2 || vk == 0xA4)
        vk = 0x10 + (vk - 0xA0) / 2;
    for (unsigned i = 0; i < sizeof keys / sizeof keys[0]; i++)
        if (keys[i].vk == vk)
            return keys[i].ks;
    return NoSymbol;
}

int keysym_vk(KeySym ks)
{
    if (ks >= XK_a && ks <= XK_z)
        return 'A' + ks - XK_a;
    if (ks >= XK_A && ks <= XK_Z)
        return 'A' + ks - XK_A;
    if (ks >= XK_0 && ks <= XK_9)
        return '0' + ks - XK_0;
    if (ks >= XK_KP_0 && ks <= XK_KP_9)
        return 0x60 + ks - XK_KP_0;
    if (ks >= XK_F1 && ks <= XK_F24)
        return 0x70 + ks - XK_F1;
    for (unsigned i = 0; i < sizeof keys / sizeof keys[0]; i++)
        if (keys[i].ks == ks)
            return keys[i].vk;
    return 0;
}

/* The key that gives the keysym, and whether it needs Shift. A keysym on no key (a character
 * the keyboard layout lacks) is put on a free key code, as a keyboard layout would. */
static KeyCode keycode(Display *d, KeySym ks, int *shift)
{
    KeyCode kc = XKeysymToKeycode(d, ks);
    if (!kc) {
        int min, max;
        XDisplayKeycodes(d, &min, &max);
        for (kc = max; kc > min; kc--)
            if (XkbKeycodeToKeysym(d, kc, 0, 0) == NoSymbol) {
                XChangeKeyboardMapping(d, kc, 1, &ks, 1);
                XSync(d, False);
                break;
            }
    }
    *shift = XkbKeycodeToKeysym(d, kc, 0, 0) != ks && XkbKeycodeToKeysym(d, kc, 0, 1) == ks;
    return kc;
}

static void key(Display *d, KeySym ks, int down)
{
    int shift;
    KeyCode kc = keycode(d, ks, &shift);
    KeyCode shift_kc = XKeysymToKeycode(d, XK_Shift_L);
    if (shift && down)
        XTestFakeKeyEvent(d, shift_kc, True, CurrentTime);
    XTestFakeKeyEvent(d, kc, down, CurrentTime);
    if (shift && !down)
        XTestFakeKeyEvent(d, shift_kc, False, CurrentTime);
}

void keybd_event(unsigned char vk, unsigned char scan, unsigned int flags, unsigned int extra)
{
    Display *d = u32_lock();
    KeySym ks = vk_keysym(vk);
    if (d && ks != NoSymbol)
        key(d, ks, !(flags & KEYEVENTF_KEYUP));
    u32_unlock();
}

typedef struct {
    unsigned short vk, scan;
    unsigned int flags, time;
    unsigned long extra;
} KEYBDINPUT;

typedef struct {
    unsigned int type;
    KEYBDINPUT ki; /* first member of the union, which starts at the same offset */
} INPUT;

/* A UTF-16 unit as a keysym: Latin-1 keysyms equal the code, others are 0x1000000 + code. */
static KeySym char_keysym(unsigned c)
{
    if (c == '\r' || c == '\n')
        return XK_Return;
    if (c == '\t')
        return XK_Tab;
    if (c == '\b')
        return XK_BackSpace;
    if ((c >= 0x20 && c < 0x7F) || (c >= 0xA0 && c <= 0xFF))
        return c;
    return 0x1000000 + c;
}

unsigned int SendInput(unsigned int count, char *inputs, int size)
{
    unsigned int done = 0;
    Display *d = u32_lock();
    for (; d && done < count; done++) {
        INPUT *in = (INPUT *)(inputs + done * size);
        if (in->type != INPUT_KEYBOARD)
            continue;
        KeySym ks = in->ki.flags & KEYEVENTF_UNICODE ? char_keysym(in->ki.scan) : vk_keysym(in->ki.vk);
        if (ks != NoSymbol)
            key(d, ks, !(in->ki.flags & KEYEVENTF_KEYUP));
    }
    u32_unlock();
    return done;
}
