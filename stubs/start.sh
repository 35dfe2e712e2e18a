#!/usr/bin/env bash
# Starts Dap on this machine with the stand-ins of stubs/: builds, then runs the launcher, which
# plugs in the two stand-in dongles and runs Dap's own entry point. Each dongle prints a line for
# each command it gets.
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build stubs/DapDevice/DapDevice.csproj -nologo -v q
mono stubs/DapDevice/bin/Debug/net48/DapDevice.exe
