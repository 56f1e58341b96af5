/* Stand-in for powrprof.dll (Windows power schemes): the active scheme and the AC / DC value of
 * each power setting, kept in a text file (the path in POWRPROF_FILE, else $HOME/.powrprof):
 *   active <scheme guid>
 *   <scheme guid> <subgroup guid> <setting guid> AC|DC <value>
 * Unset values of the display brightness and processor state settings read as Windows' own
 * defaults; other unset values are not found. */
#include <limits.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define ERROR_SUCCESS 0
#define ERROR_FILE_NOT_FOUND 2
#define ERROR_ACCESS_DENIED 5

typedef struct { unsigned int d1; unsigned short d2, d3; unsigned char d4[8]; } GUID;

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

/* Windows applies the scheme's settings; here the stored values are the settings in force. */
unsigned int PowerSetActiveScheme(void *root, const GUID *scheme)
{
    char s[40];
    guid_text(scheme, s);
    return store("active", s);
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
