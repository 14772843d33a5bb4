#!/usr/bin/env bash
# ./run.sh start: installs what is missing, builds and leaves UDS on http://127.0.0.1:8080/Portal/logon.aspx
# ./run.sh test:  the same with the database made afresh, then runs the tests
set -euo pipefail
cd "$(dirname "$0")"
type -P fastcgi-mono-server4 nginx pg_ctlcluster curl >/dev/null || {
    apt-get update
    DEBIAN_FRONTEND=noninteractive apt-get install -y mono-fastcgi-server4 nginx-light postgresql curl
}
pg_ctlcluster 15 main status >/dev/null || pg_ctlcluster 15 main start
pg() { runuser -u postgres -- psql -qtA "$@"; }
[ "${1:-}" != test ] || pg -c 'drop database if exists uds with (force)'
[ -n "$(pg -c "select 1 from pg_roles where rolname = 'uds'")" ] || pg -c "create role uds login password 'uds'"
if [ -z "$(pg -c "select 1 from pg_database where datname = 'uds'")" ]; then
    pg -c 'create database uds owner uds'
    PGPASSWORD=uds psql -q -h 127.0.0.1 -U uds -d uds -v ON_ERROR_STOP=1 -f src/Database/uds.sql
fi
dotnet build src/WebClient/UDS/UDS.csproj -nologo -v q
pkill -f fastcgi-mono-server4 || true
pkill -f deploy/nginx.conf || true
sleep 1
setsid fastcgi-mono-server4 /applications=/:"$PWD"/src/WebClient/UDS/ /socket=tcp:127.0.0.1:9000 >/tmp/uds-fastcgi.log 2>&1 < /dev/null &
nginx -c "$PWD"/deploy/nginx.conf
curl -sf -o /dev/null --retry 30 --retry-connrefused --retry-delay 2 http://127.0.0.1:8080/Portal/logon.aspx
echo "UDS: http://127.0.0.1:8080/Portal/logon.aspx"
[ "${1:-}" != test ] || dotnet test tests/UDS.Tests -nologo
