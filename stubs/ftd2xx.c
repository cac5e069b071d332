/*
 * Stand-in for the FTDI D2XX driver library (FTD2XX.dll), built as libFTD2XX.so for Mono's
 * DllImport. It has the four calls Help/SerialPortHelp.cs makes. The stand-in Smart Key box is
 * its one device while the box's port, a link named COM<n> in the working folder, exists;
 * n is FTD2XX_COM_PORT (default 9).
 */
#include <stdio.h>
#include <stdlib.h>
#include <unistd.h>

#define FT_OK 0
#define FT_INVALID_HANDLE 1
#define FT_DEVICE_NOT_FOUND 2
#define FT_INVALID_PARAMETER 6
#define FT_LIST_NUMBER_ONLY 0x80000000u
#define BOX_HANDLE 1u

static unsigned int box_port_number(void)
{
    const char *value = getenv("FTD2XX_COM_PORT");
    return value ? (unsigned int)atoi(value) : 9;
}

static int box_present(void)
{
    char name[32];
    snprintf(name, sizeof name, "COM%u", box_port_number());
    return access(name, F_OK) == 0;
}

int FT_ListDevices(unsigned int *count, void *arg2, unsigned int flags)
{
    if (!(flags & FT_LIST_NUMBER_ONLY))
    {
        return FT_INVALID_PARAMETER;
    }
    *count = box_present() ? 1 : 0;
    return FT_OK;
}

int FT_Open(int index, unsigned int *handle)
{
    if (index != 0 || !box_present())
    {
        return FT_DEVICE_NOT_FOUND;
    }
    *handle = BOX_HANDLE;
    return FT_OK;
}

int FT_GetComPortNumber(unsigned int handle, unsigned int *portNumber)
{
    if (handle != BOX_HANDLE)
    {
        return FT_INVALID_HANDLE;
    }
    *portNumber = box_port_number();
    return FT_OK;
}

int FT_Close(unsigned int handle)
{
    return handle == BOX_HANDLE ? FT_OK : FT_INVALID_HANDLE;
}
