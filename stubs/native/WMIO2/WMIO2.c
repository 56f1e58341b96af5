/* Stand-in for WMIO2.dll, the tablet's EC driver: WinIO_ReadFromECSpace / WinIO_WriteToECSpace
 * read and write the EC space file of ecspace.h; both fail (return false) when it is absent. */
#include "WMIO2/ecspace.h"

int WinIO_ReadFromECSpace(unsigned int address, unsigned int *value)
{
    unsigned char b = 0;
    int ok = ec_access((void *)WinIO_ReadFromECSpace, address, &b, 0);
    *value = b;
    return ok;
}

int WinIO_WriteToECSpace(unsigned int address, unsigned int value)
{
    unsigned char b = value;
    return ec_access((void *)WinIO_WriteToECSpace, address, &b, 1);
}
