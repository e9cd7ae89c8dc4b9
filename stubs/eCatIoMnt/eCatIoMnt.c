/*
 * eCatIoMnt.c - a stand-in for the EtherCAT IO engine "eCatIoMnt" on this
 * Linux machine. It is not the real product: there is no EtherCAT and no
 * INtime, it only simulates values so that the monitor has something to show.
 *
 * It starts the stand-in NTX kernel (libntx), opens the monitor's shared block
 * "eCatWinMem" (libkernel32), creates the objects the monitor looks up when the
 * monitor asks for the start, counts the input items up, mirrors the output
 * items into the definition tables, and serves the request mailbox.
 * Its stdout is its console: one short line per event.
 */
#define _GNU_SOURCE
#include <errno.h>
#include <signal.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>
#include <unistd.h>

#include "ntx.h"

#include "kernel32.h"

/* The shared block "eCatWinMem" (PROTOCOL.md section 1). */
#define BLOCK_NAME      "eCatWinMem"
#define BLOCK_SIZE      0x4000
#define OFF_CTRL        4
#define OFF_MBX_REQ     800
#define OFF_MBX_RPL     804
#define OFF_NODE        864     /* [64] */
#define OFF_PRCS        928     /* [16] */
#define OFF_INP         944     /* [16] */
#define OFF_OUT         960     /* [16] */
#define OFF_STAT        976     /* [16] */
#define OFF_HDPATH      2536    /* [512] chHdPath01 */
#define OFF_SMPOUT      11608
#define OFF_LOGFOLDER   (OFF_SMPOUT + 176)      /* [512] */
#define OFF_LOGNAME     (OFF_SMPOUT + 688)      /* [64] */

/* Control word values. */
#define CTRL_START      0x00000001u
#define CTRL_RUN_ECAT   0x00002020u
#define CTRL_STOP_RT    0x00003030u
#define CTRL_END        0x12345678u
#define CTRL_ENDING     0x22446688u
#define CTRL_ENDED      0x99887766u

/* Objects. */
#define IMG_SIZE        8192    /* bytes of the input and of the output image */
#define STAT_SIZE       16
#define TBL_RECS        1024
#define REC_SIZE        128
#define STATE_OP        0x08
#define STATE_NONE      0x00

/* Requests. */
#define MSG_SHOW        0
#define MSG_HIDE        1
#define MSG_LOG_FOUT    16
#define MSG_HD_CHANGE   17
#define ST_OK           0
#define ST_FAILED       1
#define ST_UNKNOWN      2
#define ST_DEF_REFUSED  48
#define MAX_ERRS        15

/* Def.ep error codes. */
#define ERR_INCORRECT   2
#define ERR_OUTOFRANGE  3
#define ERR_NODEF       4

#define CYCLE_MS        100

/* eCatHeader record, 128 bytes. */
struct __attribute__((packed)) rec {
    uint16_t slave;
    uint8_t vwbase;
    uint8_t io;                 /* 0 input, 1 output */
    uint16_t length;            /* bits */
    uint16_t res1;
    uint32_t offset;            /* bit offset in the image */
    uint32_t aryno;             /* index in its table */
    uint64_t value;
    char unit[16];
    char name[80];
    char res2[8];
};
_Static_assert(sizeof(struct rec) == REC_SIZE, "eCatHeader is 128 bytes");

/* Request / reply, 128 bytes. */
struct __attribute__((packed)) msg {
    uint16_t id;
    uint16_t status;
    uint32_t resp;
    uint32_t buf[30];           /* 120 bytes: {line, code} pairs for status 48 */
};
_Static_assert(sizeof(struct msg) == 128, "message is 128 bytes");

struct err {
    uint32_t line, code;
};

static uint8_t *blk;
static int created;
static int hReq;
static uint8_t *img_in, *img_out, *stat;
static struct rec *tbl_in, *tbl_out, *tbl_mix;

/* The loaded definition, in file (Mix) order. */
static struct rec items[TBL_RECS];
static uint32_t sub_idx[TBL_RECS];  /* index in the In or Out table */
static int nitems;

static volatile uint32_t *ctrl(void)
{
    return (volatile uint32_t *)(blk + OFF_CTRL);
}

/* Publish a control word value after everything written before it. */
static void set_ctrl(uint32_t v)
{
    __sync_synchronize();
    *ctrl() = v;
}

static void put_u32(size_t off, uint32_t v)
{
    memcpy(blk + off, &v, 4);
}

/* Copy a NUL-terminated field of the block, at most n bytes. */
static void get_str(char *dst, size_t off, size_t n)
{
    memcpy(dst, blk + off, n);
    dst[n - 1] = '\0';
}

static char *trim(char *s)
{
    char *e;
    while (*s == ' ' || *s == '\t' || *s == '\r' || *s == '\n')
        s++;
    e = s + strlen(s);
    while (e > s && (e[-1] == ' ' || e[-1] == '\t' || e[-1] == '\r' || e[-1] == '\n'))
        *--e = '\0';
    return s;
}

/* Decimal (or 0x hex) number: 0 ok, ERR_INCORRECT not a number,
 * ERR_OUTOFRANGE too big for 64 bits. */
static int parse_num(const char *s, uint64_t *v)
{
    unsigned base = 10, d;
    uint64_t x = 0;

    if (s[0] == '0' && (s[1] == 'x' || s[1] == 'X')) {
        base = 16;
        s += 2;
    }
    if (!*s)
        return ERR_INCORRECT;
    for (; *s; s++) {
        if (*s >= '0' && *s <= '9')
            d = (unsigned)(*s - '0');
        else if (base == 16 && *s >= 'a' && *s <= 'f')
            d = (unsigned)(*s - 'a' + 10);
        else if (base == 16 && *s >= 'A' && *s <= 'F')
            d = (unsigned)(*s - 'A' + 10);
        else
            return ERR_INCORRECT;
        if (x > (UINT64_MAX - d) / base)
            return ERR_OUTOFRANGE;
        x = x * base + d;
    }
    *v = x;
    return 0;
}

/* Check one definition line into r: 0 ok or a Def.ep code. */
static int parse_line(char *line, struct rec *r)
{
    char *f[7];
    uint64_t v[5];
    int n = 0, i, rc, range = 0;
    char *p = line;

    for (;;) {
        char *c = strchr(p, ',');
        if (n == 7)
            return ERR_INCORRECT;
        f[n++] = p;
        if (!c)
            break;
        *c = '\0';
        p = c + 1;
    }
    if (n != 7)
        return ERR_INCORRECT;
    for (i = 0; i < 7; i++)
        f[i] = trim(f[i]);
    for (i = 0; i < 5; i++) {
        rc = parse_num(f[i], &v[i]);
        if (rc == ERR_INCORRECT)
            return ERR_INCORRECT;
        if (rc == ERR_OUTOFRANGE)
            range = 1;
    }
    if (range || v[0] > 65535 || v[1] > 255 || v[2] > 1 ||
        v[3] < 1 || v[3] > 64 || v[4] + v[3] > (uint64_t)IMG_SIZE * 8 ||
        strlen(f[5]) >= sizeof(r->unit) || !f[6][0] || strlen(f[6]) >= sizeof(r->name))
        return ERR_OUTOFRANGE;

    memset(r, 0, sizeof(*r));
    r->slave = (uint16_t)v[0];
    r->vwbase = (uint8_t)v[1];
    r->io = (uint8_t)v[2];
    r->length = (uint16_t)v[3];
    r->offset = (uint32_t)v[4];
    strcpy(r->unit, f[5]);
    strcpy(r->name, f[6]);
    return 0;
}

/* Read a definition file into out[]: number of errors (0 = accepted). */
static int read_def(const char *path, struct rec *out, int *nout, struct err *errs)
{
    FILE *fp = fopen(path, "r");
    char *line = NULL;
    size_t cap = 0;
    uint32_t lineno = 0;
    int n = 0, nerr = 0, code;

    if (!fp) {
        errs[0].line = 1;
        errs[0].code = ERR_NODEF;
        return 1;
    }
    while (getline(&line, &cap, fp) != -1) {
        char *s = trim(line);
        lineno++;
        if (!*s || *s == '#')
            continue;
        code = (n < TBL_RECS) ? parse_line(s, &out[n]) : ERR_OUTOFRANGE;
        if (code == 0) {
            n++;
        } else if (nerr < MAX_ERRS) {
            errs[nerr].line = lineno;
            errs[nerr].code = (uint32_t)code;
            nerr++;
        } else {
            nerr++;             /* counted, not reported */
        }
    }
    free(line);
    fclose(fp);
    if (nerr == 0 && n == 0) {
        errs[0].line = 1;
        errs[0].code = ERR_NODEF;
        return 1;
    }
    *nout = n;
    return nerr;
}

/* Put the given items into the three tables and set the master state. */
static void apply_items(const struct rec *src, int n)
{
    uint32_t ni = 0, no = 0;
    int i;

    memset(tbl_in, 0, TBL_RECS * REC_SIZE);
    memset(tbl_out, 0, TBL_RECS * REC_SIZE);
    memset(tbl_mix, 0, TBL_RECS * REC_SIZE);
    for (i = 0; i < n; i++) {
        struct rec *t;
        items[i] = src[i];
        items[i].value = 0;
        sub_idx[i] = items[i].io ? no++ : ni++;
        t = items[i].io ? &tbl_out[sub_idx[i]] : &tbl_in[sub_idx[i]];
        *t = items[i];
        t->aryno = sub_idx[i];
        tbl_mix[i] = items[i];
        tbl_mix[i].aryno = (uint32_t)i;
    }
    nitems = n;
    stat[0] = n > 0 ? STATE_OP : STATE_NONE;
}

/* Load chHdPath01. Returns the number of errors (errs filled), 0 on success.
 * An empty path unloads. On errors the old tables stay. */
static int load_hdpath(struct err *errs)
{
    static struct rec tmp[TBL_RECS];
    char path[512];
    int n = 0, nerr, i;

    get_str(path, OFF_HDPATH, sizeof(path));
    if (!path[0]) {
        apply_items(tmp, 0);
        printf("eCatIoMnt: no definition file, tables empty (state 0x00)\n");
        return 0;
    }
    nerr = read_def(path, tmp, &n, errs);
    if (nerr == 0) {
        apply_items(tmp, n);
        printf("eCatIoMnt: definition %s loaded, %d items (state 0x08)\n", path, n);
        return 0;
    }
    printf("eCatIoMnt: definition %s refused, %d error(s)\n", path, nerr);
    for (i = 0; i < nerr && i < MAX_ERRS; i++)
        printf("eCatIoMnt:   line %u: code %u\n", (unsigned)errs[i].line, (unsigned)errs[i].code);
    return nerr;
}

static void *map_obj(int h)
{
    return h == -1 ? NULL : ntxMapRtSharedMemoryEx(h, NTX_MAP_WRITE | NTX_MAP_UNALIGNED);
}

/* Create the node, process, images, tables and mailboxes. 0 / -1. */
static int create_objects(void)
{
    char node[64], prcs[16], inp[16], out[16], st[16];
    struct err errs[MAX_ERRS];
    int hPrc, hRoot, hRpl;

    get_str(node, OFF_NODE, sizeof(node));
    get_str(prcs, OFF_PRCS, sizeof(prcs));
    get_str(inp, OFF_INP, sizeof(inp));
    get_str(out, OFF_OUT, sizeof(out));
    get_str(st, OFF_STAT, sizeof(st));
    printf("eCatIoMnt: start request: node %s, process %s, objects %s %s %s\n",
           node, prcs, inp, out, st);

    if (ntxStubSetNodeName(node) == -1 ||
        (hRoot = ntxGetRootRtProcess(NTX_LOCAL)) == -1 ||
        (hPrc = ntxStubCreateProcess(prcs)) == -1 ||
        !(img_in = map_obj(ntxStubCreateSharedMemory(hPrc, inp, IMG_SIZE))) ||
        !(img_out = map_obj(ntxStubCreateSharedMemory(hPrc, out, IMG_SIZE))) ||
        !(stat = map_obj(ntxStubCreateSharedMemory(hPrc, st, STAT_SIZE))) ||
        !(tbl_in = map_obj(ntxStubCreateSharedMemory(hRoot, "eCatSlvIoIn", TBL_RECS * REC_SIZE))) ||
        !(tbl_out = map_obj(ntxStubCreateSharedMemory(hRoot, "eCatSlvIoOut", TBL_RECS * REC_SIZE))) ||
        !(tbl_mix = map_obj(ntxStubCreateSharedMemory(hRoot, "eCatSlvIoMix", TBL_RECS * REC_SIZE))) ||
        (hReq = ntxCreateRtMailbox(NTX_LOCAL, NTX_DATA_MAILBOX)) == -1 ||
        (hRpl = ntxCreateRtMailbox(NTX_LOCAL, NTX_DATA_MAILBOX)) == -1) {
        printf("eCatIoMnt: creating the objects failed (status 0x%04x)\n",
               (unsigned)(uint16_t)ntxGetLastRtError());
        return -1;
    }
    put_u32(OFF_MBX_REQ, (uint32_t)hReq);
    put_u32(OFF_MBX_RPL, (uint32_t)hRpl);
    printf("eCatIoMnt: objects created, request mailbox 0x%08x, reply mailbox 0x%08x\n",
           (unsigned)hReq, (unsigned)hRpl);
    load_hdpath(errs);
    return 0;
}

static uint64_t get_bits(const uint8_t *img, uint32_t off, unsigned len)
{
    uint64_t v = 0;
    unsigned i;
    for (i = 0; i < len; i++) {
        uint32_t n = off + i;
        v |= (uint64_t)((img[n / 8] >> (n % 8)) & 1u) << i;
    }
    return v;
}

static void put_bits(uint8_t *img, uint32_t off, unsigned len, uint64_t v)
{
    unsigned i;
    for (i = 0; i < len; i++) {
        uint32_t n = off + i;
        if ((v >> i) & 1u)
            img[n / 8] |= (uint8_t)(1u << (n % 8));
        else
            img[n / 8] &= (uint8_t)~(1u << (n % 8));
    }
}

/* One IO cycle: count inputs up, read outputs, publish the values. */
static void io_cycle(void)
{
    int i;
    for (i = 0; i < nitems; i++) {
        struct rec *it = &items[i];
        uint64_t v;
        if (it->io == 0) {
            uint64_t mask = it->length >= 64 ? ~0ull : (1ull << it->length) - 1;
            v = (get_bits(img_in, it->offset, it->length) + 1) & mask;
            put_bits(img_in, it->offset, it->length, v);
            tbl_in[sub_idx[i]].value = v;
        } else {
            v = get_bits(img_out, it->offset, it->length);
            tbl_out[sub_idx[i]].value = v;
        }
        it->value = v;
        tbl_mix[i].value = v;
    }
}

/* LOG_FOUT: write the instant values into the stSmpOut log folder. */
static uint16_t log_fout(void)
{
    char folder[512], name[64], path[1024], stamp[32];
    time_t now = time(NULL);
    size_t len;
    FILE *fp;
    int i, bad;

    get_str(folder, OFF_LOGFOLDER, sizeof(folder));
    get_str(name, OFF_LOGNAME, sizeof(name));
    if (!folder[0]) {
        printf("eCatIoMnt: LOG_FOUT: no log folder set\n");
        return ST_FAILED;
    }
    strftime(stamp, sizeof(stamp), "%Y%m%d_%H%M%S", localtime(&now));
    len = strlen(folder);
    snprintf(path, sizeof(path), "%s%s%s_%s.csv", folder,
             folder[len - 1] == '/' ? "" : "/", name[0] ? name : "eCatIoMnt", stamp);
    fp = fopen(path, "w");
    if (!fp) {
        printf("eCatIoMnt: LOG_FOUT: cannot write %s (%s)\n", path, strerror(errno));
        return ST_FAILED;
    }
    fprintf(fp, "SlaveNo,IO,Offset,Length,Name,Value\n");
    for (i = 0; i < nitems; i++)
        fprintf(fp, "%u,%s,%u,%u,%s,%llu\n", (unsigned)items[i].slave,
                items[i].io ? "OUT" : "IN", (unsigned)items[i].offset,
                (unsigned)items[i].length, items[i].name,
                (unsigned long long)items[i].value);
    bad = ferror(fp);
    if (fclose(fp) != 0 || bad) {
        printf("eCatIoMnt: LOG_FOUT: writing %s failed\n", path);
        return ST_FAILED;
    }
    printf("eCatIoMnt: LOG_FOUT: %d values written to %s\n", nitems, path);
    return ST_OK;
}

static void serve(const struct msg *req)
{
    struct msg rep;
    struct err errs[MAX_ERRS];
    int i, nerr;

    memset(&rep, 0, sizeof(rep));
    rep.id = req->id;
    rep.resp = req->resp;
    switch (req->id) {
    case MSG_SHOW:
        printf("eCatIoMnt: console shown\n");
        rep.status = ST_OK;
        break;
    case MSG_HIDE:
        printf("eCatIoMnt: console hidden\n");
        rep.status = ST_OK;
        break;
    case MSG_LOG_FOUT:
        rep.status = log_fout();
        break;
    case MSG_HD_CHANGE:
        printf("eCatIoMnt: HD_CHANGE\n");
        memset(errs, 0, sizeof(errs));
        nerr = load_hdpath(errs);
        if (nerr == 0) {
            rep.status = ST_OK;
        } else {
            rep.status = ST_DEF_REFUSED;
            for (i = 0; i < nerr && i < MAX_ERRS; i++) {
                rep.buf[2 * i] = errs[i].line;
                rep.buf[2 * i + 1] = errs[i].code;
            }
        }
        break;
    default:
        printf("eCatIoMnt: unknown request id %u\n", (unsigned)req->id);
        rep.status = ST_UNKNOWN;
        break;
    }
    if (ntxSendRtData((int)req->resp, &rep, sizeof(rep)) == -1)
        printf("eCatIoMnt: reply to mailbox 0x%08x failed (status 0x%04x)\n",
               (unsigned)req->resp, (unsigned)(uint16_t)ntxGetLastRtError());
}

static long ms_until(const struct timespec *t)
{
    struct timespec now;
    clock_gettime(CLOCK_MONOTONIC, &now);
    return (t->tv_sec - now.tv_sec) * 1000L + (t->tv_nsec - now.tv_nsec) / 1000000L;
}

/* Serve requests until the end of the cycle (deadline). */
static void serve_until(const struct timespec *deadline)
{
    long left;
    while ((left = ms_until(deadline)) > 0) {
        struct msg req;
        int n;
        if (!created) {
            usleep((useconds_t)left * 1000);
            return;
        }
        memset(&req, 0, sizeof(req));
        n = ntxReceiveRtData(hReq, &req, (int)left, sizeof(req));
        if (n >= 8) {
            serve(&req);
        } else if (n >= 0) {
            printf("eCatIoMnt: short request (%d bytes) ignored\n", n);
        } else if (ntxGetLastRtError() != E_TIME) {
            left = ms_until(deadline);
            if (left > 0)
                usleep((useconds_t)left * 1000);
            return;
        }
    }
}

int main(void)
{
    struct timespec next;
    void *hMap;

    setvbuf(stdout, NULL, _IOLBF, 0);
    signal(SIGPIPE, SIG_IGN);
    printf("eCatIoMnt: stand-in engine started (pid %d)\n", (int)getpid());

    if (ntxStubStartKernel() != 0) {
        printf("eCatIoMnt: cannot start the kernel (status 0x%04x)\n",
               (unsigned)(uint16_t)ntxGetLastRtError());
        return 1;
    }
    printf("eCatIoMnt: kernel started\n");

    printf("eCatIoMnt: waiting for %s\n", BLOCK_NAME);
    while (!(hMap = OpenFileMapping(FILE_MAP_ALL_ACCESS, 0, BLOCK_NAME)))
        usleep(CYCLE_MS * 1000);
    blk = MapViewOfFile(hMap, FILE_MAP_ALL_ACCESS, 0, 0, BLOCK_SIZE);
    if (!blk) {
        printf("eCatIoMnt: cannot map %s\n", BLOCK_NAME);
        ntxStubStopKernel();
        CloseHandle(hMap);
        return 1;
    }
    printf("eCatIoMnt: %s opened\n", BLOCK_NAME);

    clock_gettime(CLOCK_MONOTONIC, &next);
    for (;;) {
        uint32_t c = *ctrl();

        if (c == CTRL_START) {
            if (created) {
                printf("eCatIoMnt: start request again, answered 0x2020\n");
                set_ctrl(CTRL_RUN_ECAT);
            } else if (create_objects() == 0) {
                created = 1;
                set_ctrl(CTRL_RUN_ECAT);
                printf("eCatIoMnt: running (0x2020)\n");
            } else {
                ntxStubStartKernel();   /* clean registry for the next try */
                set_ctrl(CTRL_STOP_RT);
            }
        } else if (c == CTRL_END) {
            printf("eCatIoMnt: end request\n");
            set_ctrl(CTRL_ENDING);
            ntxStubStartKernel();   /* the INtime host runs on, without the engine's objects */
            set_ctrl(CTRL_ENDED);
            printf("eCatIoMnt: objects removed, exiting\n");
            UnmapViewOfFile(blk);
            CloseHandle(hMap);
            return 0;
        }

        if (created)
            io_cycle();

        next.tv_nsec += CYCLE_MS * 1000000L;
        if (next.tv_nsec >= 1000000000L) {
            next.tv_sec++;
            next.tv_nsec -= 1000000000L;
        }
        if (ms_until(&next) < -CYCLE_MS)        /* fell behind: restart the clock */
            clock_gettime(CLOCK_MONOTONIC, &next);
        serve_until(&next);
    }
}
