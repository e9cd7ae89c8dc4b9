/*
 * ntx.c - a stand-in for the INtime NTX library (NTX.dll / ntxext.dll) on this
 * Linux machine, built as libntx.so. It is not the real product.
 *
 * The "kernel" is one registry in POSIX shared memory (REG_NAME), guarded by a
 * process-shared robust mutex: a table of objects {handle, type, parent, name,
 * size} and a set of data mailboxes (a small message queue each, with a
 * process-shared condition variable for the timed receive). The kernel runs
 * while the registry exists. Each RT shared memory object has its own POSIX
 * shm, mapped per process with a use count.
 *
 * Handles are (generation << 16) | (object index + 1), so handles from an
 * earlier kernel run never name an object of a later one.
 */
#define _GNU_SOURCE
#include "ntx.h"

#include <errno.h>
#include <fcntl.h>
#include <pthread.h>
#include <stdio.h>
#include <string.h>
#include <sys/mman.h>
#include <sys/stat.h>
#include <time.h>
#include <unistd.h>

#define REG_NAME    "/ntx_stub_registry"
#define REG_MAGIC   0x4E545853u         /* "NTXS" */
#define MAX_OBJ     128
#define MAX_MBX     32
#define MAX_NAME    64
#define MAX_MAPS    64
#define LOC_INDEX   0xFFFFu             /* low half of the location handle */

struct msg {
    int32_t len;
    uint8_t data[NTX_MBX_MSG_MAX];
};

struct mbx {
    pthread_cond_t cond;
    int32_t head, count;
    struct msg q[NTX_MBX_QUEUE_MAX];
};

struct obj {
    int32_t handle;
    int16_t type;
    int32_t parent;
    uint32_t size;
    int32_t mbx;                        /* mailbox slot, or -1 */
    char name[MAX_NAME];
};

struct reg {
    volatile uint32_t magic;            /* set last when the registry is ready */
    volatile int32_t stopped;           /* set when the kernel stops */
    pthread_mutex_t mtx;
    uint32_t gen;
    int32_t hloc;                       /* location handle, 0 = no node yet */
    char node[MAX_NAME];
    int32_t nobj;
    struct obj obj[MAX_OBJ];
    int32_t nmbx;
    struct mbx mbx[MAX_MBX];
};

/* This process's view. Old registry mappings are never unmapped, so a thread
 * waiting on a mailbox of a replaced registry keeps valid memory. */
static pthread_mutex_t g_lock = PTHREAD_MUTEX_INITIALIZER;
static struct reg *g_reg;
static dev_t g_dev;
static ino_t g_ino;

/* Per-process maps of RT shared memory objects. */
struct map {
    int32_t handle;
    void *addr;
    uint32_t size;
    int count;
};
static pthread_mutex_t g_maplock = PTHREAD_MUTEX_INITIALIZER;
static struct map g_maps[MAX_MAPS];

static __thread int16_t g_err;

static int fail(int16_t status)
{
    g_err = status;
    return -1;
}

static void shm_name(char *buf, size_t n, int32_t handle)
{
    snprintf(buf, n, "/ntx_stub_obj_%08x", (unsigned)handle);
}

/* Map the current registry (remapping when it was replaced). NULL + error
 * when the kernel is not running. Does not lock the registry. */
static struct reg *reg_attach(void)
{
    struct stat st;
    struct reg *r = NULL;
    int fd;

    pthread_mutex_lock(&g_lock);
    fd = shm_open(REG_NAME, O_RDWR, 0);
    if (fd < 0) {
        g_reg = NULL;
        goto out;
    }
    if (fstat(fd, &st) == 0 && (size_t)st.st_size >= sizeof(struct reg)) {
        if (!g_reg || st.st_dev != g_dev || st.st_ino != g_ino) {
            void *p = mmap(NULL, sizeof(struct reg), PROT_READ | PROT_WRITE,
                           MAP_SHARED, fd, 0);
            g_reg = (p == MAP_FAILED) ? NULL : p;
            g_dev = st.st_dev;
            g_ino = st.st_ino;
        }
        r = g_reg;
    }
    close(fd);
out:
    pthread_mutex_unlock(&g_lock);
    if (!r || r->magic != REG_MAGIC || r->stopped) {
        fail(E_NOT_RUNNING);
        return NULL;
    }
    return r;
}

static int mtx_lock(pthread_mutex_t *m)
{
    int rc = pthread_mutex_lock(m);
    if (rc == EOWNERDEAD) {             /* holder died: the data is still usable */
        pthread_mutex_consistent(m);
        rc = 0;
    }
    return rc;
}

/* Attach and lock the registry. NULL + error when not running. */
static struct reg *reg_lock(void)
{
    struct reg *r = reg_attach();
    if (!r)
        return NULL;
    if (mtx_lock(&r->mtx) != 0) {
        fail(E_NOT_RUNNING);
        return NULL;
    }
    if (r->stopped) {
        pthread_mutex_unlock(&r->mtx);
        fail(E_NOT_RUNNING);
        return NULL;
    }
    return r;
}

static struct obj *obj_find(struct reg *r, int h)
{
    uint32_t u = (uint32_t)h;
    int idx = (int)(u & 0xFFFFu) - 1;
    if ((u >> 16) != r->gen || idx < 0 || idx >= r->nobj)
        return NULL;
    return &r->obj[idx];
}

/* Append an object; caller holds the lock and has checked the arguments. */
static struct obj *obj_add(struct reg *r, int16_t type, int32_t parent,
                           const char *name, uint32_t size)
{
    struct obj *o;
    if (r->nobj >= MAX_OBJ) {
        fail(E_MEM);
        return NULL;
    }
    o = &r->obj[r->nobj];
    memset(o, 0, sizeof(*o));
    o->handle = (int32_t)((r->gen << 16) | (uint32_t)(r->nobj + 1));
    o->type = type;
    o->parent = parent;
    o->size = size;
    o->mbx = -1;
    snprintf(o->name, sizeof(o->name), "%s", name ? name : "");
    r->nobj++;
    return o;
}

static int loc_ok(struct reg *r, int hLoc)
{
    return hLoc == NTX_LOCAL || (r->hloc != 0 && hLoc == r->hloc);
}

/* ------------------------------------------------------------------------ */
/* Calls the monitor uses                                                   */
/* ------------------------------------------------------------------------ */

int ntxGetLocationByName(const char *name)
{
    struct reg *r;
    int h;

    if (!name)
        return fail(E_PARAM);
    if (!(r = reg_lock()))
        return -1;
    if (r->hloc != 0 && strcmp(r->node, name) == 0)
        h = r->hloc;
    else
        h = fail(E_EXIST);
    pthread_mutex_unlock(&r->mtx);
    return h;
}

int ntxGetRootRtProcess(int hLoc)
{
    struct reg *r;
    int h;

    if (!(r = reg_lock()))
        return -1;
    h = loc_ok(r, hLoc) ? r->obj[0].handle : fail(E_EXIST);
    pthread_mutex_unlock(&r->mtx);
    return h;
}

int ntxLookupNtxhandle(int hProcess, const char *name, uint32_t ms)
{
    uint32_t waited = 0;

    if (!name || !name[0])
        return fail(E_PARAM);
    for (;;) {
        struct reg *r = reg_lock();
        struct obj *p;
        int i, h = -1;

        if (!r)
            return -1;
        p = obj_find(r, hProcess);
        if (!p || p->type != NTX_TYPE_RT_PROCESS) {
            pthread_mutex_unlock(&r->mtx);
            return fail(p ? E_TYPE : E_EXIST);
        }
        for (i = 0; i < r->nobj; i++) {
            if (r->obj[i].parent == hProcess && strcmp(r->obj[i].name, name) == 0) {
                h = r->obj[i].handle;
                break;
            }
        }
        pthread_mutex_unlock(&r->mtx);
        if (h != -1)
            return h;
        if (ms == 0)
            return fail(E_EXIST);
        if (ms != 0xFFFFFFFFu && waited >= ms)
            return fail(E_TIME);
        usleep(10000);
        waited += 10;
    }
}

int16_t ntxGetType(int hObject)
{
    struct reg *r = reg_lock();
    struct obj *o;
    int16_t t;

    if (!r)
        return -1;
    o = obj_find(r, hObject);
    t = o ? o->type : (int16_t)fail(E_EXIST);
    pthread_mutex_unlock(&r->mtx);
    return t;
}

int ntxGetRtSize(int hObject)
{
    struct reg *r = reg_lock();
    struct obj *o;
    int n;

    if (!r)
        return NTX_BAD_SIZE;
    o = obj_find(r, hObject);
    n = o ? (int)o->size : fail(E_EXIST);
    pthread_mutex_unlock(&r->mtx);
    return n;
}

void *ntxMapRtSharedMemoryEx(int hSegment, uint32_t flags)
{
    struct reg *r = reg_lock();
    struct obj *o;
    uint32_t size;
    char name[64];
    void *p = NULL;
    int i, fd, freeslot = -1;

    (void)flags;                        /* always mapped read/write */
    if (!r)
        return NULL;
    o = obj_find(r, hSegment);
    if (!o || o->type != NTX_TYPE_RT_SHARED_MEMORY) {
        pthread_mutex_unlock(&r->mtx);
        fail(o ? E_TYPE : E_EXIST);
        return NULL;
    }
    size = o->size;
    pthread_mutex_unlock(&r->mtx);

    pthread_mutex_lock(&g_maplock);
    for (i = 0; i < MAX_MAPS; i++) {
        if (g_maps[i].count > 0 && g_maps[i].handle == hSegment) {
            g_maps[i].count++;
            p = g_maps[i].addr;
            goto out;
        }
        if (g_maps[i].count == 0 && freeslot < 0)
            freeslot = i;
    }
    if (freeslot < 0) {
        fail(E_MEM);
        goto out;
    }
    shm_name(name, sizeof(name), hSegment);
    fd = shm_open(name, O_RDWR, 0);
    if (fd < 0) {
        fail(E_EXIST);
        goto out;
    }
    p = mmap(NULL, size, PROT_READ | PROT_WRITE, MAP_SHARED, fd, 0);
    close(fd);
    if (p == MAP_FAILED) {
        p = NULL;
        fail(E_MEM);
        goto out;
    }
    g_maps[freeslot].handle = hSegment;
    g_maps[freeslot].addr = p;
    g_maps[freeslot].size = size;
    g_maps[freeslot].count = 1;
out:
    pthread_mutex_unlock(&g_maplock);
    return p;
}

int16_t ntxUnmapRtSharedMemory(int hSegment)
{
    int i;
    int16_t rc = -1;

    pthread_mutex_lock(&g_maplock);
    for (i = 0; i < MAX_MAPS; i++) {
        if (g_maps[i].count > 0 && g_maps[i].handle == hSegment) {
            if (--g_maps[i].count == 0)
                munmap(g_maps[i].addr, g_maps[i].size);
            rc = 0;
            break;
        }
    }
    if (rc != 0)
        fail(E_EXIST);
    pthread_mutex_unlock(&g_maplock);
    return rc;
}

int16_t ntxGetLastRtError(void)
{
    return g_err;
}

int ntxCreateRtMailbox(int hLoc, uint16_t flags)
{
    struct reg *r = reg_lock();
    struct obj *o;
    int h;

    if (!r)
        return -1;
    if (!loc_ok(r, hLoc)) {
        h = fail(E_EXIST);
    } else if (!(flags & NTX_DATA_MAILBOX)) {
        h = fail(E_PARAM);
    } else if (r->nmbx >= MAX_MBX) {
        h = fail(E_MEM);
    } else if (!(o = obj_add(r, NTX_TYPE_MAILBOX, 0, "", 0))) {
        h = -1;
    } else {
        struct mbx *m = &r->mbx[r->nmbx];
        m->head = m->count = 0;
        o->mbx = r->nmbx++;
        h = o->handle;
    }
    pthread_mutex_unlock(&r->mtx);
    return h;
}

/* Find a mailbox; caller holds the lock. NULL + error if not one. */
static struct mbx *mbx_find(struct reg *r, int h)
{
    struct obj *o = obj_find(r, h);
    if (!o || o->type != NTX_TYPE_MAILBOX) {
        fail(o ? E_TYPE : E_EXIST);
        return NULL;
    }
    return &r->mbx[o->mbx];
}

int ntxSendRtData(int hMailbox, const void *data, int len)
{
    struct reg *r;
    struct mbx *m;
    int rc = -1;

    if (len < 0 || len > NTX_MBX_MSG_MAX || (len > 0 && !data))
        return fail(E_PARAM);
    if (!(r = reg_lock()))
        return -1;
    if ((m = mbx_find(r, hMailbox)) != NULL) {
        if (m->count >= NTX_MBX_QUEUE_MAX) {
            fail(E_LIMIT);
        } else {
            struct msg *q = &m->q[(m->head + m->count) % NTX_MBX_QUEUE_MAX];
            q->len = len;
            if (len > 0)
                memcpy(q->data, data, (size_t)len);
            m->count++;
            pthread_cond_signal(&m->cond);
            rc = len;
        }
    }
    pthread_mutex_unlock(&r->mtx);
    return rc;
}

int ntxReceiveRtData(int hMailbox, void *buf, int ms, int max)
{
    struct timespec dl;
    struct reg *r;
    struct mbx *m;
    int rc = -1;

    if (max < 0 || (max > 0 && !buf))
        return fail(E_PARAM);
    if (!(r = reg_lock()))
        return -1;
    if (!(m = mbx_find(r, hMailbox)))
        goto out;
    if (ms > 0) {
        clock_gettime(CLOCK_MONOTONIC, &dl);
        dl.tv_sec += ms / 1000;
        dl.tv_nsec += (long)(ms % 1000) * 1000000L;
        if (dl.tv_nsec >= 1000000000L) {
            dl.tv_sec++;
            dl.tv_nsec -= 1000000000L;
        }
    }
    while (m->count == 0 && !r->stopped) {
        int w;
        if (ms == 0) {
            fail(E_TIME);
            goto out;
        }
        w = (ms < 0) ? pthread_cond_wait(&m->cond, &r->mtx)
                     : pthread_cond_timedwait(&m->cond, &r->mtx, &dl);
        if (w == EOWNERDEAD)
            pthread_mutex_consistent(&r->mtx);
        else if (w == ETIMEDOUT && m->count == 0) {
            fail(E_TIME);
            goto out;
        }
    }
    if (r->stopped) {
        fail(E_NOT_RUNNING);
    } else {
        struct msg *q = &m->q[m->head];
        rc = q->len < max ? q->len : max;
        if (rc > 0)
            memcpy(buf, q->data, (size_t)rc);
        m->head = (m->head + 1) % NTX_MBX_QUEUE_MAX;
        m->count--;
    }
out:
    pthread_mutex_unlock(&r->mtx);
    return rc;
}

/* ------------------------------------------------------------------------ */
/* The stand-in's own calls (engine side)                                   */
/* ------------------------------------------------------------------------ */

/* Mark a registry stopped, wake its waiters and remove its objects' shm.
 * Returns its generation (0 if it was not a valid registry). */
static uint32_t reg_shutdown(struct reg *r)
{
    uint32_t gen = 0;
    int i;

    if (r->magic != REG_MAGIC)
        return 0;
    if (mtx_lock(&r->mtx) != 0)
        return 0;
    gen = r->gen;
    r->stopped = 1;
    for (i = 0; i < r->nmbx; i++)
        pthread_cond_broadcast(&r->mbx[i].cond);
    for (i = 0; i < r->nobj; i++) {
        if (r->obj[i].type == NTX_TYPE_RT_SHARED_MEMORY) {
            char name[64];
            shm_name(name, sizeof(name), r->obj[i].handle);
            shm_unlink(name);
        }
    }
    pthread_mutex_unlock(&r->mtx);
    return gen;
}

/* Shut down whatever registry exists now and remove its name. */
static uint32_t reg_remove(void)
{
    uint32_t gen = 0;
    struct stat st;
    int fd = shm_open(REG_NAME, O_RDWR, 0);

    if (fd < 0)
        return 0;
    if (fstat(fd, &st) == 0 && (size_t)st.st_size >= sizeof(struct reg)) {
        /* A mapping of our own: waiters in this process use g_reg's. */
        struct reg *r = mmap(NULL, sizeof(struct reg), PROT_READ | PROT_WRITE,
                             MAP_SHARED, fd, 0);
        if (r != MAP_FAILED) {
            gen = reg_shutdown(r);
            munmap(r, sizeof(struct reg));
        }
    }
    close(fd);
    shm_unlink(REG_NAME);
    return gen;
}

int ntxStubStartKernel(void)
{
    pthread_mutexattr_t ma;
    pthread_condattr_t ca;
    struct reg *r;
    uint32_t old, gen;
    int fd, i;

    old = reg_remove();
    gen = ((uint32_t)getpid() * 31u + (uint32_t)time(NULL) + old) % 0x7FFFu + 1u;
    if (gen == old)
        gen = gen % 0x7FFFu + 1u;

    fd = shm_open(REG_NAME, O_RDWR | O_CREAT | O_EXCL, 0666);
    if (fd < 0)
        return fail(E_MEM);
    if (ftruncate(fd, sizeof(struct reg)) != 0) {
        close(fd);
        shm_unlink(REG_NAME);
        return fail(E_MEM);
    }
    r = mmap(NULL, sizeof(struct reg), PROT_READ | PROT_WRITE, MAP_SHARED, fd, 0);
    close(fd);
    if (r == MAP_FAILED) {
        shm_unlink(REG_NAME);
        return fail(E_MEM);
    }

    pthread_mutexattr_init(&ma);
    pthread_mutexattr_setpshared(&ma, PTHREAD_PROCESS_SHARED);
    pthread_mutexattr_setrobust(&ma, PTHREAD_MUTEX_ROBUST);
    pthread_mutex_init(&r->mtx, &ma);
    pthread_mutexattr_destroy(&ma);

    pthread_condattr_init(&ca);
    pthread_condattr_setpshared(&ca, PTHREAD_PROCESS_SHARED);
    pthread_condattr_setclock(&ca, CLOCK_MONOTONIC);
    for (i = 0; i < MAX_MBX; i++)
        pthread_cond_init(&r->mbx[i].cond, &ca);
    pthread_condattr_destroy(&ca);

    r->gen = gen;
    obj_add(r, NTX_TYPE_RT_PROCESS, 0, "", 0);      /* root process, index 0 */
    __sync_synchronize();
    r->magic = REG_MAGIC;
    munmap(r, sizeof(struct reg));     /* reg_attach maps it when used */
    return 0;
}

int ntxStubStopKernel(void)
{
    if (!reg_attach())
        return -1;
    reg_remove();
    return 0;
}

int ntxStubSetNodeName(const char *name)
{
    struct reg *r;
    int h;

    if (!name || !name[0] || strlen(name) >= MAX_NAME)
        return fail(E_PARAM);
    if (!(r = reg_lock()))
        return -1;
    snprintf(r->node, sizeof(r->node), "%s", name);
    r->hloc = (int32_t)((r->gen << 16) | LOC_INDEX);
    h = r->hloc;
    pthread_mutex_unlock(&r->mtx);
    return h;
}

/* Check the parent/name of a new cataloged object; caller holds the lock. */
static int name_ok(struct reg *r, int hParent, const char *name)
{
    struct obj *p = obj_find(r, hParent);
    int i;

    if (!p)
        return fail(E_EXIST);
    if (p->type != NTX_TYPE_RT_PROCESS)
        return fail(E_TYPE);
    if (!name || !name[0] || strlen(name) >= MAX_NAME)
        return fail(E_PARAM);
    for (i = 0; i < r->nobj; i++)
        if (r->obj[i].parent == hParent && strcmp(r->obj[i].name, name) == 0)
            return fail(E_PARAM);           /* name already cataloged there */
    return 0;
}

int ntxStubCreateProcess(const char *name)
{
    struct reg *r = reg_lock();
    struct obj *o;
    int h = -1;

    if (!r)
        return -1;
    if (name_ok(r, r->obj[0].handle, name) == 0 &&
        (o = obj_add(r, NTX_TYPE_RT_PROCESS, r->obj[0].handle, name, 0)) != NULL)
        h = o->handle;
    pthread_mutex_unlock(&r->mtx);
    return h;
}

int ntxStubCreateSharedMemory(int hParent, const char *name, uint32_t size)
{
    struct reg *r;
    struct obj *o;
    char shm[64];
    int fd, h = -1;

    if (size == 0)
        return fail(E_PARAM);
    if (!(r = reg_lock()))
        return -1;
    if (name_ok(r, hParent, name) != 0)
        goto out;
    if (r->nobj >= MAX_OBJ) {
        fail(E_MEM);
        goto out;
    }
    /* The handle the next object gets; O_TRUNC clears a leftover. */
    shm_name(shm, sizeof(shm), (int32_t)((r->gen << 16) | (uint32_t)(r->nobj + 1)));
    fd = shm_open(shm, O_RDWR | O_CREAT | O_TRUNC, 0666);
    if (fd < 0) {
        fail(E_MEM);
        goto out;
    }
    if (ftruncate(fd, size) != 0) {
        close(fd);
        shm_unlink(shm);
        fail(E_MEM);
        goto out;
    }
    close(fd);
    o = obj_add(r, NTX_TYPE_RT_SHARED_MEMORY, hParent, name, size);
    h = o->handle;
out:
    pthread_mutex_unlock(&r->mtx);
    return h;
}
