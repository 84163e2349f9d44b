/*
 * Stand-in for the Windows API library kernel32.dll on Linux (Mono loads it for that DLL name
 * through the dllmap in Win32.dll.config). It has only the file functions that MIDERIX's
 * TclFileIoPc calls, and does the work on Linux files: Windows paths ('\' separators) are
 * turned into Linux paths, names are UTF-16 like the Windows "W" functions.
 */
#define _GNU_SOURCE
#include <ctype.h>
#include <dirent.h>
#include <errno.h>
#include <fcntl.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>
#include <time.h>
#include <unistd.h>

typedef int BOOL;
typedef uint32_t DWORD;
typedef uint16_t WCHAR;

typedef struct { DWORD dwLowDateTime; DWORD dwHighDateTime; } FILETIME;

typedef struct {
    uint16_t wYear, wMonth, wDayOfWeek, wDay, wHour, wMinute, wSecond, wMilliseconds;
} SYSTEMTIME;

typedef struct {
    DWORD dwFileAttributes;
    FILETIME ftCreationTime, ftLastAccessTime, ftLastWriteTime;
    DWORD nFileSizeHigh, nFileSizeLow, dwReserved0, dwReserved1;
    WCHAR cFileName[260];
    WCHAR cAlternateFileName[14];
} WIN32_FIND_DATAW;

#define INVALID_HANDLE ((void *)(intptr_t)-1)
#define GENERIC_READ 0x80000000u
#define GENERIC_WRITE 0x40000000u
#define FILE_FLAG_BACKUP_SEMANTICS 0x02000000u
#define FILE_ATTRIBUTE_READONLY 0x01u
#define FILE_ATTRIBUTE_HIDDEN 0x02u
#define FILE_ATTRIBUTE_DIRECTORY 0x10u
#define FILE_ATTRIBUTE_NORMAL 0x80u
#define EPOCH_1601 11644473600LL /* seconds from 1601-01-01 to 1970-01-01 */

/* A handle is a file descriptor, or an open folder with the name pattern of a search. */
typedef struct {
    int fd;
    DIR *dir;
    char *dirpath;
    char *pattern;
} handle_t;

/* UTF-16 name to a UTF-8 Linux path; '\' becomes '/'. Caller frees. */
static char *to_path(const WCHAR *w)
{
    size_t n = 0, i = 0, o = 0;
    while (w[n]) n++;
    char *s = malloc(n * 3 + 1);
    for (i = 0; i < n; i++) {
        uint32_t c = w[i];
        if (c >= 0xD800 && c < 0xDC00 && i + 1 < n && w[i + 1] >= 0xDC00 && w[i + 1] < 0xE000) {
            c = 0x10000 + ((c - 0xD800) << 10) + (w[i + 1] - 0xDC00);
            i++;
        }
        if (c == '\\') c = '/';
        if (c < 0x80) s[o++] = (char)c;
        else if (c < 0x800) { s[o++] = 0xC0 | (c >> 6); s[o++] = 0x80 | (c & 0x3F); }
        else if (c < 0x10000) { s[o++] = 0xE0 | (c >> 12); s[o++] = 0x80 | ((c >> 6) & 0x3F); s[o++] = 0x80 | (c & 0x3F); }
        else { s[o++] = 0xF0 | (c >> 18); s[o++] = 0x80 | ((c >> 12) & 0x3F); s[o++] = 0x80 | ((c >> 6) & 0x3F); s[o++] = 0x80 | (c & 0x3F); }
    }
    s[o] = 0;
    return s;
}

/* UTF-8 name to UTF-16 in a buffer of max WCHARs (zero-terminated). */
static void to_wide(const char *s, WCHAR *w, size_t max)
{
    const unsigned char *p = (const unsigned char *)s;
    size_t o = 0;
    while (*p && o + 2 < max) {
        uint32_t c = *p++;
        if (c >= 0xF0) { c = (c & 0x07) << 18; c |= (*p++ & 0x3F) << 12; c |= (*p++ & 0x3F) << 6; c |= *p++ & 0x3F; }
        else if (c >= 0xE0) { c = (c & 0x0F) << 12; c |= (*p++ & 0x3F) << 6; c |= *p++ & 0x3F; }
        else if (c >= 0xC0) { c = (c & 0x1F) << 6; c |= *p++ & 0x3F; }
        if (c >= 0x10000) { c -= 0x10000; w[o++] = 0xD800 + (c >> 10); w[o++] = 0xDC00 + (c & 0x3FF); }
        else w[o++] = (WCHAR)c;
    }
    w[o] = 0;
}

static void to_filetime(const struct timespec *t, FILETIME *ft)
{
    uint64_t v = (uint64_t)(t->tv_sec + EPOCH_1601) * 10000000ULL + (uint64_t)t->tv_nsec / 100;
    ft->dwLowDateTime = (DWORD)v;
    ft->dwHighDateTime = (DWORD)(v >> 32);
}

static uint64_t ft_value(const FILETIME *ft)
{
    return ((uint64_t)ft->dwHighDateTime << 32) | ft->dwLowDateTime;
}

static void set_ft(FILETIME *ft, uint64_t v)
{
    ft->dwLowDateTime = (DWORD)v;
    ft->dwHighDateTime = (DWORD)(v >> 32);
}

static DWORD attributes_of(const char *path, const struct stat *st)
{
    const char *name = strrchr(path, '/');
    DWORD a = 0;
    name = name ? name + 1 : path;
    if (S_ISDIR(st->st_mode)) a |= FILE_ATTRIBUTE_DIRECTORY;
    if (!(st->st_mode & S_IWUSR)) a |= FILE_ATTRIBUTE_READONLY;
    if (name[0] == '.' && strcmp(name, ".") && strcmp(name, "..")) a |= FILE_ATTRIBUTE_HIDDEN;
    return a ? a : FILE_ATTRIBUTE_NORMAL;
}

void *CreateFileW(const WCHAR *lpFileName, DWORD dwDesiredAccess, DWORD dwShareMode, void *lpSecurityAttributes,
                  DWORD dwCreationDisposition, DWORD dwFlagsAndAttributes, void *hTemplateFile)
{
    int flags = 0, fd;
    struct stat st;
    char *path = to_path(lpFileName);
    if ((dwDesiredAccess & GENERIC_READ) && (dwDesiredAccess & GENERIC_WRITE)) flags = O_RDWR;
    else if (dwDesiredAccess & GENERIC_WRITE) flags = O_WRONLY;
    else flags = O_RDONLY;
    switch (dwCreationDisposition) {
    case 1: flags |= O_CREAT | O_EXCL; break;  /* CREATE_NEW */
    case 2: flags |= O_CREAT | O_TRUNC; break; /* CREATE_ALWAYS */
    case 4: flags |= O_CREAT; break;           /* OPEN_ALWAYS */
    case 5: flags |= O_TRUNC; break;           /* TRUNCATE_EXISTING */
    default: break;                            /* OPEN_EXISTING */
    }
    fd = open(path, flags | O_CLOEXEC, 0666);
    free(path);
    if (fd < 0) return INVALID_HANDLE;
    /* Like Windows, a folder opens only with FILE_FLAG_BACKUP_SEMANTICS. */
    if (fstat(fd, &st) == 0 && S_ISDIR(st.st_mode) && !(dwFlagsAndAttributes & FILE_FLAG_BACKUP_SEMANTICS)) {
        close(fd);
        return INVALID_HANDLE;
    }
    handle_t *h = calloc(1, sizeof(handle_t));
    h->fd = fd;
    return h;
}

BOOL ReadFile(void *hFile, void *lpBuffer, DWORD nNumberOfBytesToRead, DWORD *lpNumberOfBytesRead, void *lpOverlapped)
{
    handle_t *h = hFile;
    DWORD done = 0;
    if (lpNumberOfBytesRead) *lpNumberOfBytesRead = 0;
    if (!h || h == INVALID_HANDLE || h->dir) return 0;
    while (done < nNumberOfBytesToRead) {
        ssize_t r = read(h->fd, (char *)lpBuffer + done, nNumberOfBytesToRead - done);
        if (r < 0 && errno == EINTR) continue;
        if (r < 0) return 0;
        if (r == 0) break;
        done += (DWORD)r;
    }
    if (lpNumberOfBytesRead) *lpNumberOfBytesRead = done;
    return 1;
}

BOOL WriteFile(void *hFile, const void *lpBuffer, DWORD nNumberOfBytesToWrite, DWORD *lpNumberOfBytesWritten, void *lpOverlapped)
{
    handle_t *h = hFile;
    DWORD done = 0;
    if (lpNumberOfBytesWritten) *lpNumberOfBytesWritten = 0;
    if (!h || h == INVALID_HANDLE || h->dir) return 0;
    while (done < nNumberOfBytesToWrite) {
        ssize_t r = write(h->fd, (const char *)lpBuffer + done, nNumberOfBytesToWrite - done);
        if (r < 0 && errno == EINTR) continue;
        if (r <= 0) break;
        done += (DWORD)r;
    }
    if (lpNumberOfBytesWritten) *lpNumberOfBytesWritten = done;
    return done == nNumberOfBytesToWrite;
}

DWORD SetFilePointer(void *hFile, int32_t lDistanceToMove, int32_t *lpDistanceToMoveHigh, DWORD dwMoveMethod)
{
    handle_t *h = hFile;
    static const int whence[] = { SEEK_SET, SEEK_CUR, SEEK_END };
    int64_t dist = lpDistanceToMoveHigh ? (int64_t)(((uint64_t)(uint32_t)*lpDistanceToMoveHigh << 32) | (uint32_t)lDistanceToMove)
                                        : (int64_t)lDistanceToMove;
    off_t pos;
    if (!h || h == INVALID_HANDLE || h->dir || dwMoveMethod > 2) return 0xFFFFFFFFu;
    pos = lseek(h->fd, (off_t)dist, whence[dwMoveMethod]);
    if (pos < 0) return 0xFFFFFFFFu;
    if (lpDistanceToMoveHigh) *lpDistanceToMoveHigh = (int32_t)((uint64_t)pos >> 32);
    return (DWORD)pos;
}

DWORD GetFileSize(void *hFile, DWORD *lpFileSizeHigh)
{
    handle_t *h = hFile;
    struct stat st;
    if (!h || h == INVALID_HANDLE || h->dir || fstat(h->fd, &st) != 0) return 0xFFFFFFFFu;
    if (lpFileSizeHigh) *lpFileSizeHigh = (DWORD)((uint64_t)st.st_size >> 32);
    return (DWORD)st.st_size;
}

BOOL SetFileTime(void *hFile, const FILETIME *lpCreationTime, const FILETIME *lpLastAccessTime, const FILETIME *lpLastWriteTime)
{
    handle_t *h = hFile;
    struct timespec ts[2];
    const FILETIME *ft[2] = { lpLastAccessTime, lpLastWriteTime };
    int i;
    if (!h || h == INVALID_HANDLE || h->dir) return 0;
    for (i = 0; i < 2; i++) {
        if (!ft[i]) { ts[i].tv_sec = 0; ts[i].tv_nsec = UTIME_OMIT; continue; }
        uint64_t v = ft_value(ft[i]);
        ts[i].tv_sec = (time_t)(v / 10000000ULL) - EPOCH_1601;
        ts[i].tv_nsec = (long)(v % 10000000ULL) * 100;
    }
    return futimens(h->fd, ts) == 0;
}

BOOL CloseHandle(void *hObject)
{
    handle_t *h = hObject;
    if (!h || h == INVALID_HANDLE || h->dir) return 0;
    close(h->fd);
    free(h);
    return 1;
}

BOOL DeleteFileW(const WCHAR *lpFileName)
{
    char *path = to_path(lpFileName);
    int r = unlink(path);
    free(path);
    return r == 0;
}

/* Like Windows, the new name must not exist yet. */
BOOL MoveFileW(const WCHAR *lpExistingFileName, const WCHAR *lpNewFileName)
{
    char *from = to_path(lpExistingFileName), *to = to_path(lpNewFileName);
    struct stat st;
    int r = lstat(to, &st) == 0 ? -1 : rename(from, to);
    free(from);
    free(to);
    return r == 0;
}

/* Copies the data, the permission bits and the last write time, as Windows keeps them. */
BOOL CopyFileW(const WCHAR *lpExistingFileName, const WCHAR *lpNewFileName, BOOL bFailIfExists)
{
    char *from = to_path(lpExistingFileName), *to = to_path(lpNewFileName);
    char buf[65536];
    struct stat st;
    int in = -1, out = -1, ok = 0;
    ssize_t r = 0;
    in = open(from, O_RDONLY | O_CLOEXEC);
    if (in >= 0 && fstat(in, &st) == 0 && !S_ISDIR(st.st_mode))
        out = open(to, O_WRONLY | O_CREAT | O_CLOEXEC | (bFailIfExists ? O_EXCL : O_TRUNC), st.st_mode & 0777);
    if (out >= 0) {
        ok = 1;
        while ((r = read(in, buf, sizeof buf)) > 0)
            if (write(out, buf, (size_t)r) != r) { ok = 0; break; }
        if (r < 0) ok = 0;
        if (ok) {
            struct timespec ts[2] = { st.st_atim, st.st_mtim };
            futimens(out, ts);
        }
        close(out);
    }
    if (in >= 0) close(in);
    free(from);
    free(to);
    return ok;
}

DWORD GetFileAttributesW(const WCHAR *lpFileName)
{
    char *path = to_path(lpFileName);
    struct stat st;
    DWORD a = stat(path, &st) == 0 ? attributes_of(path, &st) : 0xFFFFFFFFu;
    free(path);
    return a;
}

/* Read-only is the only attribute a Linux file keeps: it clears or sets the write permission. */
BOOL SetFileAttributesW(const WCHAR *lpFileName, DWORD dwFileAttributes)
{
    char *path = to_path(lpFileName);
    struct stat st;
    int r = -1;
    if (stat(path, &st) == 0) {
        mode_t m = st.st_mode & 07777;
        m = (dwFileAttributes & FILE_ATTRIBUTE_READONLY) ? (m & ~0222) : (m | S_IWUSR);
        r = chmod(path, m);
    }
    free(path);
    return r == 0;
}

/* Windows name matching: '*' any run, '?' one character, case-insensitive; "*.*" matches all. */
static int match(const char *p, const char *s)
{
    if (!strcmp(p, "*.*")) p = "*";
    for (; *p; p++, s++) {
        if (*p == '*') {
            while (p[1] == '*') p++;
            if (!p[1]) return 1;
            for (; *s; s++)
                if (match(p + 1, s)) return 1;
            return 0;
        }
        if (!*s) return 0;
        if (*p != '?' && tolower((unsigned char)*p) != tolower((unsigned char)*s)) return 0;
    }
    return !*s;
}

static int find_next(handle_t *h, WIN32_FIND_DATAW *fd)
{
    struct dirent *e;
    while ((e = readdir(h->dir)) != NULL) {
        struct stat st;
        if (!match(h->pattern, e->d_name)) continue;
        size_t n = strlen(h->dirpath) + strlen(e->d_name) + 2;
        char *full = malloc(n);
        snprintf(full, n, "%s/%s", h->dirpath, e->d_name);
        int ok = stat(full, &st) == 0;
        if (ok) {
            memset(fd, 0, sizeof *fd);
            fd->dwFileAttributes = attributes_of(full, &st);
            to_filetime(&st.st_ctim, &fd->ftCreationTime);
            to_filetime(&st.st_atim, &fd->ftLastAccessTime);
            to_filetime(&st.st_mtim, &fd->ftLastWriteTime);
            if (!S_ISDIR(st.st_mode)) {
                fd->nFileSizeHigh = (DWORD)((uint64_t)st.st_size >> 32);
                fd->nFileSizeLow = (DWORD)st.st_size;
            }
            to_wide(e->d_name, fd->cFileName, 260);
        }
        free(full);
        if (ok) return 1;
    }
    return 0;
}

void *FindFirstFileW(const WCHAR *lpFileName, WIN32_FIND_DATAW *lpFindFileData)
{
    char *path = to_path(lpFileName);
    char *slash = strrchr(path, '/');
    handle_t *h = calloc(1, sizeof(handle_t));
    h->fd = -1;
    if (slash) {
        *slash = 0;
        h->dirpath = strdup(slash == path ? "/" : path);
        h->pattern = strdup(slash + 1);
    } else {
        h->dirpath = strdup(".");
        h->pattern = strdup(path);
    }
    free(path);
    h->dir = opendir(h->dirpath);
    if (h->dir && find_next(h, lpFindFileData)) return h;
    if (h->dir) closedir(h->dir);
    free(h->dirpath);
    free(h->pattern);
    free(h);
    return INVALID_HANDLE;
}

BOOL FindNextFileW(void *hFindFile, WIN32_FIND_DATAW *lpFindFileData)
{
    handle_t *h = hFindFile;
    if (!h || h == INVALID_HANDLE || !h->dir) return 0;
    return find_next(h, lpFindFileData);
}

BOOL FindClose(void *hFindFile)
{
    handle_t *h = hFindFile;
    if (!h || h == INVALID_HANDLE || !h->dir) return 0;
    closedir(h->dir);
    free(h->dirpath);
    free(h->pattern);
    free(h);
    return 1;
}

BOOL FileTimeToSystemTime(const FILETIME *lpFileTime, SYSTEMTIME *lpSystemTime)
{
    uint64_t v = ft_value(lpFileTime);
    time_t t = (time_t)(v / 10000000ULL) - EPOCH_1601;
    struct tm tm;
    if (!gmtime_r(&t, &tm)) return 0;
    lpSystemTime->wYear = (uint16_t)(tm.tm_year + 1900);
    lpSystemTime->wMonth = (uint16_t)(tm.tm_mon + 1);
    lpSystemTime->wDayOfWeek = (uint16_t)tm.tm_wday;
    lpSystemTime->wDay = (uint16_t)tm.tm_mday;
    lpSystemTime->wHour = (uint16_t)tm.tm_hour;
    lpSystemTime->wMinute = (uint16_t)tm.tm_min;
    lpSystemTime->wSecond = (uint16_t)tm.tm_sec;
    lpSystemTime->wMilliseconds = (uint16_t)((v % 10000000ULL) / 10000);
    return 1;
}

BOOL SystemTimeToFileTime(const SYSTEMTIME *lpSystemTime, FILETIME *lpFileTime)
{
    const SYSTEMTIME *s = lpSystemTime;
    struct tm tm = { 0 };
    if (s->wYear < 1601 || s->wMonth < 1 || s->wMonth > 12 || s->wDay < 1 || s->wDay > 31 || s->wHour > 23 ||
        s->wMinute > 59 || s->wSecond > 59 || s->wMilliseconds > 999)
        return 0;
    tm.tm_year = s->wYear - 1900;
    tm.tm_mon = s->wMonth - 1;
    tm.tm_mday = s->wDay;
    tm.tm_hour = s->wHour;
    tm.tm_min = s->wMinute;
    tm.tm_sec = s->wSecond;
    time_t t = timegm(&tm);
    if (tm.tm_mday != s->wDay) return 0; /* e.g. 31 February */
    set_ft(lpFileTime, (uint64_t)(t + EPOCH_1601) * 10000000ULL + (uint64_t)s->wMilliseconds * 10000ULL);
    return 1;
}

/* The local time offset comes from the machine's time zone (TZ), as on Windows. */
BOOL FileTimeToLocalFileTime(const FILETIME *lpFileTime, FILETIME *lpLocalFileTime)
{
    uint64_t v = ft_value(lpFileTime);
    time_t t = (time_t)(v / 10000000ULL) - EPOCH_1601;
    struct tm tm;
    if (!localtime_r(&t, &tm)) return 0;
    set_ft(lpLocalFileTime, v + (int64_t)tm.tm_gmtoff * 10000000LL);
    return 1;
}

BOOL LocalFileTimeToFileTime(const FILETIME *lpLocalFileTime, FILETIME *lpFileTime)
{
    uint64_t v = ft_value(lpLocalFileTime);
    time_t t = (time_t)(v / 10000000ULL) - EPOCH_1601;
    struct tm tm;
    if (!gmtime_r(&t, &tm)) return 0;
    tm.tm_isdst = -1;
    time_t u = mktime(&tm);
    if (u == (time_t)-1) return 0;
    set_ft(lpFileTime, (uint64_t)(u + EPOCH_1601) * 10000000ULL + v % 10000000ULL);
    return 1;
}
