/* Stand-in for the tablet's embedded controller (EC), shared by libWMIO2.so, the kernel32
 * power stand-in and the ecspace command: the EC space is 256 bytes kept in a file, so that
 * every program and every run sees the same state. Path: environment variable WMIO2_EC_FILE,
 * else "WMIO2.ec" in the folder of the library or command (bin/). No file = driver not loaded.
 * The register map is in Win8Hottab/src/HotTabDLL.cs. */
#ifndef ECSPACE_H
#define ECSPACE_H
#define _GNU_SOURCE
#include <dlfcn.h>
#include <fcntl.h>
#include <limits.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/file.h>
#include <unistd.h>

#define EC_SIZE 256

/* The file's path; "self" is any address inside the library or command asking. */
static void ec_path(char *path, size_t size, const void *self)
{
    const char *env = getenv("WMIO2_EC_FILE");
    if (env && *env) {
        snprintf(path, size, "%s", env);
        return;
    }
    Dl_info info;
    char dir[PATH_MAX] = ".";
    if (dladdr(self, &info) && info.dli_fname && strchr(info.dli_fname, '/') && realpath(info.dli_fname, dir)) {
        *strrchr(dir, '/') = 0;
    } else {
        ssize_t n = readlink("/proc/self/exe", dir, sizeof dir - 1);
        if (n > 0) {
            dir[n] = 0;
            *strrchr(dir, '/') = 0;
        }
    }
    snprintf(path, size, "%s/WMIO2.ec", dir);
}

/* Reads (write == 0) or writes one byte at address; 0 when the driver is not loaded. */
static int ec_access(const void *self, unsigned int address, unsigned char *value, int write)
{
    char path[PATH_MAX];
    if (address >= EC_SIZE)
        return 0;
    ec_path(path, sizeof path, self);
    int fd = open(path, write ? O_RDWR : O_RDONLY);
    if (fd < 0)
        return 0;
    flock(fd, write ? LOCK_EX : LOCK_SH);
    int ok = write ? pwrite(fd, value, 1, address) == 1 : pread(fd, value, 1, address) == 1;
    close(fd);
    return ok;
}
#endif
