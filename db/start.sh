#!/usr/bin/env bash
# Starts the PostgreSQL that stands in for SQL Server here (127.0.0.1 only) and makes the database and its login.
# Idempotent: a running cluster is left as it is. Settings (environment):
#   PGDATA (default <repo>/.pgdata, git-ignored; see db/pgdata.sh), PGPORT (5432).
# The database WriteSysDB and its login writesys/writesys are the ones connectionStrings.config names.
# As root the server runs as the user "postgres" (PostgreSQL refuses root).
# db/functions.sql (the database's own functions) is applied as the login. Hook: db/schema.d/*.sh, if any, run
# afterwards (e.g. making the tables from the model's SSDL) with the settings above.
set -euo pipefail
root="$(cd "$(dirname "$0")/.." && pwd)"
export PGPORT="${PGPORT:-5432}"
db=WriteSysDB user=writesys pass=writesys
bin="$(ls -d /usr/lib/postgresql/*/bin 2>/dev/null | sort -V | tail -1)"
if [ ! -x "$bin/postgres" ]; then
  { apt-get install -y postgresql || { apt-get update && apt-get install -y postgresql; }; } >/dev/null
  bin="$(ls -d /usr/lib/postgresql/*/bin | sort -V | tail -1)"
fi
. "$root/db/pgdata.sh"
as_pg() { if [ "$(id -u)" = 0 ]; then (cd / && runuser -u postgres -- "$@"); else "$@"; fi; }
mkdir -p "$PGDATA"
if [ "$(id -u)" = 0 ]; then
  chown postgres: "$PGDATA" && chmod 700 "$PGDATA"
  runuser -u postgres -- test -w "$PGDATA" || { echo "user postgres cannot reach $PGDATA: set PGDATA" >&2; exit 1; }
fi
if [ ! -f "$PGDATA/PG_VERSION" ]; then
  as_pg "$bin/initdb" -D "$PGDATA" -U postgres -E UTF8 --locale=C --auth-local=trust --auth-host=scram-sha-256 >/dev/null
fi
if ! as_pg "$bin/pg_ctl" -D "$PGDATA" status >/dev/null 2>&1; then
  if (exec 3<>"/dev/tcp/127.0.0.1/$PGPORT") 2>/dev/null; then
    echo "port $PGPORT on 127.0.0.1 is taken by another server: set PGPORT" >&2; exit 1
  fi
  as_pg "$bin/pg_ctl" -D "$PGDATA" -l "$PGDATA/server.log" -w -t 60 \
    -o "-c listen_addresses=127.0.0.1 -p $PGPORT -k $PGDATA" start >/dev/null
fi
psql() { as_pg env PGOPTIONS="-c client_min_messages=warning" "$bin/psql" -h "$PGDATA" -p "$PGPORT" -U postgres -v ON_ERROR_STOP=1 -qtA "$@"; }
psql -d postgres -v u="$user" -v p="$pass" <<'SQL'
SELECT format('CREATE ROLE %I LOGIN PASSWORD %L', :'u', :'p') WHERE NOT EXISTS (SELECT 1 FROM pg_roles WHERE rolname = :'u')
\gexec
SELECT format('ALTER ROLE %I PASSWORD %L', :'u', :'p')
\gexec
SQL
if [ -z "$(psql -d postgres -c "SELECT 1 FROM pg_database WHERE datname = '$db'")" ]; then
  psql -d postgres -c "CREATE DATABASE \"$db\" OWNER \"$user\" ENCODING 'UTF8' TEMPLATE template0"
fi
psql -d "$db" -c "SET ROLE \"$user\"" -f - < "$root/db/functions.sql"
for hook in "$root"/db/schema.d/*.sh; do [ -f "$hook" ] && bash "$hook"; done
echo "PostgreSQL on 127.0.0.1:$PGPORT, database $db, login $user"
