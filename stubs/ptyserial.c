/* Stand-in shim (LD_PRELOAD) so that Mono's SerialPort can open the adapter stand-in's
 * pseudo-terminal as if it were the adapter's USB CDC port: the modem-line and serial-struct
 * ioctls that a pty does not know (ENOTTY) are answered with success. Once the adapter is
 * unplugged a write to its pty fails with EIO, which Mono's write loop never leaves (it keeps the
 * result unsigned), so such a write is taken as sent, as by a port whose device is gone. Mono's
 * serial poll starts its whole timeout again after each signal, and the runtime's collector can
 * signal more often than the 5 ms read timeout, so on a tty the timeout is kept across signals. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <poll.h>
#include <stdarg.h>
#include <string.h>
#include <sys/ioctl.h>
#include <linux/serial.h>
#include <time.h>
#include <unistd.h>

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

ssize_t write(int fd, const void *buf, size_t count)
{
    static ssize_t (*real_write)(int, const void *, size_t);
    if (!real_write)
        real_write = (ssize_t (*)(int, const void *, size_t))dlsym(RTLD_NEXT, "write");
    ssize_t r = real_write(fd, buf, count);
    if (r == -1 && errno == EIO && isatty(fd))
        return count;
    return r;
}

int poll(struct pollfd *fds, nfds_t nfds, int timeout)
{
    static int (*real_poll)(struct pollfd *, nfds_t, int);
    if (!real_poll)
        real_poll = (int (*)(struct pollfd *, nfds_t, int))dlsym(RTLD_NEXT, "poll");
    if (nfds != 1 || timeout <= 0 || !isatty(fds[0].fd))
        return real_poll(fds, nfds, timeout);
    struct timespec start, now;
    clock_gettime(CLOCK_MONOTONIC, &start);
    int left = timeout;
    for (;;) {
        int r = real_poll(fds, nfds, left);
        if (r != -1 || errno != EINTR)
            return r;
        clock_gettime(CLOCK_MONOTONIC, &now);
        left = timeout - (int)((now.tv_sec - start.tv_sec) * 1000 + (now.tv_nsec - start.tv_nsec) / 1000000);
        if (left <= 0) {
            fds[0].revents = 0;
            return 0;
        }
    }
}
