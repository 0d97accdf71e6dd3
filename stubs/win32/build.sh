#!/usr/bin/env bash
# Builds the win32 stand-in (libwin32.so) and mono.config: the system's Mono configuration with
# gdi32, user32 and kernel32 mapped to it. Use it with MONO_CONFIG=<this folder>/mono.config.
set -euo pipefail
here=$(cd "$(dirname "$0")" && pwd)
gcc -shared -fPIC -O2 -o "$here/libwin32.so" "$here/win32.c" -lgdiplus
maps=""
for dll in gdi32 user32 kernel32; do
  maps="$maps<dllmap dll=\"i:$dll\" target=\"$here/libwin32.so\"/><dllmap dll=\"i:$dll.dll\" target=\"$here/libwin32.so\"/>"
done
sed -e '/dll="gdi32/d' -e "s|</configuration>|$maps</configuration>|" /etc/mono/config > "$here/mono.config"
