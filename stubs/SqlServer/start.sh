#!/usr/bin/env bash
# Sourced after the build (by tests/run.sh and stubs/PosFront/start.sh): starts a throw-away
# PostgreSQL cluster on 127.0.0.1 (initdb into a temp dir, run as the postgres user when root) and
# the SQL Server stand-in over it on SQLSERVER_PORT (a free port unless it is set; exported for the
# tests), and sets an EXIT trap that stops both and removes the cluster.
_sqls_dir=$(mktemp -d /tmp/sqlserver-standin.XXXXXX)
_sqls_pgbin=$(ls -d /usr/lib/postgresql/*/bin | sort -V | tail -1)
_sqls_port() { python3 -c 'import socket;s=socket.socket();s.bind(("127.0.0.1",0));print(s.getsockname()[1])'; }
_sqls_as() { if [ "$(id -u)" = 0 ]; then (cd / && runuser -u postgres -- "$@"); else "$@"; fi; }
if [ "$(id -u)" = 0 ]; then chown postgres "$_sqls_dir"; fi
_sqls_pgport=$(_sqls_port)
_sqls_as "$_sqls_pgbin/initdb" -D "$_sqls_dir/data" -U postgres -A trust -E UTF8 --locale=C.UTF-8 -N >/dev/null
_sqls_as "$_sqls_pgbin/pg_ctl" -D "$_sqls_dir/data" -l "$_sqls_dir/pg.log" -w \
  -o "-p $_sqls_pgport -k $_sqls_dir -c listen_addresses=127.0.0.1 -c fsync=off" start >/dev/null
export SQLSERVER_PORT=${SQLSERVER_PORT:-$(_sqls_port)}
dotnet "$(dirname "${BASH_SOURCE[0]}")/bin/Debug/net10.0/SqlServerStandIn.dll" --port "$SQLSERVER_PORT" \
  --pg "Host=127.0.0.1;Port=$_sqls_pgport;Username=postgres;Database=postgres" >"$_sqls_dir/standin.log" 2>&1 &
_sqls_pid=$!
sqlserver_stop() {
  kill "$_sqls_pid" 2>/dev/null || true
  wait "$_sqls_pid" 2>/dev/null || true
  _sqls_as "$_sqls_pgbin/pg_ctl" -D "$_sqls_dir/data" -m fast stop >/dev/null 2>&1 || true
  rm -rf "$_sqls_dir"
}
trap sqlserver_stop EXIT
for _ in $(seq 150); do (echo >/dev/tcp/127.0.0.1/$SQLSERVER_PORT) 2>/dev/null && break; sleep 0.2; done
(echo >/dev/tcp/127.0.0.1/$SQLSERVER_PORT) 2>/dev/null || { echo "SQL Server stand-in did not start:" >&2; cat "$_sqls_dir/standin.log" >&2; return 1; }
