/* Stand-in for the modem lines and framing of a real serial cable: stubs/run.sh builds it and
 * loads it with LD_PRELOAD. The pseudo-terminal that plays the cable has no modem lines and keeps
 * no character size or parity, so Mono's SerialPort could neither open it (it sets DTR) nor set
 * RtsEnable, nor open it with 7 data bits or a parity. Only those two gaps are closed here; every
 * other call goes through unchanged. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <termios.h>

/* The modem lines last set on a line that has none. */
static int lines;

static int real_ioctl(int fd, unsigned long request, void *arg)
{
    static int (*real)(int, unsigned long, ...);
    if (!real)
        real = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    return real(fd, request, arg);
}

int ioctl(int fd, unsigned long request, ...)
{
    va_list args;
    va_start(args, request);
    void *arg = va_arg(args, void *);
    va_end(args);

    int result = real_ioctl(fd, request, arg);
    if (result == -1 && errno == ENOTTY && (request == TIOCMGET || request == TIOCMSET))
    {
        if (request == TIOCMGET)
            *(int *)arg = lines;
        else
            lines = *(const int *)arg;
        return 0;
    }
    return result;
}

int tcsetattr(int fd, int when, const struct termios *settings)
{
    static int (*real)(int, int, const struct termios *);
    if (!real)
        real = (int (*)(int, int, const struct termios *))dlsym(RTLD_NEXT, "tcsetattr");

    int result = real(fd, when, settings), probe;
    /* glibc says EINVAL when the line kept another character size or parity than asked for. */
    if (result == -1 && errno == EINVAL && real_ioctl(fd, TIOCMGET, &probe) == -1 && errno == ENOTTY)
        return 0;
    return result;
}
