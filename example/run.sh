#!/bin/sh
# Starts the serial line (socat) and the panel stand-in (stubs/panel.py), then runs the example
# on the PC end of the line with the modem-line stand-in (stubs/libptymodem.so). See README.
set -e
cd "$(dirname "$0")/.."
gcc -shared -fPIC -o stubs/libptymodem.so stubs/ptymodem.c -ldl
dotnet build -nologo -v q example/Example.csproj
line=$(mktemp -d)
socat pty,raw,echo=0,link=$line/pc pty,raw,echo=0,link=$line/panel & socat=$!
sleep 1
python3 stubs/panel.py $line/panel & panel=$!
sleep 1
LD_PRELOAD=$PWD/stubs/libptymodem.so mono example/bin/Debug/net48/Example.exe $line/pc || status=$?
kill $panel $socat
wait
rm -rf $line
exit ${status:-0}
