/* Stand-in for winmm.dll (Windows): waveOutGetVolume / waveOutSetVolume on the default device,
 * i.e. the machine's sound volume (low word left, high word right, 0-0xFFFF). The volume is kept
 * in a file: the path in WINMM_VOLUME_FILE, else $HOME/.winmm-volume; none = full volume. */
#include <limits.h>
#include <stdio.h>
#include <stdlib.h>

#define MMSYSERR_NOERROR 0
#define MMSYSERR_ERROR 1

static void volume_path(char *path, size_t size)
{
    const char *env = getenv("WINMM_VOLUME_FILE");
    if (env && *env)
        snprintf(path, size, "%s", env);
    else
        snprintf(path, size, "%s/.winmm-volume", getenv("HOME") ? getenv("HOME") : ".");
}

unsigned int waveOutGetVolume(void *hwo, unsigned int *volume)
{
    char path[PATH_MAX];
    volume_path(path, sizeof path);
    FILE *f = fopen(path, "r");
    *volume = 0xFFFFFFFF;
    if (f) {
        if (fscanf(f, "%x", volume) != 1)
            *volume = 0xFFFFFFFF;
        fclose(f);
    }
    return MMSYSERR_NOERROR;
}

unsigned int waveOutSetVolume(void *hwo, unsigned int volume)
{
    char path[PATH_MAX];
    volume_path(path, sizeof path);
    FILE *f = fopen(path, "w");
    if (!f)
        return MMSYSERR_ERROR;
    fprintf(f, "%08X\n", volume);
    fclose(f);
    return MMSYSERR_NOERROR;
}
