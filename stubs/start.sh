#!/usr/bin/env bash
# Stand-in start, not part of DtuConfig: builds what is missing, starts the GM35 module stand-in
# on /dev/ttyUSB0 (another port name in GM35_PORT), and runs the window under the receive-event
# launcher with the pty shim. Usage: stubs/start.sh [GM35-D]
set -e
cd "$(dirname "$0")/.."
port=${GM35_PORT:-/dev/ttyUSB0}
[ -f stubs/ptyserial.so ] || gcc -shared -fPIC -o stubs/ptyserial.so stubs/ptyserial.c -ldl
[ -f stubs/SerialEvents/bin/Debug/net48/SerialEvents.exe ] || dotnet build stubs/SerialEvents -v q --nologo
python3 stubs/gm35_module.py "$port" &
module=$!
trap 'kill $module' EXIT
until [ -e "$port" ]; do sleep 0.1; done
LD_PRELOAD=$PWD/stubs/ptyserial.so mono stubs/SerialEvents/bin/Debug/net48/SerialEvents.exe "$@"
