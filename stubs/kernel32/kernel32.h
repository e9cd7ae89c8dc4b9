/* Stand-in for the few kernel32.dll functions the monitor, the engine and the
 * log server use, on this Linux machine: named page-file-backed file mappings
 * (on POSIX shared memory) and INI file access.  Built as libkernel32.so. */
#ifndef KERNEL32_STANDIN_H
#define KERNEL32_STANDIN_H

#include <stddef.h>
#include <stdint.h>

#define ERROR_FILE_NOT_FOUND      2
#define ERROR_INVALID_PARAMETER   87
#define ERROR_ALREADY_EXISTS      183

#define PAGE_READWRITE            0x04
#define FILE_MAP_WRITE            0x0002
#define FILE_MAP_READ             0x0004
#define FILE_MAP_ALL_ACCESS       0x000F001F

/* The error code of the last call is left in errno (Mono reads errno for
 * SetLastError=true imports). */
void    *CreateFileMapping(uintptr_t hFile, void *attrs, uint32_t flProtect,
                           uint32_t maxHigh, uint32_t maxLow, const char *name);
void    *OpenFileMapping(uint32_t access, int inherit, const char *name);
void    *MapViewOfFile(void *h, uint32_t access, uint32_t offHigh,
                       uint32_t offLow, size_t bytes);
int      UnmapViewOfFile(void *base);
int      CloseHandle(void *h);
uint32_t VirtualQuery(void *addr, void *mbi, int len);
void     RtlMoveMemory(void *dst, const void *src, uint32_t len);

int GetPrivateProfileString(const char *section, const char *key,
                            const char *def, char *buf, int size,
                            const char *file);
int WritePrivateProfileString(const char *section, const char *key,
                              const char *value, const char *file);

#endif
