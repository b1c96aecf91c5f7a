#!/usr/bin/env bash
# Stand-in for the water-heater controller's serial line: makes a pseudo-terminal pair with socat,
# links the program's end as /dev/ttyUSB80 and starts the controller stand-in on the other end.
# Usage: stubs/start-controller.sh [--locked]
# Ctrl+C stops the stand-in and leaves /dev/ttyUSB80 with nothing answering (the timed-out
# paths); a second Ctrl+C removes the pair.
set -eu
here=$(cd "$(dirname "$0")" && pwd)
controller_end=/tmp/fendenex-controller

socat PTY,link=/dev/ttyUSB80,raw,echo=0 PTY,link=$controller_end,raw,echo=0 &
socat_pid=$!
trap 'kill $socat_pid' EXIT
trap ':' INT
while [ ! -e /dev/ttyUSB80 ] || [ ! -e $controller_end ]; do sleep 0.1; done

LD_PRELOAD="$here/modemlines.so" mono "$here/ControllerStandIn/bin/Debug/net48/ControllerStandIn.exe" $controller_end "$@" || true
echo "The stand-in has stopped; /dev/ttyUSB80 stays with nothing answering. Ctrl+C removes it."
wait $socat_pid
