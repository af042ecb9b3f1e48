#!/bin/sh
# Stands in for the torque analyzer on the serial port, which can't be had here. socat makes a
# pseudo-terminal pair: the port side is linked at a /dev/tty* name that SerialPort.GetPortNames
# lists, and the lines sent are written to the device side, as the analyzer would send them.
#   analyzer.sh start [PORT [DEVICE]]  start socat (PORT /dev/ttyACM0, DEVICE /tmp/analyzer-device)
#   analyzer.sh send LINE...           send each line, for example 0,13.3,N.m,0,13.3
#   analyzer.sh stop                   stop socat
#   analyzer.sh run COMMAND...         run COMMAND with modem-lines.so preloaded (Mono needs it to
#                                      open the pseudo-terminal)
# modem-lines.so is built with gcc where it is missing.
here=$(cd "$(dirname "$0")" && pwd)
device=${ANALYZER_DEVICE:-/tmp/analyzer-device}
case "$1" in
start)
    port=${2:-/dev/ttyACM0}
    device=${3:-$device}
    socat pty,raw,echo=0,link="$port" pty,raw,echo=0,link="$device" &
    echo $! > "$device.pid"
    while [ ! -e "$port" ] || [ ! -e "$device" ]; do sleep 0.1; done
    ;;
send)
    shift
    for line in "$@"; do printf '%s\n' "$line" > "$device"; done
    ;;
stop)
    kill "$(cat "$device.pid")" && rm -f "$device.pid"
    ;;
run)
    shift
    [ -f "$here/modem-lines.so" ] || gcc -shared -fPIC -o "$here/modem-lines.so" "$here/modem-lines.c" -ldl || exit 1
    LD_PRELOAD="$here/modem-lines.so${LD_PRELOAD:+:$LD_PRELOAD}" exec "$@"
    ;;
*)
    sed -n '2,11p' "$0"
    exit 2
    ;;
esac
