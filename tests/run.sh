#!/usr/bin/env bash
# Builds every project and runs the tests under Mono and Xvfb.
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build PointOfSale.sln -nologo -v q
export MONO_IOMAP=all
# SQL Server stand-in over a throw-away PostgreSQL cluster (stubs/SqlServer); both stop when this script ends.
source stubs/SqlServer/start.sh
xvfb-run -a mono "$HOME/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" tests/bin/Debug/net48/Tests.dll
