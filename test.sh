#!/usr/bin/env bash
# Builds the user32 stand-in, then builds and runs every test (under Xvfb when there is no display).
set -euo pipefail
cd "$(dirname "$0")"
if [ -z "${DISPLAY:-}" ]; then
    exec xvfb-run -a -s "-screen 0 1280x1024x24" "$0" "$@"
fi
gcc -shared -fPIC -o stubs/user32/libUSER32.DLL.so stubs/user32/user32.c
export LD_LIBRARY_PATH="$PWD/stubs/user32${LD_LIBRARY_PATH:+:$LD_LIBRARY_PATH}"
dotnet test tests/RP60Tool.Tests "$@"
