#!/usr/bin/env bash
# Builds every part (WriteSys.sln), starts the database with the model's tables (db/start.sh), and runs all the
# tests under Mono; the last line is "N passed, N failed".
set -euo pipefail
cd "$(dirname "$0")"
dotnet build WriteSys.sln -nologo -v:q -clp:ErrorsOnly
bash db/start.sh
bash .ci/test
