# Käynnistää sen, mitä OmaSQL tarvitsee tällä koneella (luetaan komennolla ". scripts/palvelut.sh"):
# PostgreSQL 15:n, OmaSQL:n roolin ja tietokannan sekä SQL Server -sijaisen (stubs/SqlServer)
# portissa, jonka SQLServerYhteys-asetus nimeää. lopeta_palvelut pysäyttää sen, minkä tämä käynnisti.
juuri=$(cd "$(dirname "${BASH_SOURCE[0]}")/.." && pwd)
portti=14330
postgres_kaynnistetty=

if ! pg_ctlcluster 15 main status >/dev/null 2>&1; then
    pg_ctlcluster 15 main start
    postgres_kaynnistetty=1
fi
su postgres -c "psql -qtAc \"SELECT 1 FROM pg_roles WHERE rolname = 'omasql'\"" | grep -q 1 ||
    su postgres -c "psql -qc \"CREATE ROLE omasql LOGIN PASSWORD 'omasql'\""
su postgres -c "psql -qtAc \"SELECT 1 FROM pg_database WHERE datname = 'omasql'\"" | grep -q 1 ||
    su postgres -c "createdb -O omasql omasql"

dotnet build -nologo -v q "$juuri/stubs/SqlServer"
dotnet "$juuri/stubs/SqlServer/bin/Debug/net10.0/SqlServer.dll" $portti \
    "Host=127.0.0.1;Username=omasql;Password=omasql;Database=omasql" &
sijainen=$!
for i in $(seq 50); do
    (exec 3<>/dev/tcp/127.0.0.1/$portti) 2>/dev/null && break
    sleep 0.2
done

lopeta_palvelut() {
    kill $sijainen 2>/dev/null || true
    if [ -n "$postgres_kaynnistetty" ]; then pg_ctlcluster 15 main stop; fi
}
