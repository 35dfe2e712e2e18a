#!/usr/bin/env bash
# Starts Dap on this machine with the stand-ins of stubs/: builds, starts the update and advert
# server on 127.0.0.1 and points http_proxy at it, puts the browser stand-in (stubs/bin) first on
# PATH, then runs the launcher, which plugs in the two stand-in dongles and runs Dap's own entry
# point. Each dongle prints a line for each command it gets. The server stops when Dap ends.
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build stubs/DapDevice/DapDevice.csproj -nologo -v q
port=${UPDATE_SERVER_PORT:-8780}
python3 stubs/update-server/server.py "$port" &
server=$!
trap 'kill $server' EXIT
trap exit INT TERM
export http_proxy=http://127.0.0.1:$port
export PATH="$PWD/stubs/bin:$PATH"
mono stubs/DapDevice/bin/Debug/net48/DapDevice.exe
