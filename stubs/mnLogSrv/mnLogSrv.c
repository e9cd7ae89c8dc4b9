/* Stand-in for the mnLog log server (mnLogSrv) on this Linux machine.
 * It receives the UDP lines mnLogClass sends (Shift_JIS text, one line per
 * datagram), prints them to stdout, and stops when 0x12345678 appears at
 * offset 36 of the mapping "mnLogSrvInfo" (mnLogClass writes it at exit).
 * The port is [mnLog] PORT of eCatIoMmi.Ini beside this executable. */
#define _GNU_SOURCE
#include <arpa/inet.h>
#include <iconv.h>
#include <netinet/in.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/socket.h>
#include <sys/time.h>
#include <unistd.h>

#include "kernel32.h"

#define DEFAULT_PORT 60000
#define STOP_OFFSET  36
#define STOP_VALUE   0x12345678u

static int read_port(void)
{
    char    dir[4096], ini[4200], val[64];
    char   *slash;
    ssize_t n;
    long    port;

    n = readlink("/proc/self/exe", dir, sizeof dir - 1);
    dir[n > 0 ? n : 0] = 0;
    slash = strrchr(dir, '/');
    if (slash)
        *slash = 0;
    else
        strcpy(dir, ".");
    snprintf(ini, sizeof ini, "%s/eCatIoMmi.Ini", dir);

    GetPrivateProfileString("mnLog", "PORT", "0", val, sizeof val, ini);
    if (val[0] == '0' && (val[1] == 'x' || val[1] == 'X'))
        port = strtol(val, NULL, 16);
    else
        port = strtol(val, NULL, 10);
    return port > 0 && port < 65536 ? (int)port : DEFAULT_PORT;
}

/* Prints one datagram, converted to UTF-8 when iconv manages it. */
static void print_datagram(iconv_t cd, char *in, size_t n)
{
    static char out[4 * 65536];
    char       *ip = in, *op = out;
    size_t      il = n, ol = sizeof out;

    if (cd != (iconv_t)-1) {
        iconv(cd, NULL, NULL, NULL, NULL);
        if (iconv(cd, &ip, &il, &op, &ol) != (size_t)-1) {
            in = out;
            n = (size_t)(op - out);
        }
    }
    fwrite(in, 1, n, stdout);
    if (n == 0 || in[n - 1] != '\n')    /* lines normally end with \r\n */
        fputc('\n', stdout);
    fflush(stdout);
}

static uint32_t stop_word(const volatile unsigned char *p)
{
    return (uint32_t)p[0] | (uint32_t)p[1] << 8 | (uint32_t)p[2] << 16 |
           (uint32_t)p[3] << 24;
}

int main(void)
{
    static char        buf[65536];
    struct sockaddr_in addr;
    struct timeval     tv = { 0, 200000 };
    volatile unsigned char *view;
    iconv_t            cd;
    void              *h;
    ssize_t            n;
    int                port = read_port(), s;

    s = socket(AF_INET, SOCK_DGRAM, 0);
    memset(&addr, 0, sizeof addr);
    addr.sin_family = AF_INET;
    addr.sin_port = htons((uint16_t)port);
    addr.sin_addr.s_addr = htonl(INADDR_ANY);
    if (s < 0 || bind(s, (struct sockaddr *)&addr, sizeof addr) != 0) {
        fprintf(stderr, "mnLogSrv: cannot bind UDP port %d (another server already runs?)\n", port);
        return 1;
    }
    setsockopt(s, SOL_SOCKET, SO_RCVTIMEO, &tv, sizeof tv);

    h = CreateFileMapping((uintptr_t)-1, NULL, PAGE_READWRITE, 0, 4096, "mnLogSrvInfo");
    view = h ? MapViewOfFile(h, FILE_MAP_ALL_ACCESS, 0, 0, 0) : NULL;
    if (!view) {
        fprintf(stderr, "mnLogSrv: cannot create the mapping mnLogSrvInfo\n");
        return 1;
    }
    view[STOP_OFFSET] = view[STOP_OFFSET + 1] = 0;
    view[STOP_OFFSET + 2] = view[STOP_OFFSET + 3] = 0;

    cd = iconv_open("UTF-8", "CP932");          /* .NET's shift_jis */
    if (cd == (iconv_t)-1)
        cd = iconv_open("UTF-8", "SHIFT_JIS");

    while (stop_word(view + STOP_OFFSET) != STOP_VALUE) {
        n = recv(s, buf, sizeof buf, 0);
        if (n > 0)
            print_datagram(cd, buf, (size_t)n);
    }

    UnmapViewOfFile((void *)view);
    CloseHandle(h);
    close(s);
    return 0;
}
