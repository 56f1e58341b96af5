/* Stand-in for user32.dll (Windows): declarations shared by the files of libuser32.so. */
#ifndef USER32_H
#define USER32_H
#include <X11/Xlib.h>

/* The library's own X connection; every use goes between u32_lock() and u32_unlock(). */
Display *u32_lock(void);
void u32_unlock(void);

int PostMessage(int hwnd, int msg, int wparam, int lparam);

/* Windows virtual-key code <-> X keysym. */
KeySym vk_keysym(int vk);
int keysym_vk(KeySym ks);

#endif
