#!/usr/bin/env bash
# Makes the tables of the WriteSysEntities model (its SSDL) through the service host, once it is built, and puts
# in the rows the program expects (db/data.sql).
set -euo pipefail
root="$(cd "$(dirname "$0")/../.." && pwd)"
exe="$root/WriteSysService/Service/bin/Debug/WriteSysService.exe"
if [ ! -f "$exe" ]; then
  echo "db/schema.d/model.sh: build WriteSysService/Service first to make the model's tables" >&2
  exit 0
fi
mono "$exe" --tables
PGPASSWORD=writesys psql -h 127.0.0.1 -p "$PGPORT" -U writesys -d WriteSysDB -v ON_ERROR_STOP=1 -qtA \
  -f "$root/db/data.sql" >/dev/null
