#!/bin/bash
# Runs the MintSync example (002_DBL/example) as two shops would: client A exports a date range of
# its local database and uploads a file, client B imports what A exported, unpacks an archive and
# reads the server's date. The stand-ins start with the sample data of tests/data/mintsync; each
# shop has its own folder (program, config naming its local database, winrar.exe), since MintSync
# works in its current directory. The data stays in $RUN_DIR for a look afterwards.
set -euo pipefail
cd "$(dirname "$0")/.."
export MONO_IOMAP=all
dotnet build All.sln -v q -nologo | grep -E "error|Warn|Elapsed" || true
source scripts/standins.sh
SQL_INIT=""
for c in A B; do
  SQL_INIT="$SQL_INIT --init Client$c=$PWD/002_DBL/sql/local.sql --init Client$c=$PWD/tests/data/mintsync/local_$(echo $c | tr AB ab).sql"
done
start_standins
trap stop_standins EXIT
for c in A B; do
  d="$RUN_DIR/client$c"
  mkdir -p "$d"
  cp 002_DBL/example/bin/Debug/net48/*.dll 002_DBL/example/bin/Debug/net48/MintSyncExample.exe "$WINRAR" "$d/"
  sed "s/127.0.0.1,1433;Initial Catalog=ClientA/127.0.0.1,$SQL_PORT;Initial Catalog=Client$c/" 002_DBL/example/App.config > "$d/MintSyncExample.exe.config"
done
echo "== A: ExportAllData CLIENTA 01_12_2026..31_12_2026"
(cd "$RUN_DIR/clientA" && mono MintSyncExample.exe export CLIENTA 01_12_2026 31_12_2026)
echo; echo "== A: UploadFile CLIENTA report.txt"
echo "day report" > "$RUN_DIR/clientA/report.txt"
(cd "$RUN_DIR/clientA" && mono MintSyncExample.exe upload CLIENTA "$RUN_DIR/clientA/report.txt")
echo; echo "== B: ImportAllData CLIENTB from CLIENTA"
(cd "$RUN_DIR/clientB" && mono MintSyncExample.exe import CLIENTB CLIENTA)
echo; echo "== B: ExtractFile (the WinRAR named in the registry)"
mkdir -p "$RUN_DIR/clientB/unpacked"
(cd "$RUN_DIR/clientB" && mono MintSyncExample.exe extract "$RUN_DIR/clientB/MintSync/Import/Master_HO_01_12_2026_to_31_12_2026.zip" "$RUN_DIR/clientB/unpacked")
echo; echo "== B: GetServerDatetimeForDBL"
(cd "$RUN_DIR/clientB" && mono MintSyncExample.exe date)
echo; echo "== a harmless mistake: ImportAllData for an unknown client"
(cd "$RUN_DIR/clientB" && mono MintSyncExample.exe import NOSUCHCLIENT CLIENTA)
echo; echo "Data in $RUN_DIR (sql/ClientB.db is client B's database after the import; ftp/ the FTP space)."
