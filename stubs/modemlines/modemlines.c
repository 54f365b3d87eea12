/*
 * Stand-in for the modem lines (DTR, RTS, CTS, DSR, ...) of a real serial port.
 *
 * Mono's System.IO.Ports.SerialPort sets and reads the modem lines when it opens a port.
 * A pseudo-terminal has no modem lines and refuses those ioctls with ENOTTY, so the
 * port cannot be opened on the socat pair that stands in for the serial cable to the
 * display. Loaded with LD_PRELOAD, this library passes every ioctl on to the C library;
 * only when TIOCMBIS, TIOCMBIC, TIOCMSET or TIOCMGET fails with ENOTTY does it answer
 * as a UART would: it keeps the lines set on each descriptor and reports them back.
 *
 * Build: gcc -shared -fPIC -o stubs/modemlines/libmodemlines.so stubs/modemlines/modemlines.c -ldl
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

#define MAXFD 1024

static int lines[MAXFD];

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, void *);
    va_list ap;
    void *arg;
    int r, *bits;

    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, "ioctl");
    r = real_ioctl(fd, request, arg);
    if (r != -1 || errno != ENOTTY || fd < 0 || fd >= MAXFD)
        return r;

    bits = (int *)arg;
    switch (request) {
    case TIOCMBIS: lines[fd] |= *bits; break;
    case TIOCMBIC: lines[fd] &= ~*bits; break;
    case TIOCMSET: lines[fd] = *bits; break;
    case TIOCMGET: *bits = lines[fd]; break;
    default: return r;
    }
    errno = 0;
    return 0;
}
