#!/usr/bin/env bash
# Starts PostgreSQL on 127.0.0.1:55432 in a fresh temporary data directory (trust authentication,
# user postgres), creates the database poultryfarm from the SqlClient provider's schema, runs the
# command it is given from the repository root, then stops the server and removes the directory.
# Exits with the command's status.
set -euo pipefail
root="$(cd "$(dirname "$0")/.." && pwd)"
bin="$(ls -d /usr/lib/postgresql/*/bin | sort -V | tail -n 1)"
port=55432
data="$(mktemp -d /tmp/poultryfarm-db.XXXXXX)"
as=()
if [ "$(id -u)" = 0 ]; then
	chown postgres: "$data"
	as=(runuser -u postgres --)
fi
stop() {
	"${as[@]}" "$bin/pg_ctl" -D "$data/pgdata" -m fast -w stop >/dev/null 2>&1 || true
	rm -rf "$data"
}
trap stop EXIT
"${as[@]}" "$bin/initdb" -D "$data/pgdata" -U postgres -A trust >/dev/null
"${as[@]}" "$bin/pg_ctl" -D "$data/pgdata" -l "$data/server.log" -w -o "-h 127.0.0.1 -p $port -k $data" start >/dev/null
"$bin/psql" -X -q -h 127.0.0.1 -p $port -U postgres -d postgres -c "CREATE DATABASE poultryfarm"
"$bin/psql" -X -q -h 127.0.0.1 -p $port -U postgres -d poultryfarm -v ON_ERROR_STOP=1 -f "$root/PoultryFarmManager.Data.SqlClient/sql/schema.sql"
cd "$root"
status=0
"$@" || status=$?
exit $status
