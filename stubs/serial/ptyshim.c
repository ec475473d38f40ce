/*
 * Stand-in helper for the serial label printer: an LD_PRELOAD shim for mono. Mono's SerialPort
 * sets RTS/DTR through the modem-control ioctls, which a pseudo-terminal refuses with ENOTTY;
 * this lets those four calls succeed, so the program can open the socat pty that stands in for
 * the printer's serial port. Every other ioctl goes through untouched.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long pedido, ...)
{
    static int (*real)(int, unsigned long, ...);
    va_list lista;
    void *argumento;
    int resultado;

    va_start(lista, pedido);
    argumento = va_arg(lista, void *);
    va_end(lista);

    if (!real)
        real = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    resultado = real(fd, pedido, argumento);

    if (resultado == -1 && (errno == ENOTTY || errno == EINVAL) &&
        (pedido == TIOCMBIS || pedido == TIOCMBIC || pedido == TIOCMGET || pedido == TIOCMSET)) {
        if (pedido == TIOCMGET)
            *(int *)argumento = TIOCM_DSR | TIOCM_CTS | TIOCM_CAR;
        return 0;
    }
    return resultado;
}
