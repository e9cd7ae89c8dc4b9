/*
 * ntx.h - a stand-in for the INtime NTX library (NTX.dll / ntxext.dll) on this
 * Linux machine. It is not the real product: there is no real-time kernel, only
 * a small object registry in POSIX shared memory that the stand-in engine
 * (eCatIoMnt) fills and the monitor (under Mono) looks objects up in.
 *
 * Only the calls the monitor's C# code declares and uses are provided, plus a
 * few creation calls for the stand-in engine (ntxStub...).
 */
#ifndef NTX_STUB_H
#define NTX_STUB_H

#include <stdint.h>

#ifdef __cplusplus
extern "C" {
#endif

/* Return value of a failing handle / size call. */
#define NTX_BAD_NTXHANDLE   (-1)
#define NTX_BAD_SIZE        (-1)
#define NTX_LOCAL           0       /* location handle meaning "this node" */

/* Object types (ntxGetType). */
#define NTX_TYPE_RT_PROCESS        1
#define NTX_TYPE_MAILBOX           3
#define NTX_TYPE_RT_SHARED_MEMORY  6

/* ntxCreateRtMailbox flag: data mailbox (the only kind supported). */
#define NTX_DATA_MAILBOX    32

/* ntxMapRtSharedMemoryEx flags (accepted, the map is always read/write). */
#define NTX_MAP_WRITE       0x0004
#define NTX_MAP_UNALIGNED   0x00010000

/* Largest message a data mailbox carries, and how many it queues. */
#define NTX_MBX_MSG_MAX     128
#define NTX_MBX_QUEUE_MAX   16

/* Status codes returned by ntxGetLastRtError (this stand-in's own set; all
 * positive as an int16). */
#define E_OK                0x0000
#define E_TIME              0x0001  /* receive / lookup timed out */
#define E_MEM               0x0002  /* no room (object table, shm, maps) */
#define E_LIMIT             0x0004  /* mailbox queue full */
#define E_EXIST             0x0006  /* unknown name or handle */
#define E_TYPE              0x0008  /* handle is of the wrong type */
#define E_PARAM             0x000A  /* bad argument (NULL, length, duplicate) */
#define E_NOT_RUNNING       0x00F0  /* stand-in kernel not running */

/* ---- Calls the monitor uses (exported as in NTX.dll / ntxext.dll) ---- */
int      ntxGetLocationByName(const char *name);
int      ntxGetRootRtProcess(int hLoc);
int      ntxLookupNtxhandle(int hProcess, const char *name, uint32_t ms);
int16_t  ntxGetType(int hObject);
int      ntxGetRtSize(int hObject);
void    *ntxMapRtSharedMemoryEx(int hSegment, uint32_t flags);
int16_t  ntxUnmapRtSharedMemory(int hSegment);           /* 0 = success */
int16_t  ntxGetLastRtError(void);
int      ntxCreateRtMailbox(int hLoc, uint16_t flags);
int      ntxSendRtData(int hMailbox, const void *data, int len); /* len sent */
int      ntxReceiveRtData(int hMailbox, void *buf, int ms, int max);
/* ms for ntxReceiveRtData: 0 = no wait, < 0 = wait forever.
 * ms for ntxLookupNtxhandle: 0 = no wait, 0xFFFFFFFF = wait forever. */

/* ---- The stand-in's own calls, used by the stand-in engine only ---- */
/* Start the kernel: remove a stale registry (and its objects), create a fresh
 * one holding only the root process. 0 / -1. */
int ntxStubStartKernel(void);
/* Stop the kernel: wake mailbox waiters, remove the objects' shm and the
 * registry. 0 / -1. */
int ntxStubStopKernel(void);
/* Register the node name; returns the location handle or -1. */
int ntxStubSetNodeName(const char *name);
/* Create an RT process of that name in the root process; handle or -1. */
int ntxStubCreateProcess(const char *name);
/* Create an RT shared memory object (zeroed) of size bytes, cataloged under
 * name in the process hParent; handle or -1. */
int ntxStubCreateSharedMemory(int hParent, const char *name, uint32_t size);

#ifdef __cplusplus
}
#endif

#endif
