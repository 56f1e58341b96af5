/* Stand-in for kernel32.dll (Windows): Sleep. */
#include <time.h>

void Sleep(unsigned int ms)
{
    struct timespec t = {ms / 1000, ms % 1000 * 1000000L};
    nanosleep(&t, NULL);
}
