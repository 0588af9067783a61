/* Stand-in for kernel32.dll: Sleep and GlobalMemoryStatus doing their work on Linux. */
#include <unistd.h>
#include <sys/sysinfo.h>

typedef struct {
    unsigned int dwLength, dwMemoryLoad, dwTotalPhys, dwAvailPhys,
                 dwTotalPageFile, dwAvailPageFile, dwTotalVirtual, dwAvailVirtual;
} MEMORYSTATUS;

void Sleep(unsigned int ms) { usleep(ms * 1000u); }

/* Figures above 4 GB are capped, as 32-bit MEMORYSTATUS does. */
static unsigned int cap(unsigned long long bytes) { return bytes > 0xFFFFFFFFull ? 0xFFFFFFFFu : (unsigned int)bytes; }

void GlobalMemoryStatus(MEMORYSTATUS *m)
{
    struct sysinfo si;
    sysinfo(&si);
    unsigned long long unit = si.mem_unit, total = si.totalram * unit, avail = (si.freeram + si.bufferram) * unit;
    m->dwLength = sizeof *m;
    m->dwMemoryLoad = total ? (unsigned int)(100 - avail * 100 / total) : 0;
    m->dwTotalPhys = cap(total);
    m->dwAvailPhys = cap(avail);
    m->dwTotalPageFile = cap(total + si.totalswap * unit);
    m->dwAvailPageFile = cap(avail + si.freeswap * unit);
    m->dwTotalVirtual = cap(total + si.totalswap * unit);
    m->dwAvailVirtual = cap(avail + si.freeswap * unit);
}
