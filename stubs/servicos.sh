#!/usr/bin/env bash
# Brings up what DraraVik needs on this machine, for iniciar.sh and testar.sh (sourced by them):
# the MariaDB server with the schema, the accounts and the host name that the connection strings
# name; the spooler stand-in (libwinspool.Drv.so) copied into each folder given as an argument;
# the serial printer stand-in (a socat pty whose input is captured to a file, plus the ioctl shim
# for mono); and Xvfb when there is no display.
RAIZ="$(cd "$(dirname "${BASH_SOURCE[0]}")/.." && pwd)"
export DRARAVIK_RUN="${DRARAVIK_RUN:-/tmp/draravik}"
export DRARAVIK_SPOOL="$DRARAVIK_RUN/spool"
export DRARAVIK_PORTA="$DRARAVIK_RUN/ttyImpressora"
export DRARAVIK_SERIAL_CAPTURA="$DRARAVIK_RUN/serial.prn"
export DRARAVIK_SHIM="$DRARAVIK_RUN/ptyshim.so"
export MONO_IOMAP=all
# the program formats and reads order numbers and prices as Brazilian Portuguese
export LANG=pt_BR.UTF-8
mkdir -p "$DRARAVIK_SPOOL"

# Stand-ins written in C
cc -shared -fPIC -O2 -o "$DRARAVIK_SHIM" "$RAIZ/stubs/serial/ptyshim.c" -ldl
cc -shared -fPIC -O2 -o "$DRARAVIK_RUN/libwinspool.Drv.so" "$RAIZ/stubs/winspool/winspool.c"
for pasta in "$@"; do cp "$DRARAVIK_RUN/libwinspool.Drv.so" "$pasta/"; done

# MariaDB, the schema and the development accounts and host
if ! mysqladmin ping >/dev/null 2>&1; then
    service mariadb start >/dev/null 2>&1 || { mysqld_safe >/dev/null 2>&1 & }
    for _ in $(seq 30); do mysqladmin ping >/dev/null 2>&1 && break; sleep 1; done
fi
mysql -e "CREATE DATABASE IF NOT EXISTS etiquetadev"
mysql etiquetadev < "$RAIZ/src/Banco/etiqueta.sql"
for host in localhost 127.0.0.1; do
    mysql -e "CREATE USER IF NOT EXISTS '<DB_USER_DEV>'@'$host' IDENTIFIED BY '<DB_PASSWORD_DEV>';
              GRANT EXECUTE ON etiquetadev.* TO '<DB_USER_DEV>'@'$host';"
done
grep -q "etiqueta-dev.example" /etc/hosts || echo "127.0.0.1 etiqueta-dev.example" >> /etc/hosts

# Serial printer: what the program writes to $DRARAVIK_PORTA lands in $DRARAVIK_SERIAL_CAPTURA
if ! pgrep -f "link=$DRARAVIK_PORTA" >/dev/null; then
    rm -f "$DRARAVIK_PORTA"
    socat -u pty,raw,echo=0,link="$DRARAVIK_PORTA" OPEN:"$DRARAVIK_SERIAL_CAPTURA",creat,append </dev/null >/dev/null 2>&1 &
    for _ in $(seq 50); do [ -e "$DRARAVIK_PORTA" ] && break; sleep 0.1; done
    # keeps the pty open between jobs, so that the port closing does not end socat
    sleep infinity > "$DRARAVIK_PORTA" 2>/dev/null </dev/null &
fi

if [ -z "${DISPLAY:-}" ]; then
    Xvfb :99 -screen 0 1280x800x24 >/dev/null 2>&1 &
    export DISPLAY=:99
    sleep 1
fi
