#!/usr/bin/env bash
# Starts the program against the DC2998 board stand-in: builds the program if it isn't built,
# builds the serial-line library, links the stand-in's pseudo-terminal at /dev/ttyUSB0, runs the
# program under Mono and stops the stand-in when the program ends.
# Usage: bash stubs/start.sh [board state file]
set -e
root=$(cd "$(dirname "$0")/.." && pwd)
exe=$root/src/bin/Debug/net48/NorreVo.exe
[ -f "$exe" ] || dotnet build "$root/src/NorreVo.csproj"
gcc -shared -fPIC -o "$root/stubs/ptyserial.so" "$root/stubs/ptyserial.c" -ldl
coproc BOARD { exec python3 "$root/stubs/dc2998.py" --state "${1:-$root/stubs/dc2998.json}"; }
trap 'kill $BOARD_PID' EXIT
read -r started <&"${BOARD[0]}"  # the stand-in says so once its link is there
echo "$started"
LD_PRELOAD=$root/stubs/ptyserial.so mono "$exe"
