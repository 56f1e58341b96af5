/* Stand-in for kernel32.dll (Windows): Sleep and GetModuleHandle. */
#include <time.h>

void Sleep(unsigned int ms)
{
    struct timespec t = {ms / 1000, ms % 1000 * 1000000L};
    nanosleep(&t, NULL);
}

/* A module handle is only handed on (to SetWindowsHookEx); any non-null value names the process. */
static int module;

void *GetModuleHandle(const void *name) { return &module; }
void *GetModuleHandleA(const void *name) { return &module; }
void *GetModuleHandleW(const void *name) { return &module; }
