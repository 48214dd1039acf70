#!/usr/bin/env bash
# Builds every project and runs the tests under Mono and Xvfb.
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build PointOfSale.sln -nologo -v q
export MONO_IOMAP=all
# SQL Server stand-in over a throw-away PostgreSQL cluster (stubs/SqlServer); both stop when this script ends.
source stubs/SqlServer/start.sh
# Web-services and mail stand-in (stubs/WebServices) on free ports; it stops when this script ends.
_free_port() { python3 -c 'import socket;s=socket.socket();s.bind(("127.0.0.1",0));print(s.getsockname()[1])'; }
export WEBSERVICES_PORT=$(_free_port) SMTP_PORT=$(_free_port) WEBSERVICES_MAIL=$(mktemp -d /tmp/webservices.XXXXXX)
export WEBSERVICES_URL=http://127.0.0.1:$WEBSERVICES_PORT/ SMTP_HOST=127.0.0.1
bash stubs/WebServices/start.sh "$WEBSERVICES_PORT" "$SMTP_PORT" "$WEBSERVICES_MAIL" >/dev/null
xvfb-run -a mono "$HOME/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" tests/bin/Debug/net48/Tests.dll
