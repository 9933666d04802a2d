/*
 * Serial-line stand-in helper: a tiny LD_PRELOAD library for running the program against the
 * controller stand-in's ptys (COM1 / COM2 symlinks). A pty has no modem lines, so the kernel
 * answers TIOCMGET/TIOCMSET/TIOCMBIS/TIOCMBIC with ENOTTY and Mono's SerialPort.Open fails
 * ("Inappropriate ioctl for device") when it sets RTS/DTR. This wraps ioctl(): on a pty slave
 * those four requests succeed against a remembered set of modem bits; everything else goes to
 * the real ioctl unchanged.
 * Build: gcc -shared -fPIC -O2 -o out/ptyioctl.so stubs/native/ptyioctl.c -ldl
 * Use:   LD_PRELOAD=/path/ptyioctl.so mono Program.exe
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <stddef.h>
#include <sys/ioctl.h>
#include <sys/stat.h>
#include <sys/sysmacros.h>

static int modem_bits = TIOCM_DTR | TIOCM_RTS | TIOCM_CTS | TIOCM_DSR | TIOCM_CD;

/* Unix98 pty slaves (/dev/pts/N) are character devices with majors 136..143. */
static int is_pty(int fd)
{
    struct stat st;
    return fstat(fd, &st) == 0 && S_ISCHR(st.st_mode)
        && major(st.st_rdev) >= 136 && major(st.st_rdev) <= 143;
}

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list ap;
    void *arg;
    int saved = errno;
    int result;

    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    result = real_ioctl(fd, request, arg);
    if (result == -1 && arg != NULL && is_pty(fd)
        && (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC))
    {
        int *bits = (int *)arg;
        if (request == TIOCMGET)
            *bits = modem_bits;
        else if (request == TIOCMSET)
            modem_bits = *bits;
        else if (request == TIOCMBIS)
            modem_bits |= *bits;
        else
            modem_bits &= ~*bits;
        errno = saved;
        result = 0;
    }
    return result;
}
