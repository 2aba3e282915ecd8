/*
 * Stand-in for a serial port's modem lines (RTS, DTR, CTS, ...), loaded with LD_PRELOAD.
 * The stand-in module's line is a pseudo-terminal, which has no modem lines: the kernel answers
 * ENOTTY to TIOCMGET, TIOCMSET, TIOCMBIS and TIOCMBIC, and Mono's SerialPort.Open() fails on
 * that. Here those four calls succeed (TIOCMGET reports no line set); every other call and
 * every other device goes to the real ioctl unchanged.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list ap;
    void *arg;
    int rc;

    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    rc = real_ioctl(fd, request, arg);
    if (rc == -1 && errno == ENOTTY) {
        switch (request) {
        case TIOCMGET:
            *(int *)arg = 0;
            return 0;
        case TIOCMSET:
        case TIOCMBIS:
        case TIOCMBIC:
            return 0;
        }
    }
    return rc;
}
