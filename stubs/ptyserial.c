/*
 * Stand-in shim, not part of DtuConfig: lets Mono open a pseudo-terminal as a serial port.
 * Opening a port, Mono 6.8 reads the modem lines with TIOCMGET and sets DTR and RTS with
 * TIOCMSET; a pty answers both with ENOTTY (since kernel 5.13; EINVAL before), and Debian's
 * Mono 6.8 then refuses the port with an IOException, whichever of the two it gets. Loaded with
 * LD_PRELOAD, this answers those two calls on a pty as a line with no modem signals would:
 * TIOCMGET reports none, TIOCMSET is taken. Every other ioctl goes through unchanged.
 * Build: gcc -shared -fPIC -o stubs/ptyserial.so stubs/ptyserial.c -ldl
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <stddef.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, void *);
    va_list args;
    void *arg;
    int result;

    va_start(args, request);
    arg = va_arg(args, void *);
    va_end(args);
    if (real_ioctl == NULL)
        real_ioctl = (int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, "ioctl");
    result = real_ioctl(fd, request, arg);
    if (result == -1 && (errno == ENOTTY || errno == EINVAL) && (request == TIOCMGET || request == TIOCMSET))
    {
        if (request == TIOCMGET)
            *(int *)arg = 0;
        return 0;
    }
    return result;
}
