#!/bin/bash
# Builds the solution and runs every test under Mono (MONO_IOMAP=all for the code's "\" paths),
# with a virtual display for the forms and the stand-ins running.
set -euo pipefail
cd "$(dirname "$0")/.."
export MONO_IOMAP=all
dotnet build All.sln
source scripts/standins.sh
start_standins
trap stop_standins EXIT
# One test assembly at a time: they share the stand-ins (the web stand-in serves one settings file).
xvfb-run -a dotnet test All.sln --no-build -m:1
