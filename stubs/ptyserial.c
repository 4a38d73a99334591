/* Stand-in shim (LD_PRELOAD) so that Mono's SerialPort can open the adapter stand-in's
 * pseudo-terminal as if it were the adapter's USB CDC port: the modem-line and serial-struct
 * ioctls that a pty does not know (ENOTTY) are answered with success. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <string.h>
#include <sys/ioctl.h>
#include <linux/serial.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list ap;
    va_start(ap, request);
    void *arg = va_arg(ap, void *);
    va_end(ap);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    int r = real_ioctl(fd, request, arg);
    if (r == -1 && errno == ENOTTY) {
        switch (request) {
        case TIOCGSERIAL:
            memset(arg, 0, sizeof(struct serial_struct));
            ((struct serial_struct *)arg)->baud_base = 24000000;
            return 0;
        case TIOCSSERIAL: case TIOCMGET: case TIOCMSET: case TIOCMBIS: case TIOCMBIC:
            return 0;
        }
    }
    return r;
}
