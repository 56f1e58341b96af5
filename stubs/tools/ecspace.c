/* Command for the stand-in of the tablet's embedded controller (stubs/native/WMIO2): creates,
 * reads and writes the EC space file (WMIO2_EC_FILE, else bin/WMIO2.ec) so that runs and tests
 * can simulate battery, AC, device power bits, brightness, etc. Addresses: HotTabDLL.cs.
 *   ecspace create              file with the simulated tablet's start state (driver loaded)
 *   ecspace remove              no file (driver not loaded)
 *   ecspace get ADDR [COUNT]    bytes, one per line
 *   ecspace set ADDR BYTE...    bytes from ADDR on
 *   ecspace getw ADDR           16-bit little-endian word
 *   ecspace setw ADDR WORD      16-bit little-endian word
 * Numbers may be decimal or 0x hex. */
#include "WMIO2/ecspace.h"

static void put_word(unsigned char *ec, int address, int value)
{
    ec[address] = value & 0xFF;
    ec[address + 1] = value >> 8 & 0xFF;
}

static int create(const char *path)
{
    unsigned char ec[EC_SIZE] = {0};
    ec[0x05] = 1; ec[0x06] = 2; ec[0x07] = 3;    /* EC version 1.2.3 */
    ec[0x10] = 0x01 | 0x02 | 0x10 | 0x40;        /* AC in, battery 1 and battery 2 in */
    ec[0x11] = 1;                                /* battery 1 discharging */
    for (int b = 0x20; b <= 0x30; b += 0x10) {
        put_word(ec, b + 0x00, b == 0x20 ? 3000 : 1500);  /* remaining capacity mAh */
        put_word(ec, b + 0x02, b == 0x20 ? 4000 : 2000);  /* full charge capacity mAh */
        put_word(ec, b + 0x04, b == 0x20 ? 500 : 0);      /* current mA */
        put_word(ec, b + 0x06, 8400);                     /* charging voltage mV */
        ec[b + 0x08] = 75;                                /* percent */
        put_word(ec, b + 0x0A, 2982);                     /* 25 C in 0.1 K */
    }
    ec[0x40] = 0xFF; ec[0x41] = 0xFF;            /* every device powered */
    ec[0x50] = 6;                                /* brightness level */
    ec[0x61] = 1;                                /* touch controller present */
    ec[0x68] = 0x03;                             /* docking VGA dongle in, output on */
    ec[0x71] = (unsigned char)-100;              /* accelerometer: landscape, Y = -1 g */
    ec[0x81] = 50;                               /* CPU 50 C */
    FILE *f = fopen(path, "wb");
    if (!f || fwrite(ec, 1, EC_SIZE, f) != EC_SIZE) {
        perror(path);
        return 1;
    }
    fclose(f);
    return 0;
}

int main(int argc, char **argv)
{
    char path[PATH_MAX];
    ec_path(path, sizeof path, (void *)main);
    if (argc < 2)
        goto usage;
    if (!strcmp(argv[1], "create"))
        return create(path);
    if (!strcmp(argv[1], "remove"))
        return unlink(path) && access(path, F_OK) == 0;
    if (argc < 3)
        goto usage;
    unsigned int address = strtoul(argv[2], NULL, 0);
    unsigned char b[2];
    if (!strcmp(argv[1], "get")) {
        int count = argc > 3 ? atoi(argv[3]) : 1;
        for (int i = 0; i < count; i++) {
            if (!ec_access((void *)main, address + i, b, 0))
                goto failed;
            printf("%u\n", b[0]);
        }
        return 0;
    }
    if (!strcmp(argv[1], "getw")) {
        if (!ec_access((void *)main, address, b, 0) || !ec_access((void *)main, address + 1, b + 1, 0))
            goto failed;
        printf("%u\n", b[0] | b[1] << 8);
        return 0;
    }
    if (!strcmp(argv[1], "set") && argc > 3) {
        for (int i = 3; i < argc; i++) {
            b[0] = strtoul(argv[i], NULL, 0);
            if (!ec_access((void *)main, address + i - 3, b, 1))
                goto failed;
        }
        return 0;
    }
    if (!strcmp(argv[1], "setw") && argc > 3) {
        unsigned int w = strtoul(argv[3], NULL, 0);
        b[0] = w & 0xFF;
        b[1] = w >> 8 & 0xFF;
        if (!ec_access((void *)main, address, b, 1) || !ec_access((void *)main, address + 1, b + 1, 1))
            goto failed;
        return 0;
    }
usage:
    fprintf(stderr, "usage: ecspace create | remove | get ADDR [COUNT] | set ADDR BYTE... | getw ADDR | setw ADDR WORD\n");
    return 2;
failed:
    fprintf(stderr, "ecspace: %s: driver not loaded (no EC file) or bad address\n", path);
    return 1;
}
