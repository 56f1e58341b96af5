/* Stand-in for WMIO2.dll, the tablet's EC driver: WinIO_ReadFromECSpace / WinIO_WriteToECSpace
 * read and write the EC space file of ecspace.h; both fail (return false) when it is absent.
 * Like the EC firmware, a hot-swap request (1 written to 0x5A) switches the discharging battery
 * (0x11, 1 <-> 2) and moves the load current with it (words 0x24 and 0x34), then clears the
 * request; it fails unless both batteries are in (0x10 bits 1+4 and 6). */
#include "WMIO2/ecspace.h"

#define EC_AC_STATUS 0x10
#define EC_BATTERY_DISCHARGE 0x11
#define EC_BATTERY1_CURRENT 0x24
#define EC_BATTERY2_CURRENT 0x34
#define EC_HOT_SWAP 0x5A

int WinIO_ReadFromECSpace(unsigned int address, unsigned int *value)
{
    unsigned char b = 0;
    int ok = ec_access((void *)WinIO_ReadFromECSpace, address, &b, 0);
    *value = b;
    return ok;
}

static int hot_swap(void)
{
    const void *self = (void *)hot_swap;
    unsigned char ac, active, c1[2], c2[2];
    if (!ec_access(self, EC_AC_STATUS, &ac, 0) || (ac & 0x52) != 0x52 || !ec_access(self, EC_BATTERY_DISCHARGE, &active, 0))
        return 0;
    for (int i = 0; i < 2; i++)
        if (!ec_access(self, EC_BATTERY1_CURRENT + i, c1 + i, 0) || !ec_access(self, EC_BATTERY2_CURRENT + i, c2 + i, 0))
            return 0;
    active = active == 1 ? 2 : 1;
    for (int i = 0; i < 2; i++) {
        ec_access(self, EC_BATTERY1_CURRENT + i, c2 + i, 1);
        ec_access(self, EC_BATTERY2_CURRENT + i, c1 + i, 1);
    }
    return ec_access(self, EC_BATTERY_DISCHARGE, &active, 1);
}

int WinIO_WriteToECSpace(unsigned int address, unsigned int value)
{
    unsigned char b = value;
    if (address == EC_HOT_SWAP && value == 1)
        return hot_swap();
    return ec_access((void *)WinIO_WriteToECSpace, address, &b, 1);
}
