/*
 * Stand-in for the serial driver ioctls that a pseudo-terminal lacks (tests and the start
 * command only; loaded with LD_PRELOAD). Mono's SerialPort sets the modem lines and, for the
 * custom 256000 rate, a divisor through the serial_struct; a USB-serial port answers these, a
 * pseudo-terminal gives ENOTTY. This answers them as a USB-serial port does, so open, read,
 * write and timeouts work on the pseudo-terminal that leads to the stand-in box.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <string.h>
#include <sys/ioctl.h>
#include <linux/serial.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, void *);
    static int lines; /* the modem lines set on the port, kept as a port keeps them */
    va_list args;
    void *arg;
    int result;

    va_start(args, request);
    arg = va_arg(args, void *);
    va_end(args);
    if (!real_ioctl)
    {
        real_ioctl = (int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, "ioctl");
    }
    result = real_ioctl(fd, request, arg);
    if (result != -1 || errno != ENOTTY)
    {
        return result;
    }
    switch (request)
    {
    case TIOCMGET:
        *(int *)arg = lines;
        return 0;
    case TIOCMSET:
        lines = *(int *)arg;
        return 0;
    case TIOCMBIS:
        lines |= *(int *)arg;
        return 0;
    case TIOCMBIC:
        lines &= ~*(int *)arg;
        return 0;
    case TIOCGSERIAL:
        memset(arg, 0, sizeof(struct serial_struct));
        ((struct serial_struct *)arg)->baud_base = 24000000;
        return 0;
    case TIOCSSERIAL:
        return 0;
    default:
        errno = ENOTTY;
        return -1;
    }
}
