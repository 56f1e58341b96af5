/* Stand-in for kernel32.dll GetSystemPowerStatus (Windows): the power source and battery charge
 * as the tablet's embedded controller reports them, read from the EC space of the WMIO2
 * stand-in (stubs/native/WMIO2/ecspace.h; addresses as in Win8Hottab/src/HotTabDLL.cs). */
#include "WMIO2/ecspace.h"

#define EC_AC_STATUS 0x10
#define EC_BATTERY1 0x20
#define EC_BATTERY2 0x30

typedef struct {
    unsigned char ACLineStatus, BatteryFlag, BatteryLifePercent, SystemStatusFlag;
    int BatteryLifeTime, BatteryFullLifeTime;
} SYSTEM_POWER_STATUS;

static int ec_word(unsigned int address)
{
    unsigned char b[2] = {0, 0};
    ec_access((void *)ec_word, address, b, 0);
    ec_access((void *)ec_word, address + 1, b + 1, 0);
    return b[0] | b[1] << 8;
}

int GetSystemPowerStatus(SYSTEM_POWER_STATUS *status)
{
    unsigned char ac;
    if (!ec_access((void *)GetSystemPowerStatus, EC_AC_STATUS, &ac, 0))
        return 0;
    int remaining = 0, full = 0;
    if ((ac & 0x12) == 0x12) {
        remaining += ec_word(EC_BATTERY1);
        full += ec_word(EC_BATTERY1 + 2);
    }
    if (ac & 0x40) {
        remaining += ec_word(EC_BATTERY2);
        full += ec_word(EC_BATTERY2 + 2);
    }
    status->ACLineStatus = ac & 0x01;
    status->BatteryLifePercent = full ? remaining * 100 / full : 255;
    status->BatteryFlag = !full ? 128 : status->BatteryLifePercent > 66 ? 1 : status->BatteryLifePercent < 5 ? 4 : status->BatteryLifePercent < 33 ? 2 : 0;
    if (full && (ac & 0x01) && remaining < full)
        status->BatteryFlag |= 8;
    status->SystemStatusFlag = 0;
    status->BatteryLifeTime = -1;
    status->BatteryFullLifeTime = -1;
    return 1;
}
