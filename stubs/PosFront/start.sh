#!/usr/bin/env bash
# Starts the program: builds it, starts what it needs from stubs/ at the addresses in the shipped
# Settings.ini (PostgreSQL with the SQL Server stand-in, the web-services and mail stand-in), then
# the host stand-in (PosFront.exe, which loads the comic module) under Mono, on $DISPLAY when it
# is set, else under Xvfb (with %temp%, which the module writes logs to, set to the temp folder).
# The database is a throw-away cluster: it is built anew at each start.
set -euo pipefail
cd "$(dirname "$0")/../.."
dotnet build PointOfSale.sln -nologo -v q
bin=004_QuariRel/bin/Debug/net48
setting() { sed -n "s/^$1=//p" "$bin/Settings.ini" | tr -d '\r'; }
export SQLSERVER_PORT=$(setting DB_IP | cut -d, -f2)
source stubs/SqlServer/start.sh
web=$(setting GCIDAPIUrl | sed 's|.*:\([0-9]*\)/*$|\1|')
bash stubs/WebServices/start.sh "$web" "$(setting SMTP_PORT)" "$(mktemp -d /tmp/webservices.XXXXXX)" >/dev/null
export MONO_IOMAP=all temp=${TMPDIR:-/tmp}
if [ -n "${DISPLAY:-}" ]; then mono "$bin/PosFront.exe"; else xvfb-run -a mono "$bin/PosFront.exe"; fi
