#!/usr/bin/env bash
# Builds and starts RP60 Setup Software with the stand-ins of stubs/: the user32 calls, the RP60 on
# 127.0.0.2 (ID admin, password 12345) and two cameras that answer NETWORK SEARCH on 127.0.0.1.
# The stand-in prints a line for each command it gets; it stops when the program is closed.
set -euo pipefail
cd "$(dirname "$0")"
if [ -z "${DISPLAY:-}" ]; then
    echo "no DISPLAY: running under Xvfb"
    exec xvfb-run -a -s "-screen 0 1280x1024x24" "$0" "$@"
fi
gcc -shared -fPIC -o stubs/user32/libUSER32.DLL.so stubs/user32/user32.c
dotnet build src/RP60Tool -nologo -v q
dotnet build stubs/RP60Device -nologo -v q
out=src/RP60Tool/bin/Debug/net48
sed -i 's|key="RemoteHost" value="[^"]*"|key="RemoteHost" value="127.0.0.1"|' "$out/RP60Tool.exe.config"
mono stubs/RP60Device/bin/Debug/net48/RP60Device.exe \
    -c AW-HE130,00:80:45:12:34:56,192.168.0.50,80 -c AW-UE150,00:80:45:AB:CD:EF,192.168.0.51,8080 &
device=$!
trap 'kill $device' EXIT
LD_LIBRARY_PATH="$PWD/stubs/user32${LD_LIBRARY_PATH:+:$LD_LIBRARY_PATH}" mono "$out/RP60Tool.exe"
