#!/usr/bin/env bash
# Käynnistää OmaSQL:n (X-näyttö tarvitaan; täällä: xvfb-run -a bash scripts/kaynnista.sh) sekä
# PostgreSQL:n ja SQL Server -sijaisen, jotka pysäytetään, kun ohjelma suljetaan.
set -euo pipefail
. "$(dirname "$0")/palvelut.sh"
trap lopeta_palvelut EXIT
dotnet build -nologo -v q "$juuri/src/OmaSQL"
mono "$juuri/src/OmaSQL/bin/Debug/net48/OmaSQL.exe"
