/*
 * Stand-in for FenlaNex_Dll.dll, the storage device's own native library (built as
 * libFenlaNex_Dll.so). It exports the entry points that FenlaNex.Library.SQF declares and
 * simulates the devices described in the text file named by the environment variable
 * FENLANEX_DEVICES (format in README.md; sample: devices.txt beside this file). Without the
 * variable or the file there is no device. The file is read again at each call, and what the
 * programs write (access code, Security IDs, flash lock state) goes back into it at once.
 * Strings cross the boundary as UTF-16 (CharSet.Unicode); a bool is a 4-byte int.
 */
#include <stddef.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>
#include <unistd.h>

#define MAX_DEVICES 16
#define MAX_ATTRIBUTES 30
#define TEXT_LEN 1024
#define SMART_TABLE_LEN 512

/* SQF.RetCode */
#define SQF_SUCCESS 0
#define SQF_FAIL 1
#define SQF_SN_EMPTY 0x1000
#define SQF_SN_DIFFERENT 0x1001

/* Windows' user32 PostMessage, from the libuser32.so stand-in. */
extern int PostMessage(void *hWnd, unsigned int msg, intptr_t wParam, intptr_t lParam);

typedef struct
{
    uint32_t nMaxProgram;
    uint32_t nAverageProgram;
    uint32_t nEccCount;
    uint32_t nMaxReservedBlock;
    uint32_t nCurrentReservedBlock;
    uint32_t nGoodBlockRate;
    uint32_t nPowerOnTime;
} ATA_SMART_ATTR_TABLE;

typedef struct
{
    unsigned int id, value, worst, threshold;
    unsigned long long raw;
} ATTRIBUTE;

typedef struct
{
    char model[TEXT_LEN], serial[TEXT_LEN], firmware[TEXT_LEN];
    char access_code[TEXT_LEN], security_id[TEXT_LEN], security_id2[TEXT_LEN];
    uint32_t security_id2_max;
    int unused_sectors, flash_lock_supported, flash_lock_enabled, power_on_reported, attributes_unreadable;
    ATA_SMART_ATTR_TABLE smart;
    ATTRIBUTE attributes[MAX_ATTRIBUTES];
    int attribute_count;
} DEVICE;

enum { KEY_TEXT, KEY_BOOL, KEY_NUMBER };

static const struct
{
    const char *name;
    int type;
    size_t offset;
} KEYS[] = {
    { "model", KEY_TEXT, offsetof(DEVICE, model) },
    { "serial", KEY_TEXT, offsetof(DEVICE, serial) },
    { "firmware", KEY_TEXT, offsetof(DEVICE, firmware) },
    { "access_code", KEY_TEXT, offsetof(DEVICE, access_code) },
    { "security_id", KEY_TEXT, offsetof(DEVICE, security_id) },
    { "security_id2", KEY_TEXT, offsetof(DEVICE, security_id2) },
    { "security_id2_max", KEY_NUMBER, offsetof(DEVICE, security_id2_max) },
    { "unused_sectors", KEY_BOOL, offsetof(DEVICE, unused_sectors) },
    { "flash_lock_supported", KEY_BOOL, offsetof(DEVICE, flash_lock_supported) },
    { "flash_lock_enabled", KEY_BOOL, offsetof(DEVICE, flash_lock_enabled) },
    { "max_program", KEY_NUMBER, offsetof(DEVICE, smart.nMaxProgram) },
    { "average_program", KEY_NUMBER, offsetof(DEVICE, smart.nAverageProgram) },
    { "ecc_count", KEY_NUMBER, offsetof(DEVICE, smart.nEccCount) },
    { "max_reserved_block", KEY_NUMBER, offsetof(DEVICE, smart.nMaxReservedBlock) },
    { "current_reserved_block", KEY_NUMBER, offsetof(DEVICE, smart.nCurrentReservedBlock) },
    { "good_block_rate", KEY_NUMBER, offsetof(DEVICE, smart.nGoodBlockRate) },
    { "power_on_time", KEY_NUMBER, offsetof(DEVICE, smart.nPowerOnTime) },
    { "power_on_reported", KEY_BOOL, offsetof(DEVICE, power_on_reported) },
    { "attributes_unreadable", KEY_BOOL, offsetof(DEVICE, attributes_unreadable) },
};
#define KEY_COUNT (sizeof(KEYS) / sizeof(KEYS[0]))

static DEVICE g_devices[MAX_DEVICES];
static int g_device_count;
static int g_current = -1;
static int g_next_device;
static time_t g_start;

/*---------------------------------------------------------------------------- the device file */
/* Cuts the line end, and with blanks also the spaces and tabs before it. */
static void trim_end(char *s, int blanks)
{
    size_t n = strlen(s);
    while (n > 0 && (s[n - 1] == '\n' || s[n - 1] == '\r' || (blanks && (s[n - 1] == ' ' || s[n - 1] == '\t'))))
        s[--n] = 0;
}

static void set_key(DEVICE *dev, const char *name, const char *value)
{
    size_t i;
    for (i = 0; i < KEY_COUNT; i++)
    {
        char *field = (char *)dev + KEYS[i].offset;
        if (strcmp(KEYS[i].name, name) != 0)
            continue;
        if (KEYS[i].type == KEY_TEXT)
            snprintf(field, TEXT_LEN, "%s", value);
        else if (KEYS[i].type == KEY_BOOL)
            *(int *)field = strncmp(value, "yes", 3) == 0;
        else
            *(uint32_t *)field = (uint32_t)strtoul(value, NULL, 10);
        return;
    }
    if (strcmp(name, "attribute") == 0 && dev->attribute_count < MAX_ATTRIBUTES)
    {
        ATTRIBUTE *a = &dev->attributes[dev->attribute_count];
        if (sscanf(value, "%u %u %u %llu %u", &a->id, &a->value, &a->worst, &a->raw, &a->threshold) == 5)
            dev->attribute_count++;
    }
}

/* Reads the file named by FENLANEX_DEVICES: "[device]" starts a device, then "key = value"
 * lines; '#' starts a comment line. */
static void load_devices(void)
{
    const char *path = getenv("FENLANEX_DEVICES");
    char line[TEXT_LEN + 64];
    FILE *f;

    if (g_start == 0)
        g_start = time(NULL);
    g_device_count = 0;
    if (!path || !(f = fopen(path, "r")))
        return;
    while (fgets(line, sizeof(line), f))
    {
        char *name = line, *value;
        trim_end(line, 0);
        while (*name == ' ' || *name == '\t')
            name++;
        if (*name == '#' || *name == 0)
            continue;
        if (strncmp(name, "[device]", 8) == 0)
        {
            if (g_device_count == MAX_DEVICES)
                break;
            memset(&g_devices[g_device_count++], 0, sizeof(DEVICE));
            continue;
        }
        if (g_device_count == 0 || !(value = strchr(name, '=')))
            continue;
        *value++ = 0;
        trim_end(name, 1);
        if (*value == ' ')      /* "key = value": the value starts after one space */
            value++;
        set_key(&g_devices[g_device_count - 1], name, value);
    }
    fclose(f);
}

static void save_devices(void)
{
    const char *path = getenv("FENLANEX_DEVICES");
    FILE *f;
    int d, a;
    size_t i;

    if (!path || !(f = fopen(path, "w")))
        return;
    fprintf(f, "# FenlaNex device file (format in README.md)\n");
    for (d = 0; d < g_device_count; d++)
    {
        DEVICE *dev = &g_devices[d];
        fprintf(f, "\n[device]\n");
        for (i = 0; i < KEY_COUNT; i++)
        {
            const char *field = (const char *)dev + KEYS[i].offset;
            if (KEYS[i].type == KEY_TEXT)
                fprintf(f, "%s = %s\n", KEYS[i].name, field);
            else if (KEYS[i].type == KEY_BOOL)
                fprintf(f, "%s = %s\n", KEYS[i].name, *(const int *)field ? "yes" : "no");
            else
                fprintf(f, "%s = %u\n", KEYS[i].name, *(const uint32_t *)field);
        }
        for (a = 0; a < dev->attribute_count; a++)
            fprintf(f, "attribute = %u %u %u %llu %u\n", dev->attributes[a].id, dev->attributes[a].value,
                    dev->attributes[a].worst, dev->attributes[a].raw, dev->attributes[a].threshold);
    }
    fclose(f);
}

/* The current device, read again from the file; NULL when there is none. */
static DEVICE *current_device(void)
{
    load_devices();
    return g_current >= 0 && g_current < g_device_count ? &g_devices[g_current] : NULL;
}

/*---------------------------------------------------------------------------- UTF-8 <-> UTF-16 */
/* Writes text into buf as UTF-16 within nMaxCount units, the terminating zero included. */
static int to_utf16(const char *text, uint16_t *buf, int nMaxCount)
{
    const unsigned char *s = (const unsigned char *)text;
    int n = 0;
    if (!buf || nMaxCount <= 0)
        return 0;
    while (*s)
    {
        uint32_t c = *s++;
        int extra = c >= 0xF0 ? 3 : c >= 0xE0 ? 2 : c >= 0xC0 ? 1 : 0;
        c &= extra == 3 ? 0x07 : extra == 2 ? 0x0F : extra == 1 ? 0x1F : 0x7F;
        while (extra-- > 0 && (*s & 0xC0) == 0x80)
            c = (c << 6) | (*s++ & 0x3F);
        if (c >= 0x10000)
        {
            if (n + 2 >= nMaxCount)
                break;
            c -= 0x10000;
            buf[n++] = (uint16_t)(0xD800 + (c >> 10));
            buf[n++] = (uint16_t)(0xDC00 + (c & 0x3FF));
        }
        else
        {
            if (n + 1 >= nMaxCount)
                break;
            buf[n++] = (uint16_t)c;
        }
    }
    buf[n] = 0;
    return 1;
}

static int utf16_length(const uint16_t *s)
{
    int n = 0;
    while (s && s[n])
        n++;
    return n;
}

static void to_utf8(const uint16_t *s, char *out, size_t size)
{
    size_t n = 0;
    while (s && *s && n + 5 < size)
    {
        uint32_t c = *s++;
        if (c >= 0xD800 && c < 0xDC00 && *s >= 0xDC00 && *s < 0xE000)
            c = 0x10000 + ((c - 0xD800) << 10) + (*s++ - 0xDC00);
        if (c < 0x80)
            out[n++] = (char)c;
        else if (c < 0x800)
        {
            out[n++] = (char)(0xC0 | (c >> 6));
            out[n++] = (char)(0x80 | (c & 0x3F));
        }
        else if (c < 0x10000)
        {
            out[n++] = (char)(0xE0 | (c >> 12));
            out[n++] = (char)(0x80 | ((c >> 6) & 0x3F));
            out[n++] = (char)(0x80 | (c & 0x3F));
        }
        else
        {
            out[n++] = (char)(0xF0 | (c >> 18));
            out[n++] = (char)(0x80 | ((c >> 12) & 0x3F));
            out[n++] = (char)(0x80 | ((c >> 6) & 0x3F));
            out[n++] = (char)(0x80 | (c & 0x3F));
        }
    }
    out[n] = 0;
}

/*---------------------------------------------------------------------------- Global functions */
int FenlaNex_Initialize(const uint16_t *strAccessCode)
{
    (void)strAccessCode;
    return 1;
}

void FenlaNex_UnInitialize(void)
{
}

/*---------------------------------------------------------------------------- Access functions */
int FenlaNex_FindFirstDevice(void)
{
    load_devices();
    g_current = g_device_count > 0 ? 0 : -1;
    g_next_device = 1;
    return g_current;
}

int FenlaNex_FindNextDevice(void)
{
    load_devices();
    if (g_next_device <= 0 || g_next_device >= g_device_count)
        return -1;
    g_current = g_next_device++;
    return g_current;
}

int FenlaNex_SelectDevice(int nDeviceNum)
{
    load_devices();
    if (nDeviceNum < 0 || nDeviceNum >= g_device_count)
        return 0;
    g_current = nDeviceNum;
    return 1;
}

int FenlaNex_GetDeviceModelName(uint16_t *buf, int nMaxCount)
{
    DEVICE *dev = current_device();
    return dev && dev->model[0] ? to_utf16(dev->model, buf, nMaxCount) : 0;
}

int FenlaNex_GetStorageSN(uint16_t *buf, int nMaxCount)
{
    DEVICE *dev = current_device();
    return dev ? to_utf16(dev->serial, buf, nMaxCount) : 0;
}

int FenlaNex_GetFirmwareVersion(uint16_t *buf, int nMaxCount)
{
    DEVICE *dev = current_device();
    return dev ? to_utf16(dev->firmware, buf, nMaxCount) : 0;
}

/* A reporting device's power-on time grows by one each second from the file's value. */
int FenlaNex_GetSmartAttribute(ATA_SMART_ATTR_TABLE *table)
{
    DEVICE *dev = current_device();
    if (!dev || !table)
        return 0;
    *table = dev->smart;
    if (dev->power_on_reported)
        table->nPowerOnTime += (uint32_t)(time(NULL) - g_start);
    return 1;
}

/* The standard 512-byte tables: a big-endian version in bytes 0-1, then 12-byte rows from
 * offset 2; a zero id ends a table. */
static int fill_smart_table(uint8_t *data, int len, int thresholds)
{
    DEVICE *dev = current_device();
    int a, k;
    if (!dev || !data || len < SMART_TABLE_LEN || (!thresholds && dev->attributes_unreadable))
        return 0;
    memset(data, 0, (size_t)len);
    data[0] = 0x00;
    data[1] = 0x10;
    for (a = 0; a < dev->attribute_count; a++)
    {
        uint8_t *row = data + 2 + 12 * a;
        row[0] = (uint8_t)dev->attributes[a].id;
        if (thresholds)
        {
            row[1] = (uint8_t)dev->attributes[a].threshold;
            continue;
        }
        row[3] = (uint8_t)dev->attributes[a].value;
        row[4] = (uint8_t)dev->attributes[a].worst;
        for (k = 0; k < 6; k++)
            row[5 + k] = (uint8_t)(dev->attributes[a].raw >> (8 * k));
    }
    return 1;
}

int FenlaNex_GetSmartAttributeStd(uint8_t *Data, int len)
{
    return fill_smart_table(Data, len, 0);
}

int FenlaNex_GetSmartThresholdsStd(uint8_t *Data, int len)
{
    return fill_smart_table(Data, len, 1);
}

/*---------------------------------------------------------------------------- Trim functions */
int FenlaNex_IsUnusedSectorExist(void)
{
    DEVICE *dev = current_device();
    return dev && dev->unused_sectors;
}

int FenlaNex_Trim(void)
{
    return current_device() != NULL;
}

/*---------------------------------------------------------------------------- Security ID */
static int set_text(char *field, const uint16_t *value)
{
    to_utf8(value, field, TEXT_LEN);
    save_devices();
    return 1;
}

int FenlaNex_SetSecurityID(const uint16_t *strSecurityID)
{
    DEVICE *dev = current_device();
    return dev ? set_text(dev->security_id, strSecurityID) : 0;
}

int FenlaNex_GetSecurityID(uint16_t *buf, int nMaxCount)
{
    DEVICE *dev = current_device();
    return dev ? to_utf16(dev->security_id, buf, nMaxCount) : 0;
}

int FenlaNex_ClearSecurityID(void)
{
    DEVICE *dev = current_device();
    return dev ? set_text(dev->security_id, NULL) : 0;
}

int FenlaNex_GetSecurityID2_MaxLen(void)
{
    DEVICE *dev = current_device();
    return dev ? (int)dev->security_id2_max : 0;
}

int FenlaNex_SetSecurityID2(const uint16_t *strSecurityID)
{
    DEVICE *dev = current_device();
    if (!dev || utf16_length(strSecurityID) > (int)dev->security_id2_max)
        return 0;
    return set_text(dev->security_id2, strSecurityID);
}

int FenlaNex_GetSecurityID2(uint16_t *buf, int nMaxCount)
{
    DEVICE *dev = current_device();
    return dev ? to_utf16(dev->security_id2, buf, nMaxCount) : 0;
}

int FenlaNex_ClearSecurityID2(void)
{
    DEVICE *dev = current_device();
    return dev ? set_text(dev->security_id2, NULL) : 0;
}

/*---------------------------------------------------------------------------- Flash lock */
/* After the final 100 it waits a moment, so that the window has closed before the caller goes on
 * (under Mono, a message box that the caller shows at once would hold the closing window). */
static void post_progress(void *hWnd, int msgID, int percent)
{
    if (!hWnd)
        return;
    PostMessage(hWnd, (unsigned int)msgID, percent, 0);
    if (percent == 100)
        usleep(300000);
}

int FenlaNex_IsSupportFlashLock(void *hWnd, int msgID)
{
    DEVICE *dev = current_device();
    (void)hWnd;
    (void)msgID;
    return dev && dev->flash_lock_supported;
}

int FenlaNex_IsFlashLockEnable(void *hWnd, int msgID)
{
    DEVICE *dev = current_device();
    (void)hWnd;
    (void)msgID;
    return dev && dev->flash_lock_enabled;
}

/* Posts msgID with the percent done as wParam while it works, and 100 at the end, whether it
 * succeeded or was refused. */
static int change_flash_lock(int enable, int refused, void *hWnd, int msgID)
{
    DEVICE *dev = current_device();
    int percent;
    if (refused || !dev || !dev->flash_lock_supported)
    {
        post_progress(hWnd, msgID, 100);
        return 0;
    }
    for (percent = 0; percent < 100; percent += 20)
    {
        post_progress(hWnd, msgID, percent);
        usleep(200000);
    }
    dev = current_device();
    if (dev)
    {
        dev->flash_lock_enabled = enable;
        save_devices();
    }
    post_progress(hWnd, msgID, 100);
    return dev != NULL;
}

int FenlaNex_EnableFlashLock(const uint16_t *strPassword, void *hWnd, int msgID)
{
    return change_flash_lock(1, utf16_length(strPassword) == 0, hWnd, msgID);
}

int FenlaNex_DisableFlashLock(void *hWnd, int msgID)
{
    return change_flash_lock(0, 0, hWnd, msgID);
}

/*---------------------------------------------------------------------------- Access code */
int FenlaNex_CreateAccessCode(const uint16_t *strAccessCode, int IsOverWrite)
{
    DEVICE *dev = current_device();
    if (!dev || utf16_length(strAccessCode) == 0 || (dev->access_code[0] && !IsOverWrite))
        return 0;
    return set_text(dev->access_code, strAccessCode);
}

int FenlaNex_CheckAccessCode(const uint16_t *strAccessCode)
{
    DEVICE *dev = current_device();
    char code[TEXT_LEN];
    if (!dev)
        return SQF_FAIL;
    if (dev->access_code[0] == 0)
        return SQF_SN_EMPTY;
    to_utf8(strAccessCode, code, sizeof(code));
    return strcmp(code, dev->access_code) == 0 ? SQF_SUCCESS : SQF_SN_DIFFERENT;
}

int FenlaNex_IsAccessCodeValid(const uint16_t *strSN)
{
    return FenlaNex_CheckAccessCode(strSN) == SQF_SUCCESS;
}
