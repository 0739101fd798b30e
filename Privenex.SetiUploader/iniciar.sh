#!/usr/bin/env bash
# Starts Privenex Seti (047, tray program) with the stand-ins its App.config names, after `dotnet build Privenex.sln`:
#   SQL Server (stubs/SqlServer, 127.0.0.1:14330): database F3101_Test from sql/F3101.sql, kept in bin/datos-f3101;
#   the AFIP site (stubs/AfipSite, 127.0.0.1:5088, DoAfipDummy=1 / HostDummy) with its sample afip-datos.xml.
# Under Mono the licence component (alphadll2.cls_main) cannot be created: the program shows
# "No se puede crear una instancia del componente para validar la licencia." and exits when it is accepted.
# Run from the repository root: bash Privenex.SetiUploader/iniciar.sh   (needs a display: xvfb-run -a ...)
set -euo pipefail
cd "$(dirname "$0")"
export MONO_IOMAP=all
pids=()
trap 'kill "${pids[@]}" 2>/dev/null || true' EXIT
mono ../stubs/SqlServer/bin/Debug/SqlServer.exe --port 14330 --data bin/datos-f3101 --script F3101_Test=sql/F3101.sql > bin/sqlserver.log 2>&1 &
pids+=($!)
mono ../stubs/AfipSite/bin/Debug/AfipSite.exe 5088 ../stubs/AfipSite/bin/Debug/afip-datos.xml bin/afip-guardado > bin/afipsite.log 2>&1 &
pids+=($!)
for i in $(seq 1 120); do grep -q "listening on" bin/sqlserver.log && break; sleep 1; done
cd bin/Debug
LANG=es_AR.UTF-8 mono Privenex.SetiUploader.exe
