/* Stand-in for kernel32.dll on this Linux machine (libkernel32.so, loaded by
 * Mono through a dllmap and linked by the other stand-ins).  It provides only
 * what the callers use: named page-file-backed file mappings, kept in POSIX
 * shared memory, RtlMoveMemory (CopyMemory), and the section+key forms of the
 * INI profile functions.
 *
 * Mapping lifetime follows Windows: the object lives while some process holds
 * a handle (or a mapped view) of it.  Every handle keeps its own descriptor
 * with a shared flock, and a view keeps that descriptor's lock alive until it
 * is unmapped; an object whose exclusive flock can be taken is held by nobody
 * (stale, or just released) and is removed or recreated. */
#define _GNU_SOURCE
#include "kernel32.h"

#include <errno.h>
#include <fcntl.h>
#include <pthread.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <sys/file.h>
#include <sys/mman.h>
#include <sys/stat.h>
#include <unistd.h>

/* ------------------------------------------------------------------------ */
/* File mappings                                                            */
/* ------------------------------------------------------------------------ */

#define MAX_HANDLES 64
#define MAX_VIEWS   64

struct handle {
    int  used;
    int  fd;            /* holds LOCK_SH while the handle is open */
    char shm[256];      /* POSIX shared memory name */
};

struct view {
    void  *base;
    size_t size;
    char   shm[256];    /* a view keeps its object alive, as on Windows */
};

static struct handle   handles[MAX_HANDLES];
static struct view     views[MAX_VIEWS];
static pthread_mutex_t table_lock = PTHREAD_MUTEX_INITIALIZER;

/* The probe-then-create/open/unlink steps of all processes are serialised by
 * an exclusive flock on one extra object, so they cannot interleave. */
static int names_lock(void)
{
    int fd = shm_open("/k32map.lock", O_RDWR | O_CREAT, 0666);
    if (fd >= 0)
        flock(fd, LOCK_EX);
    return fd;
}

static void names_unlock(int fd)
{
    if (fd >= 0)
        close(fd);
}

/* "/k32map_<name>", with '/' (not allowed in shm names) changed to '_'. */
static int shm_name(const char *name, char *out, size_t n)
{
    char *p;

    if (!name || !*name || snprintf(out, n, "/k32map_%s", name) >= (int)n)
        return -1;
    for (p = out + 1; *p; p++)
        if (*p == '/')
            *p = '_';
    return 0;
}

/* 1: some handle holds the object, 0: it exists but nobody holds it,
 * -1: it does not exist. */
static int object_state(const char *shm)
{
    int fd = shm_open(shm, O_RDWR, 0);
    int live;

    if (fd < 0)
        return -1;
    live = flock(fd, LOCK_EX | LOCK_NB) != 0;
    close(fd);
    return live;
}

/* Puts fd in a free table slot and takes its shared lock. Table lock held. */
static void *new_handle(int fd, const char *shm)
{
    int i;

    for (i = 0; i < MAX_HANDLES; i++) {
        if (handles[i].used)
            continue;
        if (flock(fd, LOCK_SH) != 0)
            return NULL;
        handles[i].used = 1;
        handles[i].fd = fd;
        snprintf(handles[i].shm, sizeof handles[i].shm, "%s", shm);
        return (void *)(intptr_t)(i + 1);
    }
    return NULL;
}

static struct handle *get_handle(void *h)
{
    intptr_t i = (intptr_t)h - 1;

    if (i < 0 || i >= MAX_HANDLES || !handles[i].used)
        return NULL;
    return &handles[i];
}

void *CreateFileMapping(uintptr_t hFile, void *attrs, uint32_t flProtect,
                        uint32_t maxHigh, uint32_t maxLow, const char *name)
{
    char  shm[256];
    off_t size = (off_t)(((uint64_t)maxHigh << 32) | maxLow);
    void *h = NULL;
    int   err = 0, fd, lk, state;

    (void)attrs;
    (void)flProtect;
    if (hFile != (uintptr_t)-1 || size <= 0 || shm_name(name, shm, sizeof shm) != 0) {
        errno = ERROR_INVALID_PARAMETER;
        return NULL;
    }

    pthread_mutex_lock(&table_lock);
    lk = names_lock();
    state = object_state(shm);
    if (state == 1) {
        /* live: a new handle to the existing object */
        fd = shm_open(shm, O_RDWR, 0);
        err = ERROR_ALREADY_EXISTS;
    } else {
        if (state == 0)
            shm_unlink(shm);        /* stale, left by a dead process */
        fd = shm_open(shm, O_RDWR | O_CREAT | O_EXCL, 0666);
        if (fd >= 0 && ftruncate(fd, size) != 0) {
            close(fd);
            shm_unlink(shm);
            fd = -1;
        }
    }
    if (fd >= 0) {
        h = new_handle(fd, shm);
        if (!h) {
            close(fd);
            if (state != 1)
                shm_unlink(shm);
        }
    }
    names_unlock(lk);
    pthread_mutex_unlock(&table_lock);

    errno = h ? err : ERROR_INVALID_PARAMETER;
    return h;
}

void *OpenFileMapping(uint32_t access, int inherit, const char *name)
{
    char  shm[256];
    void *h = NULL;
    int   fd, lk;

    (void)access;
    (void)inherit;
    if (shm_name(name, shm, sizeof shm) != 0) {
        errno = ERROR_FILE_NOT_FOUND;
        return NULL;
    }

    pthread_mutex_lock(&table_lock);
    lk = names_lock();
    if (object_state(shm) == 1) {
        fd = shm_open(shm, O_RDWR, 0);
        if (fd >= 0) {
            h = new_handle(fd, shm);
            if (!h)
                close(fd);
        }
    }
    names_unlock(lk);
    pthread_mutex_unlock(&table_lock);

    errno = h ? 0 : ERROR_FILE_NOT_FOUND;
    return h;
}

void *MapViewOfFile(void *h, uint32_t access, uint32_t offHigh,
                    uint32_t offLow, size_t bytes)
{
    struct handle *hd;
    struct stat    st;
    off_t          off = (off_t)(((uint64_t)offHigh << 32) | offLow);
    long           page = sysconf(_SC_PAGESIZE);
    void          *base = NULL, *p;
    int            i;

    (void)access;
    pthread_mutex_lock(&table_lock);
    hd = get_handle(h);
    if (hd && fstat(hd->fd, &st) == 0 && off >= 0 && off < st.st_size &&
        off % page == 0) {
        if (bytes == 0)
            bytes = (size_t)(st.st_size - off);
        for (i = 0; i < MAX_VIEWS && views[i].base; i++)
            ;
        if (i < MAX_VIEWS && (off_t)bytes <= st.st_size - off) {
            p = mmap(NULL, bytes, PROT_READ | PROT_WRITE, MAP_SHARED, hd->fd, off);
            if (p != MAP_FAILED) {
                views[i].base = p;
                views[i].size = bytes;
                memcpy(views[i].shm, hd->shm, sizeof views[i].shm);
                base = p;
            }
        }
    }
    pthread_mutex_unlock(&table_lock);

    errno = base ? 0 : ERROR_INVALID_PARAMETER;
    return base;
}

int UnmapViewOfFile(void *base)
{
    int i, lk, ok = 0;

    pthread_mutex_lock(&table_lock);
    for (i = 0; i < MAX_VIEWS; i++) {
        if (base && views[i].base == base) {
            lk = names_lock();
            munmap(views[i].base, views[i].size);
            if (object_state(views[i].shm) == 0)
                shm_unlink(views[i].shm);   /* handles closed, last view gone */
            names_unlock(lk);
            views[i].base = NULL;
            views[i].size = 0;
            ok = 1;
            break;
        }
    }
    pthread_mutex_unlock(&table_lock);
    return ok;
}

int CloseHandle(void *h)
{
    struct handle *hd;
    int            lk, ok = 0;

    pthread_mutex_lock(&table_lock);
    hd = get_handle(h);
    if (hd) {
        lk = names_lock();
        close(hd->fd);              /* releases this handle's shared lock */
        if (object_state(hd->shm) == 0)
            shm_unlink(hd->shm);    /* that was the last holder (a mapped
                                       view also holds the lock) */
        names_unlock(lk);
        hd->used = 0;
        hd->fd = -1;
        ok = 1;
    }
    pthread_mutex_unlock(&table_lock);
    return ok;
}

/* Fills the x64 MEMORY_BASIC_INFORMATION (48 bytes) for the view holding addr. */
uint32_t VirtualQuery(void *addr, void *mbi, int len)
{
    uintptr_t a = (uintptr_t)addr, page = (uintptr_t)sysconf(_SC_PAGESIZE);
    uintptr_t vb, total;
    uint64_t  base, alloc, region;
    uint32_t  prot = PAGE_READWRITE, state = 0x1000 /* MEM_COMMIT */,
              type = 0x40000 /* MEM_MAPPED */;
    unsigned char *m = mbi;
    int       i;
    uint32_t  ret = 0;

    if (!m || len < 48)
        return 0;
    pthread_mutex_lock(&table_lock);
    for (i = 0; i < MAX_VIEWS; i++) {
        if (!views[i].base)
            continue;
        vb = (uintptr_t)views[i].base;
        total = (views[i].size + page - 1) / page * page;
        if (a < vb || a >= vb + total)
            continue;
        base = a / page * page;
        alloc = vb;
        region = vb + total - base;
        memset(m, 0, 48);
        memcpy(m + 0, &base, 8);
        memcpy(m + 8, &alloc, 8);
        memcpy(m + 16, &prot, 4);
        memcpy(m + 24, &region, 8);
        memcpy(m + 32, &state, 4);
        memcpy(m + 36, &prot, 4);
        memcpy(m + 40, &type, 4);
        ret = 48;
        break;
    }
    pthread_mutex_unlock(&table_lock);
    return ret;
}

void RtlMoveMemory(void *dst, const void *src, uint32_t len)
{
    memmove(dst, src, len);
}

/* ------------------------------------------------------------------------ */
/* INI files                                                                */
/* ------------------------------------------------------------------------ */

#define BLANK(c) ((c) == ' ' || (c) == '\t')

struct line {
    const char *s;
    size_t      len;    /* without the line ending */
    size_t      eol;    /* 0, 1 ("\n") or 2 ("\r\n") */
};

/* Whole file, NUL-terminated; NULL if it cannot be read (errno ENOENT when
 * it does not exist). */
static char *read_file(const char *path, size_t *n)
{
    FILE  *f = fopen(path, "rb");
    char  *buf = NULL, *nb;
    size_t cap = 0, len = 0, r;

    if (!f)
        return NULL;
    for (;;) {
        if (cap - len < 4097) {
            cap = cap * 2 + 8192;
            nb = realloc(buf, cap);
            if (!nb) {
                free(buf);
                fclose(f);
                errno = ENOMEM;
                return NULL;
            }
            buf = nb;
        }
        r = fread(buf + len, 1, cap - len - 1, f);
        len += r;
        if (r == 0)
            break;
    }
    if (ferror(f)) {
        free(buf);
        fclose(f);
        errno = EIO;
        return NULL;
    }
    fclose(f);
    buf[len] = 0;
    *n = len;
    return buf;
}

/* Splits buf into lines; returns a malloc'd array (NULL when empty). */
static struct line *split_lines(const char *buf, size_t n, size_t *count)
{
    struct line *v = NULL, *nv;
    size_t       cap = 0, c = 0, i = 0, j;

    while (i < n) {
        if (c == cap) {
            cap = cap * 2 + 32;
            nv = realloc(v, cap * sizeof *v);
            if (!nv)
                break;
            v = nv;
        }
        for (j = i; j < n && buf[j] != '\n'; j++)
            ;
        v[c].s = buf + i;
        v[c].len = j - i;
        v[c].eol = 0;
        if (j < n) {
            v[c].eol = 1;
            if (v[c].len && buf[j - 1] == '\r') {
                v[c].len--;
                v[c].eol = 2;
            }
        }
        c++;
        i = j < n ? j + 1 : n;
    }
    *count = c;
    return v;
}

static void trim(const char **s, size_t *len)
{
    while (*len && BLANK(**s)) {
        (*s)++;
        (*len)--;
    }
    while (*len && BLANK((*s)[*len - 1]))
        (*len)--;
}

/* "[name]" -> 1 and the trimmed name. */
static int section_of(const struct line *l, const char **name, size_t *nlen)
{
    const char *s = l->s, *e;
    size_t      len = l->len;

    trim(&s, &len);
    if (!len || s[0] != '[' || !(e = memchr(s, ']', len)))
        return 0;
    *name = s + 1;
    *nlen = (size_t)(e - s - 1);
    trim(name, nlen);
    return 1;
}

/* "key=value" -> 1, the trimmed key and the trimmed value. */
static int key_of(const struct line *l, const char **key, size_t *klen,
                  const char **val, size_t *vlen)
{
    const char *eq = memchr(l->s, '=', l->len);

    if (!eq)
        return 0;
    *key = l->s;
    *klen = (size_t)(eq - l->s);
    trim(key, klen);
    *val = eq + 1;
    *vlen = l->len - (size_t)(eq + 1 - l->s);
    trim(val, vlen);
    return 1;
}

static int same(const char *a, size_t alen, const char *b)
{
    return strlen(b) == alen && strncasecmp(a, b, alen) == 0;
}

int GetPrivateProfileString(const char *section, const char *key,
                            const char *def, char *buf, int size,
                            const char *file)
{
    const char  *v = def ? def : "", *a, *b;
    size_t       vlen, n = 0, count = 0, i, al, bl;
    char        *data = NULL;
    struct line *lines = NULL;
    int          in = 0;

    if (!buf || size <= 0)
        return 0;
    vlen = strlen(v);
    while (vlen && BLANK(v[vlen - 1]))     /* Windows drops trailing blanks */
        vlen--;

    if (section && key && file && (data = read_file(file, &n)) != NULL) {
        lines = split_lines(data, n, &count);
        for (i = 0; i < count; i++) {
            if (section_of(&lines[i], &a, &al)) {
                in = same(a, al, section);
            } else if (in && key_of(&lines[i], &a, &al, &b, &bl) && same(a, al, key)) {
                if (bl >= 2 && (b[0] == '"' || b[0] == '\'') && b[bl - 1] == b[0]) {
                    b++;
                    bl -= 2;
                }
                v = b;
                vlen = bl;
                break;
            }
        }
    }

    if (vlen > (size_t)size - 1)
        vlen = (size_t)size - 1;
    memcpy(buf, v, vlen);
    buf[vlen] = 0;
    free(lines);
    free(data);
    return (int)vlen;
}

int WritePrivateProfileString(const char *section, const char *key,
                              const char *value, const char *file)
{
    const char  *eol = "\r\n", *a, *b;
    size_t       n = 0, count = 0, i, al, bl;
    char        *data;
    struct line *lines = NULL;
    long         sec = -1, keyl = -1, last = -1;
    FILE        *f;
    int          ok;

    if (!section || !key || !file)
        return 0;
    data = read_file(file, &n);
    if (!data && errno != ENOENT)
        return 0;
    if (data)
        lines = split_lines(data, n, &count);

    /* keep the file's line-ending style */
    for (i = 0; i < count; i++) {
        if (lines[i].eol) {
            eol = lines[i].eol == 2 ? "\r\n" : "\n";
            break;
        }
    }

    /* first [section], the key line in it, and its last non-blank line */
    for (i = 0; i < count; i++) {
        if (section_of(&lines[i], &a, &al)) {
            if (sec >= 0)
                break;
            if (same(a, al, section))
                sec = last = (long)i;
            continue;
        }
        if (sec < 0)
            continue;
        if (key_of(&lines[i], &a, &al, &b, &bl) && same(a, al, key)) {
            keyl = (long)i;
            break;
        }
        b = lines[i].s;
        bl = lines[i].len;
        trim(&b, &bl);
        if (bl)
            last = (long)i;
    }

    f = fopen(file, "wb");
    if (!f) {
        free(lines);
        free(data);
        return 0;
    }
    for (i = 0; i < count; i++) {
        const struct line *l = &lines[i];

        if ((long)i == keyl) {
            if (value) {            /* a NULL value removes the key */
                key_of(l, &a, &al, &b, &bl);
                fwrite(a, 1, al, f);
                fprintf(f, "=%s", value);
                fwrite(l->s + l->len, 1, l->eol, f);
            }
            continue;
        }
        fwrite(l->s, 1, l->len + l->eol, f);
        if ((long)i == last && keyl < 0 && value) {
            if (!l->eol)
                fputs(eol, f);
            fprintf(f, "%s=%s%s", key, value, eol);
        }
    }
    if (sec < 0 && value) {
        if (count && !lines[count - 1].eol)
            fputs(eol, f);
        fprintf(f, "[%s]%s%s=%s%s", section, eol, key, value, eol);
    }
    ok = !ferror(f);
    ok = (fclose(f) == 0) && ok;

    free(lines);
    free(data);
    return ok;
}
