/*
 * Stand-in part for the DC2998 board's serial line: an LD_PRELOAD library.
 * Mono's SerialPort.Open sets DTR and RTS, and a pseudo-terminal has no modem lines, so those
 * ioctls fail with ENOTTY ("Inappropriate ioctl for device"). This library lets TIOCMGET,
 * TIOCMSET, TIOCMBIS and TIOCMBIC that fail with ENOTTY succeed (TIOCMGET reads 0) and changes
 * nothing else.
 * Build: gcc -shared -fPIC -o stubs/ptyserial.so stubs/ptyserial.c -ldl
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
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
		real_ioctl = (int (*)(int, unsigned long, ...)) dlsym(RTLD_NEXT, "ioctl");
	result = real_ioctl(fd, request, arg);
	if (result == -1 && errno == ENOTTY &&
	    (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC)) {
		if (request == TIOCMGET)
			*(int *) arg = 0;
		return 0;
	}
	return result;
}
