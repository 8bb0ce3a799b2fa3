#!/usr/bin/env bash
# Stand-in for the scale and its cable: builds the modem-line shim (modemlines.c) and the serial-event
# launcher (SerialEvents.cs) into stubs/bin, links a pseudo-terminal to SCALE_PORT with the stand-in
# scale (scale.sh) on its far end, runs the command given with the shim preloaded (under xvfb-run when
# there is no display), takes the line down and passes on the command's exit code.
set -u
here=$(cd "$(dirname "$0")" && pwd)
export SCALE_PORT=${SCALE_PORT:-/dev/ttyUSB-scale}
export SCALE_WEIGHT_FILE=${SCALE_WEIGHT_FILE:-/tmp/scale-weight}

mkdir -p "$here/bin"
gcc -shared -fPIC -o "$here/bin/modemlines.so" "$here/modemlines.c" -ldl || exit 1
mcs -r:System.Windows.Forms -out:"$here/bin/SerialEvents.exe" "$here/SerialEvents.cs" || exit 1

socat PTY,link="$SCALE_PORT",rawer EXEC:"bash $here/scale.sh" &
line=$!
for _ in $(seq 50); do [ -e "$SCALE_PORT" ] && break; sleep 0.1; done

command=(env LD_PRELOAD="$here/bin/modemlines.so" "$@")
[ -n "${DISPLAY:-}" ] || command=(xvfb-run -a "${command[@]}")
"${command[@]}"
result=$?
kill "$line"
exit $result
