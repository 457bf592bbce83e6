/* Stands in for the modem lines (DTR, RTS, CTS, DSR, CD) of a real serial port.
 * A pseudo-terminal (socat pty) has none: the kernel answers TIOCMGET/TIOCMSET/
 * TIOCMBIS/TIOCMBIC with ENOTTY, and Mono's SerialPort.Open then fails with
 * "Inappropriate ioctl for device". Loaded with LD_PRELOAD, this library answers
 * those four ioctls with success (no lines set) and leaves every other one alone.
 * Build: gcc -shared -fPIC -o stubs/libptymodem.so stubs/ptymodem.c -ldl */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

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
	if (r == -1 && errno == ENOTTY && (request == TIOCMGET || request == TIOCMSET
			|| request == TIOCMBIS || request == TIOCMBIC)) {
		if (request == TIOCMGET)
			*(int *)arg = 0;
		return 0;
	}
	return r;
}
