#!/usr/bin/env bash
# Builds every project and runs the tests under Mono and Xvfb.
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build PointOfSale.sln -nologo -v q
export MONO_IOMAP=all
xvfb-run -a mono "$HOME/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" tests/bin/Debug/net48/Tests.dll
