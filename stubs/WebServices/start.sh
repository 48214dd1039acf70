#!/usr/bin/env bash
# Starts the web-services and mail stand-in (stubs/WebServices) in the background on 127.0.0.1:
#   bash stubs/WebServices/start.sh HTTP_PORT SMTP_PORT MAIL_FOLDER [DATA_FILE]
# DATA_FILE defaults to data.json beside this script; each mail received is written to MAIL_FOLDER.
# Builds it first when it is not built (dotnet build PointOfSale.sln builds it too).
# Prints the stand-in's process id once both ports answer. The stand-in stops by itself when the
# shell that ran this script ends (or with kill PID). Its log is MAIL_FOLDER/webservices.log.
set -euo pipefail
here="$(cd "$(dirname "$0")" && pwd)"
dll="$here/bin/Debug/net10.0/WebServices.dll"
[ -f "$dll" ] || dotnet build "$here/WebServices.csproj" -nologo -v q >/dev/null
mkdir -p "$3"
dotnet "$dll" "$1" "$2" "${4:-$here/data.json}" "$3" "$PPID" \
  >"$3/webservices.log" 2>&1 &
pid=$!
for _ in $(seq 100); do
  if (exec 3<>"/dev/tcp/127.0.0.1/$1") 2>/dev/null && (exec 3<>"/dev/tcp/127.0.0.1/$2") 2>/dev/null; then
    echo "$pid"; exit 0
  fi
  kill -0 "$pid" 2>/dev/null || break
  sleep 0.2
done
echo "web-services stand-in did not start; see $3/webservices.log" >&2
kill "$pid" 2>/dev/null || true
exit 1
