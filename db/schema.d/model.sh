#!/usr/bin/env bash
# Makes the tables of the WriteSysEntities model (its SSDL) through the service host, once it is built.
root="$(cd "$(dirname "$0")/../.." && pwd)"
exe="$root/011_WriteSysService/Service/bin/Debug/WriteSysService.exe"
if [ -f "$exe" ]; then
  mono "$exe" --tables
else
  echo "db/schema.d/model.sh: build 011_WriteSysService/Service first to make the model's tables" >&2
fi
