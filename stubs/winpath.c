/* Stand-in for Windows' path rules and separate drive roots, preloaded (LD_PRELOAD) into Mono by
 * stubs/flashdrive.sh. Every path that Mono's runtime and libmono-native.so hand to these libc
 * calls has `\` read as `/`, as Windows does. The listing of "/" leaves out the names in
 * WINPATH_HIDE (separated by ':'), so the flash drive's root lists only its own files and folders,
 * while the hidden folders (the host's, and the other drives' mount points) still resolve by
 * path. */
#define _GNU_SOURCE
#include <dirent.h>
#include <dlfcn.h>
#include <fcntl.h>
#include <limits.h>
#include <pthread.h>
#include <stdarg.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>
#include <sys/statfs.h>
#include <sys/statvfs.h>
#include <sys/time.h>
#include <unistd.h>
#include <utime.h>

#define REAL(name) static __typeof__(&name) real; if (!real) real = (__typeof__(&name))dlsym(RTLD_NEXT, #name)

static const char *host(const char *path, char *buf)
{
    if (!path || !strchr(path, '\\'))
        return path;
    snprintf(buf, PATH_MAX, "%s", path);
    for (char *c = buf; *c; c++)
        if (*c == '\\')
            *c = '/';
    return buf;
}

#define WRAP(ret, name, params, ...) \
    ret name params { char buf[PATH_MAX]; REAL(name); path = host(path, buf); return real(__VA_ARGS__); }

WRAP(int, stat, (const char *path, struct stat *st), path, st)
WRAP(int, lstat, (const char *path, struct stat *st), path, st)
WRAP(int, access, (const char *path, int mode), path, mode)
WRAP(int, mkdir, (const char *path, mode_t mode), path, mode)
WRAP(int, rmdir, (const char *path), path)
WRAP(int, unlink, (const char *path), path)
WRAP(int, remove, (const char *path), path)
WRAP(int, chmod, (const char *path, mode_t mode), path, mode)
WRAP(int, chdir, (const char *path), path)
WRAP(int, utime, (const char *path, const struct utimbuf *times), path, times)
WRAP(int, utimes, (const char *path, const struct timeval times[2]), path, times)
WRAP(int, statvfs, (const char *path, struct statvfs *st), path, st)
WRAP(int, statfs, (const char *path, struct statfs *st), path, st)
WRAP(char *, realpath, (const char *path, char *resolved), path, resolved)
WRAP(ssize_t, readlink, (const char *path, char *out, size_t size), path, out, size)
WRAP(FILE *, fopen, (const char *path, const char *mode), path, mode)

int rename(const char *from, const char *to)
{
    char a[PATH_MAX], b[PATH_MAX];
    REAL(rename);
    return real(host(from, a), host(to, b));
}

int link(const char *from, const char *to)
{
    char a[PATH_MAX], b[PATH_MAX];
    REAL(link);
    return real(host(from, a), host(to, b));
}

int symlink(const char *from, const char *to)
{
    char a[PATH_MAX], b[PATH_MAX];
    REAL(symlink);
    return real(host(from, a), host(to, b));
}

int open(const char *path, int flags, ...)
{
    char buf[PATH_MAX];
    va_list args;
    va_start(args, flags);
    mode_t mode = (flags & (O_CREAT | O_TMPFILE)) ? va_arg(args, mode_t) : 0;
    va_end(args);
    REAL(open);
    return real(host(path, buf), flags, mode);
}

/* The listings of "/" that are open now. */
static DIR *roots[64];
static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;

static int is_root(DIR *dir)
{
    int found = 0;
    pthread_mutex_lock(&lock);
    for (int i = 0; i < 64 && !found; i++)
        found = dir && roots[i] == dir;
    pthread_mutex_unlock(&lock);
    return found;
}

static void mark_root(DIR *from, DIR *to)
{
    pthread_mutex_lock(&lock);
    for (int i = 0; i < 64; i++)
        if (roots[i] == from) {
            roots[i] = to;
            break;
        }
    pthread_mutex_unlock(&lock);
}

static int hidden(const char *name)
{
    const char *list = getenv("WINPATH_HIDE");
    size_t n = strlen(name);
    for (const char *p = list; p && *p; p = strchr(p, ':') ? strchr(p, ':') + 1 : "")
        if (strncmp(p, name, n) == 0 && (p[n] == ':' || p[n] == '\0'))
            return 1;
    return 0;
}

DIR *opendir(const char *path)
{
    char buf[PATH_MAX];
    REAL(opendir);
    path = host(path, buf);
    DIR *dir = real(path);
    if (dir && path[0] == '/' && path[strspn(path, "/")] == '\0')
        mark_root(NULL, dir);
    return dir;
}

int closedir(DIR *dir)
{
    REAL(closedir);
    if (is_root(dir))
        mark_root(dir, NULL);
    return real(dir);
}

struct dirent *readdir(DIR *dir)
{
    struct dirent *entry;
    REAL(readdir);
    while ((entry = real(dir)) && is_root(dir) && hidden(entry->d_name))
        ;
    return entry;
}

int readdir_r(DIR *dir, struct dirent *entry, struct dirent **result)
{
    int error;
    REAL(readdir_r);
    while (!(error = real(dir, entry, result)) && *result && is_root(dir) && hidden(entry->d_name))
        ;
    return error;
}
