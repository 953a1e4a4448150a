#!/usr/bin/env bash
# Installs what is missing, builds the solution and runs its tests against PostgreSQL and the
# stand-ins; ends with the line "N passed, N failed".
set -uo pipefail
root="$(cd "$(dirname "$0")/.." && pwd)"
bash "$root/scripts/setup.sh" || exit 1
export SSL_CERT_FILE="$root/.certs/localhost.crt"
log=$(mktemp)
dotnet test "$root/EvraRo.sln" 2>&1 | tee "$log"
status=${PIPESTATUS[0]}
summary=$(grep -E "^(Passed|Failed)!" "$log" | tail -1)
passed=$(sed -E 's/.*Passed: *([0-9]+).*/\1/' <<<"$summary")
failed=$(sed -E 's/.*Failed: *([0-9]+),.*/\1/' <<<"$summary")
echo "${passed:-0} passed, ${failed:-0} failed"
rm -f "$log"
exit $status
