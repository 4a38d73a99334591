#!/usr/bin/env bash
# Starts the program with its stand-ins: the adapter (stubs/adapter.py, model PID given as $1,
# default 0100), the program (under Xvfb when there is no display) and, in the foreground, the
# ZCANPro stand-in (stubs/zcanpro.py) that takes frames typed on standard input.
set -e
cd "$(dirname "$0")/.."
gcc -shared -fPIC -o stubs/libptyserial.so stubs/ptyserial.c -ldl
dotnet build src/Usb_can.csproj -v q -nologo
mkdir -p run && cd run
python3 ../stubs/adapter.py "${1:-0100}" --com COM5 2> adapter.log &
trap 'kill $(jobs -p) 2>/dev/null' EXIT
sleep 1
x=(); [ -n "${DISPLAY:-}" ] || x=(xvfb-run -a -s "-screen 0 1280x800x24")
FONTCONFIG_FILE=$PWD/../stubs/fonts.conf LD_PRELOAD=$PWD/../stubs/libptyserial.so "${x[@]}" mono ../src/bin/Debug/net48/Usb_can.exe > program.log 2>&1 &
python3 ../stubs/zcanpro.py
