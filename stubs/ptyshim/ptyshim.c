/*
 * Stand-in for the modem-control lines of a USB serial port (LD_PRELOAD library).
 *
 * A board stand-in is served on a pseudo-terminal, and a pseudo-terminal has no modem lines:
 * it refuses TIOCMGET/TIOCMSET/TIOCMBIS/TIOCMBIC with ENOTTY, so Mono's SerialPort.Open
 * throws "Inappropriate ioctl for device". This library turns exactly those refusals into
 * success (TIOCMGET reports the lines up) and passes every other call through unchanged.
 *
 * Build: gcc -shared -fPIC -o libptyshim.so ptyshim.c -ldl
 * Use:   LD_PRELOAD=/path/to/libptyshim.so mono Program.exe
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
    int res;

    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);

    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");

    res = real_ioctl(fd, request, arg);
    if (res == -1 && errno == ENOTTY)
    {
        switch (request)
        {
        case TIOCMGET:
            *(int *)arg = TIOCM_DTR | TIOCM_RTS | TIOCM_CTS | TIOCM_DSR | TIOCM_CAR;
            return 0;
        case TIOCMSET:
        case TIOCMBIS:
        case TIOCMBIC:
            return 0;
        }
    }
    return res;
}
