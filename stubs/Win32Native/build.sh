#!/bin/sh
# Builds the native stand-in for PatchExec's kernel32/user32/advapi32 calls next to PatchExec.exe,
# where the <dllmap> of PatchExec.exe.config finds it. Run after `dotnet build`.
set -e
here=$(cd "$(dirname "$0")" && pwd)
out="$here/../../build/bin/PatchExec"
mkdir -p "$out"
gcc -shared -fPIC -O2 -Wall -o "$out/libwin32native.so" "$here/win32native.c"
