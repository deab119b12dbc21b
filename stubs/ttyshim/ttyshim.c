/* Stand-in for a serial cable's modem lines (DTR, RTS, CTS...). Preloaded with LD_PRELOAD into
 * the program's mono process when the serial stand-in is used: a pseudo-terminal has no modem
 * lines and refuses TIOCMGET, TIOCMSET, TIOCMBIS and TIOCMBIC, so Mono's SerialPort could not
 * open it. Where the real call fails, these four succeed, and TIOCMGET reports no line set. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list args;
    void *arg;
    int result;

    va_start(args, request);
    arg = va_arg(args, void *);
    va_end(args);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    result = real_ioctl(fd, request, arg);
    if (result < 0 && (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC))
    {
        if (request == TIOCMGET && arg)
            *(int *)arg = 0;
        result = 0;
    }
    return result;
}
