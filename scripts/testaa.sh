#!/usr/bin/env bash
# Rakentaa OmaSQL:n ja ajaa kaikki testit PostgreSQL:ää ja SQL Server -sijaista vasten omalla
# Xvfb-näytöllä.
set -euo pipefail
. "$(dirname "$0")/palvelut.sh"
tulos=$(mktemp)
Xvfb -displayfd 3 -screen 0 1280x800x24 -nolisten tcp 3>"$tulos" 2>/dev/null &
xvfb=$!
trap 'lopeta_palvelut; kill $xvfb' EXIT
for i in $(seq 50); do
    [ -s "$tulos" ] && break
    sleep 0.1
done
export DISPLAY=:$(cat "$tulos")
koodi=0
dotnet test "$juuri/tests/OmaSQL.Tests" 2>&1 | tee "$tulos" || koodi=$?
sed -nE 's/.*Failed: +([0-9]+), Passed: +([0-9]+).*/\2 passed, \1 failed/p' "$tulos"
rm -f "$tulos"
exit $koodi
