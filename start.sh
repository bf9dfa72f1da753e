#!/usr/bin/env bash
# Starts the program in a station folder with its stand-ins: the SQL Server stand-in on
# <station>/sql-data (SQL_LOAD: extra arguments such as "--load DB file.sql"; port SQL_PORT, default 14330; login sa / SQL_PASSWORD, default Sifre.123),
# the winspool stand-in (raw labels go to <station>/<printer>.prn) and a CUPS raw queue ETIKET.
# Usage: ./start.sh <station folder> [Parca | Parametre | Birim <product code>]
set -e
kok=$(cd "$(dirname "$0")" && pwd)
istasyon=$(realpath -m "${1:?station folder}"); shift
mkdir -p "$istasyon"
[ -f "$kok/src/bin/Debug/net48/DORVIFEN.exe" ] || dotnet build "$kok/DORVIFEN.slnx"

pgrep -x cupsd >/dev/null || cupsd
lpstat -p ETIKET >/dev/null 2>&1 || lpadmin -p ETIKET -E -v file:/dev/null -m raw

port=${SQL_PORT:-14330}
if ! (exec 3<>/dev/tcp/127.0.0.1/$port) 2>/dev/null; then
    (exec dotnet "$kok/stubs/SqlServer/bin/Debug/net10.0/SqlServer.dll" --port "$port" --data "$istasyon/sql-data" \
        --user sa --password "${SQL_PASSWORD:-Sifre.123}" $SQL_LOAD >>"$istasyon/sql-server.log" 2>&1) &
    for i in $(seq 60); do (exec 3<>/dev/tcp/127.0.0.1/$port) 2>/dev/null && break; sleep 0.5; done
fi

cd "$istasyon"
WINSPOOL_DIR="$istasyon" MONO_IOMAP=all exec mono "$kok/src/bin/Debug/net48/DORVIFEN.exe" "$@"
