/*
 * Stand-in for the laptop's device drivers: ecif.dll (embedded controller), Lantebex0303.dll
 * (ACPI), misc.dll (I/O ports) and HDSmartdll.dll (SMART). One library holds one device state;
 * the build installs it under the four names. The state is read from the text file named by
 * GMANAGER_DEVICE, and read again whenever that file changes; writes change the state in memory.
 *
 * File format, one setting a line ('#' starts a comment, numbers are decimal or 0x hex):
 *   ec OFFSET = B0 B1 ...     EC space bytes (hex), from OFFSET on (256 bytes in all)
 *   reg OFFSET = B0 ...       KBC registers (hex)
 *   iram OFFSET = B0 ...      EC internal RAM (hex, 512 bytes)
 *   cmd CODE = B              reply byte of EC command CODE (EcIf2CmdRead)
 *   lstable OFFSET = B0 ...   light sensor tables (hex): table T entry I at T*16+I
 *   lsconfig = N              light sensor config: mode 0/2/4 in bits 0-3, auto keypad bit 7
 *   lux = N                   light sensor reading
 *   acpi NAME = N             ACPI value (BatteryChargingMode, MicConfigMode)
 *   hddtemp = N               HDD temperature (C)
 *   wlan = N                  WLAN signal quality in percent (read by the netsh stand-in)
 *   version = TEXT            EC version
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>

typedef int BOOL;

static unsigned char ec[256], reg[256], iram[512], cmd[256], lstable[256];
static int lsconfig, lux, hddtemp, charging_mode, mic_mode;
static char version[32];
static long long loaded_mtime = -1;
static int connected;
/* The KBC behind ports 0x68 (data) and 0x6C (command/status). */
static int kbc_stage, kbc_sub, kbc_reply = -1;

static void bytes(unsigned char *space, int size, long at, char *text)
{
    char *end;
    for (long v = strtol(text, &end, 16); end != text && at < size; v = strtol(text, &end, 16)) {
        space[at++] = (unsigned char)v;
        text = end;
    }
}

static void load(void)
{
    const char *path = getenv("GMANAGER_DEVICE");
    struct stat st;
    if (!path || stat(path, &st) != 0)
        return;
    long long mtime = st.st_mtim.tv_sec * 1000000000LL + st.st_mtim.tv_nsec;
    if (mtime == loaded_mtime)
        return;
    FILE *f = fopen(path, "r");
    if (!f)
        return;
    loaded_mtime = mtime;
    char line[1024], key[32], name[64];
    while (fgets(line, sizeof line, f)) {
        char *hash = strchr(line, '#'), *eq = strchr(line, '=');
        if (hash) *hash = 0;
        if (!eq || sscanf(line, "%31s", key) != 1)
            continue;
        long at = 0;
        if (sscanf(line, "%*s %63[^= ]", name) == 1)
            at = strtol(name, NULL, 0);
        long v = strtol(eq + 1, NULL, 0);
        if (!strcmp(key, "ec")) bytes(ec, 256, at, eq + 1);
        else if (!strcmp(key, "reg")) bytes(reg, 256, at, eq + 1);
        else if (!strcmp(key, "iram")) bytes(iram, 512, at, eq + 1);
        else if (!strcmp(key, "cmd")) bytes(cmd, 256, at, eq + 1);
        else if (!strcmp(key, "lstable")) bytes(lstable, 256, at, eq + 1);
        else if (!strcmp(key, "lsconfig")) lsconfig = (int)v;
        else if (!strcmp(key, "lux")) lux = (int)v;
        else if (!strcmp(key, "hddtemp")) hddtemp = (int)v;
        else if (!strcmp(key, "version")) sscanf(eq + 1, "%31s", version);
        else if (!strcmp(key, "acpi") && !strcmp(name, "BatteryChargingMode")) charging_mode = (int)v;
        else if (!strcmp(key, "acpi") && !strcmp(name, "MicConfigMode")) mic_mode = (int)v;
    }
    fclose(f);
}

/* ---- ecif.dll ---- */
BOOL Init(void) { load(); connected = 1; return 1; }
BOOL IsDeviceConnected(void) { return connected; }
BOOL EcIf2SendCommand(unsigned char c) { load(); if (c == 0x53) reg[0x20] = 0; return 1; }
BOOL EcIf2CmdRead(unsigned char c, unsigned char *data) { load(); *data = cmd[c]; return 1; }
BOOL EcIf2CmdWrite(unsigned char c, unsigned char data) { load(); cmd[c] = data; return 1; }
BOOL EcIf2RamDataRead(unsigned char c, unsigned short addr, unsigned char *data)
{
    load();
    *data = c == 0x5D ? reg[addr & 0xFF] : iram[addr % 512];
    return 1;
}
BOOL EcIf2RamDataWrite(unsigned char c, unsigned short addr, unsigned char data)
{
    load();
    if (c == 0x5E) reg[addr & 0xFF] = data; else iram[addr % 512] = data;
    return 1;
}
BOOL EcIf2EcSpaecRead(unsigned char c, unsigned char index, unsigned char *data) { load(); *data = ec[index]; return 1; }
BOOL EcIf2EcSpaecWrite(unsigned char c, unsigned char index, unsigned char data) { load(); ec[index] = data; return 1; }
BOOL EcIf2EcVersion(unsigned char *buffer) { load(); strcpy((char *)buffer, version); return 1; }

/* ---- misc.dll: the KBC as SyriLix.ECPort drives it ---- */
BOOL IoSpaceReadByte(unsigned int port, unsigned char *value)
{
    load();
    if (port == 0x6C) *value = kbc_reply >= 0 ? 1 : 0;       /* bit 0 OBF, bit 1 IBF never set */
    else if (port == 0x68) { *value = kbc_reply >= 0 ? kbc_reply : 0; kbc_reply = -1; }
    else *value = 0xFF;
    return 1;
}
BOOL IoSpaceWriteByte(unsigned int port, unsigned char value)
{
    load();
    if (port == 0x6C) { kbc_stage = value == 0x45 ? 1 : 0; return 1; }
    if (port != 0x68) return 1;
    if (kbc_stage == 1) {
        kbc_sub = value;
        kbc_stage = 2;
        if (value == 0x14) kbc_reply = lsconfig & 0xFF;
        else if (value == 0x17) kbc_reply = lux & 0xFF;
    } else if (kbc_stage == 2) {
        if (kbc_sub == 0x15) lsconfig = value;
        else if (kbc_sub == 0x16) kbc_reply = lstable[value];
        kbc_stage = 0;
    }
    return 1;
}

/* ---- Lantebex0303.dll ---- */
BOOL GetBatteryChargingMode(int *mode) { load(); *mode = charging_mode; return 1; }
BOOL SetBatteryChargingMode(int value) { load(); charging_mode = value; return 1; }
BOOL GetMicConfigMode(int *mode) { load(); *mode = mic_mode; return 1; }
BOOL SetMicConfigMode(int value) { load(); mic_mode = value; return 1; }

/* ---- HDSmartdll.dll ---- */
int GetHDDTemp(void) { load(); return hddtemp; }
