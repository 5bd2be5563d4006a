/*
 * Stand-in for a serial port's modem lines, loaded with LD_PRELOAD (see serial-line.sh).
 * A pseudo-terminal has no modem lines, so the TIOCMGET/TIOCMSET/TIOCMBIS/TIOCMBIC ioctls that
 * mono's SerialPort.Open() makes fail there. This wrapper lets them succeed on a pseudo-terminal
 * (reporting DSR, CTS and CD as a connected device would); every other call goes through as is.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <string.h>
#include <sys/ioctl.h>
#include <unistd.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list args;
    void *arg;
    int result;
    int saved_errno;
    char *name;

    va_start(args, request);
    arg = va_arg(args, void *);
    va_end(args);
    if (real_ioctl == NULL)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");

    result = real_ioctl(fd, request, arg);
    if (result != -1 || (request != TIOCMGET && request != TIOCMSET && request != TIOCMBIS && request != TIOCMBIC))
        return result;

    saved_errno = errno;
    name = ttyname(fd);
    if (name == NULL || strncmp(name, "/dev/pts/", 9) != 0) {
        errno = saved_errno;
        return result;
    }
    if (request == TIOCMGET && arg != NULL)
        *(int *)arg = TIOCM_DSR | TIOCM_CTS | TIOCM_CD;
    errno = 0;
    return 0;
}
