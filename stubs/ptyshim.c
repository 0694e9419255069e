/* Stand-in for a real serial port's modem lines, not part of the program: loaded with LD_PRELOAD,
 * it lets Mono's SerialPort open a pseudo-terminal. Mono sets DTR and RTS with ioctl TIOCMGET and
 * TIOCMSET, which a pty refuses with ENOTTY; here those calls keep the bits in a variable instead.
 * Build: gcc -shared -fPIC -o ptyshim.so ptyshim.c -ldl */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

static int modem_bits;

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, void *);
    va_list ap;
    va_start(ap, request);
    void *arg = va_arg(ap, void *);
    va_end(ap);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, "ioctl");
    int rc = real_ioctl(fd, request, arg);
    if (rc == 0 || errno != ENOTTY)
        return rc;
    switch (request)
    {
    case TIOCMGET: *(int *)arg = modem_bits; return 0;
    case TIOCMSET: modem_bits = *(int *)arg; return 0;
    case TIOCMBIS: modem_bits |= *(int *)arg; return 0;
    case TIOCMBIC: modem_bits &= ~*(int *)arg; return 0;
    }
    return rc;
}
