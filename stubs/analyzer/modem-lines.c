/*
 * Stands in for the modem lines of the torque analyzer's serial port. Mono's SerialPort opens a
 * pseudo-terminal (made by analyzer.sh with socat) only when the modem-line ioctls are answered,
 * and a pseudo-terminal refuses them with ENOTTY. Loaded with LD_PRELOAD, this library answers
 * TIOCMGET, TIOCMSET, TIOCMBIS and TIOCMBIC where the real ioctl refuses them, from lines that it
 * keeps itself, and passes every other call on unchanged.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

static int intModemLines = TIOCM_DTR | TIOCM_RTS | TIOCM_CTS | TIOCM_DSR | TIOCM_CD;

int ioctl(int fd, unsigned long request, ...)
{
    static int (*realIoctl)(int, unsigned long, ...);
    va_list args;
    va_start(args, request);
    void *argument = va_arg(args, void *);
    va_end(args);
    if (!realIoctl)
        realIoctl = (int (*)(int, unsigned long, ...)) dlsym(RTLD_NEXT, "ioctl");
    int intResult = realIoctl(fd, request, argument);
    if (intResult == 0 || errno != ENOTTY)
        return intResult;
    switch (request)
    {
    case TIOCMGET:
        *(int *) argument = intModemLines;
        return 0;
    case TIOCMSET:
        intModemLines = *(int *) argument;
        return 0;
    case TIOCMBIS:
        intModemLines |= *(int *) argument;
        return 0;
    case TIOCMBIC:
        intModemLines &= ~*(int *) argument;
        return 0;
    }
    return intResult;
}
