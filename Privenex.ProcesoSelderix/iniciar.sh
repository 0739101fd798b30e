#!/usr/bin/env bash
# Starts Proceso Selderix (028) with the stand-ins its App.config points at, after `dotnet build Privenex.sln`:
#   SQL Server (stubs/SqlServer, port 14330): INTERNOS, PROCESOXML (HISTORIAL), PRIVENEX2000 and PrivenexSeguimiento
#   (read by the reports) from 025's sql/ scripts, SelderixXml (the /api/XML data) from 036's sql/ContextoDbXml.sql,
#   kept in <working folder>/sql;
#   the Selderix XML web service (stubs/SelderixApi, port 5089, also serving the update feed, the queue web service and
#   the document service that receives the returns).
# Usage (needs a display; under none: xvfb-run -a bash ...): bash Privenex.ProcesoSelderix/iniciar.sh [working folder,
# default ./selderix-datos]. Return files go to <working folder>/Devoluciones, RET files are read from <working folder>/RET.
# Selderix XML put into <working folder>/cola/DOC_EMBARQUE_IMP_DRAVARIO (or .../DOC_EMBARQUE_EXP_DRAVARIO) is received
# within 10 seconds (kept under <working folder>/xml); returns sent are kept in <working folder>/documentos-recibidos.
set -euo pipefail
raiz="$(cd "$(dirname "$0")/.." && pwd)"
datos="$(mkdir -p "${1:-selderix-datos}" && cd "${1:-selderix-datos}" && pwd)"
mkdir -p "$datos/RET" "$datos/Devoluciones"
# Mono reads "/api/..." as a file path unless told to read relative URLs as .NET does (Flurl in WebServices).
export MONO_IOMAP=all MONO_URI_DOTNETRELATIVEORABSOLUTE=true
pids=()
trap 'kill "${pids[@]}" 2>/dev/null || true' EXIT
mono "$raiz/stubs/SqlServer/bin/Debug/SqlServer.exe" --port 14330 --data "$datos/sql" \
  --script "INTERNOS=$raiz/Privenex.LibProcesoSelderix/sql/Internos.sql" \
  --script "PROCESOXML=$raiz/Privenex.LibProcesoSelderix/sql/Historial.sql" \
  --script "PRIVENEX2000=$raiz/Privenex.LibProcesoSelderix/sql/Privenex2000.sql" \
  --script "PrivenexSeguimiento=$raiz/Privenex.LibProcesoSelderix/sql/PrivenexSeguimiento.sql" \
  --script "SelderixXml=$raiz/Privenex.LibWebServiceSelderix/sql/ContextoDbXml.sql" > "$datos/sqlserver.log" 2>&1 &
pids+=($!)
for i in $(seq 1 120); do grep -q "listening on" "$datos/sqlserver.log" && break; sleep 1; done
(cd "$datos" && exec mono "$raiz/stubs/SelderixApi/bin/Debug/SelderixApi.exe" < /dev/null > "$datos/selderixapi.log" 2>&1) &
pids+=($!)
for i in $(seq 1 120); do grep -q "escuchando en" "$datos/selderixapi.log" && break; sleep 1; done
cd "$datos"
LANG=es_AR.UTF-8 mono "$raiz/Privenex.ProcesoSelderix/bin/Debug/Privenex.ProcesoSelderix.exe"
