#!/usr/bin/env bash
# Rakentaa OmaSQL:n ja ajaa kaikki testit PostgreSQL:ää ja SQL Server -sijaista vasten Xvfb:n alla.
set -euo pipefail
. "$(dirname "$0")/palvelut.sh"
trap lopeta_palvelut EXIT
tulos=$(mktemp)
koodi=0
xvfb-run -a -s "-screen 0 1280x800x24" dotnet test "$juuri/tests/OmaSQL.Tests" 2>&1 | tee "$tulos" || koodi=$?
sed -nE 's/.*Failed: +([0-9]+), Passed: +([0-9]+).*/\2 passed, \1 failed/p' "$tulos"
rm -f "$tulos"
exit $koodi
