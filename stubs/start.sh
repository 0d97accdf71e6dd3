#!/usr/bin/env bash
# Starts TranslateMe.exe under Mono with the stand-ins wired in (not needed on Windows, where the
# exe runs alone): builds the win32 stand-in if needed, starts the services stand-in as the HTTP
# proxy, and stops it when the program exits. Build first with `dotnet build TranslateMe.slnx`.
set -euo pipefail
root=$(cd "$(dirname "$0")/.." && pwd)
port=${TRANSLATEME_PROXY_PORT:-18080}
[ -f "$root/stubs/win32/mono.config" ] || bash "$root/stubs/win32/build.sh"
python3 "$root/stubs/services/server.py" "$port" 2>/dev/null &
server=$!
trap 'kill $server 2>/dev/null || true' EXIT
export http_proxy=http://127.0.0.1:$port MONO_IOMAP=all MONO_CONFIG="$root/stubs/win32/mono.config"
mono "$root/TranslateMe/bin/Debug/net48/TranslateMe.exe" "$@"
