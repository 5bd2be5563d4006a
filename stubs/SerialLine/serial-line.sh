#!/usr/bin/env bash
# Stand-in for the serial cable to a battery or BMS: a pseudo-terminal pair made with socat.
# The program's end is linked as /dev/ttyUSB0 (so SerialPort.GetPortNames() lists it), the
# device's end as /tmp/lingst-device (SERIAL_DEVICE_END overrides it). ptyioctl.so, built here,
# lets mono open a pseudo-terminal as a serial port; it must be preloaded into the program.
#
#   serial-line.sh COMMAND...   runs COMMAND with the line up and ptyioctl.so preloaded
#   serial-line.sh              keeps the line up until Ctrl-C
set -euo pipefail
here=$(cd "$(dirname "$0")" && pwd)
program_end=/dev/ttyUSB0
export SERIAL_DEVICE_END=${SERIAL_DEVICE_END:-/tmp/lingst-device}
preload="$here/ptyioctl.so"

if [ ! "$preload" -nt "$here/ptyioctl.c" ]; then
    gcc -shared -fPIC -O2 -o "$preload" "$here/ptyioctl.c" -ldl
fi

rm -f "$program_end" "$SERIAL_DEVICE_END"
socat pty,raw,echo=0,link="$program_end" pty,raw,echo=0,link="$SERIAL_DEVICE_END" &
socat_pid=$!
trap 'kill $socat_pid 2>/dev/null || true' EXIT
for _ in $(seq 100); do
    [ -e "$program_end" ] && [ -e "$SERIAL_DEVICE_END" ] && break
    sleep 0.05
done
[ -e "$program_end" ] && [ -e "$SERIAL_DEVICE_END" ] || { echo "serial-line: socat made no line" >&2; exit 1; }

if [ $# -eq 0 ]; then
    echo "serial line up: program end $program_end, device end $SERIAL_DEVICE_END (Ctrl-C ends it)"
    echo "start the program with LD_PRELOAD=$preload"
    wait "$socat_pid"
else
    LD_PRELOAD="$preload${LD_PRELOAD:+:$LD_PRELOAD}" "$@"
fi
