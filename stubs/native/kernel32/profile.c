/* Stand-in for kernel32.dll (Windows): GetPrivateProfileString and WritePrivateProfileString,
 * reading and writing real INI files as Windows does: [section] and key=value lines, names
 * compared without case, blanks around names and values ignored, a value in matching quotes
 * given without them. A path may use backslashes. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <ctype.h>

static FILE *open_ini(const char *file, const char *mode)
{
    char *path = strdup(file), *p;
    for (p = path; *p; p++)
        if (*p == '\\')
            *p = '/';
    FILE *f = fopen(path, mode);
    free(path);
    return f;
}

/* The file's lines; NULL and *n = 0 if it does not exist. */
static char **read_lines(const char *file, int *n)
{
    char line[4096], **lines = NULL;
    FILE *f = open_ini(file, "r");
    *n = 0;
    if (!f)
        return NULL;
    while (fgets(line, sizeof line, f)) {
        line[strcspn(line, "\r\n")] = 0;
        lines = realloc(lines, (*n + 1) * sizeof *lines);
        lines[(*n)++] = strdup(line);
    }
    fclose(f);
    return lines;
}

static char *trim(char *s)
{
    char *e;
    while (isspace((unsigned char)*s))
        s++;
    e = s + strlen(s);
    while (e > s && isspace((unsigned char)e[-1]))
        *--e = 0;
    return s;
}

/* A "[name]" line gives the name (in place), any other line NULL. */
static char *section_of(char *line)
{
    char *s = trim(line), *e;
    if (*s != '[' || !(e = strchr(s, ']')))
        return NULL;
    *e = 0;
    return trim(s + 1);
}

/* A "key=value" line gives the key and the value (in place). */
static char *key_of(char *line, char **value)
{
    char *eq = strchr(line, '=');
    if (!eq)
        return NULL;
    *eq = 0;
    *value = trim(eq + 1);
    return trim(line);
}

/* Appends s and its terminating null to a list of names; Windows truncates at size - 2. */
static void add_name(char *buf, int size, int *len, const char *s)
{
    int n = strlen(s);
    if (*len + n + 2 > size)
        n = size - 2 - *len;
    if (n < 0)
        return;
    memcpy(buf + *len, s, n);
    *len += n;
    buf[(*len)++] = 0;
    buf[*len] = 0;
}

/* A null section lists the section names, a null key the keys of the section (each ended by a
 * null, the list by a second one); else the value, or def when absent. Returns the length. */
int GetPrivateProfileString(const char *section, const char *key, const char *def, char *buf, int size,
                            const char *file)
{
    int n, len = 0, found = 0;
    char **lines = read_lines(file, &n), *in = NULL, *value;
    if (size <= 0)
        return 0;
    buf[0] = 0;
    if (size > 1)
        buf[1] = 0;
    for (int i = 0; i < n && !found; i++) {
        char *line = lines[i], *name = section_of(line), *k;
        if (name) {
            in = name;
            if (!section)
                add_name(buf, size, &len, name);
        } else if (section && in && !strcasecmp(in, section) && (k = key_of(line, &value))) {
            if (!key)
                add_name(buf, size, &len, k);
            else if (!strcasecmp(k, key)) {
                size_t vl = strlen(value);
                if (vl > 1 && (value[0] == '"' || value[0] == '\'') && value[vl - 1] == value[0]) {
                    value[vl - 1] = 0;
                    value++;
                }
                snprintf(buf, size, "%s", value);
                len = strlen(buf);
                found = 1;
            }
        }
    }
    if (section && key && !found) {
        char *d = strdup(def ? def : "");
        snprintf(buf, size, "%s", trim(d));
        len = strlen(buf);
        free(d);
    }
    for (int i = 0; i < n; i++)
        free(lines[i]);
    free(lines);
    return len;
}

/* Sets key=value in the section (both made if missing); a null value deletes the key, a null
 * key the whole section. */
int WritePrivateProfileString(const char *section, const char *key, const char *value, const char *file)
{
    int n, in = 0, done = 0, last = -1;
    char **lines = read_lines(file, &n);
    char *keep = calloc(n + 1, 1), *value_line = NULL;
    FILE *f;
    if (key && value) {
        value_line = malloc(strlen(key) + strlen(value) + 2);
        sprintf(value_line, "%s=%s", key, value);
    }
    for (int i = 0; i < n; i++) {
        char *copy = strdup(lines[i]), *name = section_of(copy), *k, *v;
        keep[i] = 1;
        if (name) {
            in = !strcasecmp(name, section);
            if (in) {
                last = i;
                keep[i] = key != NULL;
            }
        } else if (in) {
            if (!key)
                keep[i] = 0;
            else if ((k = key_of(copy, &v)) && !strcasecmp(k, key)) {
                keep[i] = 0;
                last = i;
                if (value_line && !done) {
                    free(lines[i]);
                    lines[i] = strdup(value_line);
                    keep[i] = 1;
                    done = 1;
                }
            } else if (*trim(copy))
                last = i;
        }
        free(copy);
    }
    if (!(f = open_ini(file, "w")))
        return 0;
    for (int i = 0; i < n; i++) {
        if (keep[i])
            fprintf(f, "%s\r\n", lines[i]);
        if (i == last && value_line && !done)
            fprintf(f, "%s\r\n", value_line);
        free(lines[i]);
    }
    if (value_line && last < 0)
        fprintf(f, "[%s]\r\n%s\r\n", section, value_line);
    fclose(f);
    free(lines);
    free(keep);
    free(value_line);
    return 1;
}
