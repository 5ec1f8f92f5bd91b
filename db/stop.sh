#!/usr/bin/env bash
# Stops the PostgreSQL that db/start.sh started (same PGDATA), if it runs.
set -euo pipefail
root="$(cd "$(dirname "$0")/.." && pwd)"
. "$root/db/pgdata.sh"
bin="$(ls -d /usr/lib/postgresql/*/bin 2>/dev/null | sort -V | tail -1)"
[ -f "$PGDATA/postmaster.pid" ] || exit 0
if [ "$(id -u)" = 0 ]; then cd / && runuser -u postgres -- "$bin/pg_ctl" -D "$PGDATA" -m fast stop >/dev/null; else "$bin/pg_ctl" -D "$PGDATA" -m fast stop >/dev/null; fi
