#!/bin/sh
# Installs what is missing (Debian packages), builds the library, its tests and the
# serial-line stand-in (stubs/ptymodem.c), and runs the tests.
set -e
cd "$(dirname "$0")"
missing=""
for package in mono-devel libgdiplus socat xvfb xauth gcc; do
	dpkg -s $package >/dev/null 2>&1 || missing="$missing $package"
done
if [ -n "$missing" ]; then
	apt-get update && DEBIAN_FRONTEND=noninteractive apt-get install -y $missing
fi
gcc -shared -fPIC -o stubs/libptymodem.so stubs/ptymodem.c -ldl
LD_PRELOAD=$PWD/stubs/libptymodem.so xvfb-run -a dotnet test tests/Nit.Pelsario.Tests.csproj
