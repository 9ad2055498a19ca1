/* Stands in for the modem-control lines of a real serial adapter: a pseudo-terminal has no DTR/RTS/CTS,
 * so Mono's SerialPort.Open() fails on it ("Inappropriate ioctl for device"). Loaded with LD_PRELOAD,
 * this reports success for the four modem-line requests and passes every other request to the real ioctl. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...)
{
	static int (*real_ioctl)(int, unsigned long, void *);
	va_list ap;
	void *arg;
	va_start(ap, request);
	arg = va_arg(ap, void *);
	va_end(ap);
	if (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC)
	{
		if (request == TIOCMGET)
			*(int *)arg = 0; /* no lines raised */
		return 0;
	}
	if (!real_ioctl)
		real_ioctl = (int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, "ioctl");
	return real_ioctl(fd, request, arg);
}
